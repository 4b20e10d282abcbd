using System;
using System.Reflection;
using Xunit;
using ZalbeRio.JaldaLia;

namespace ZalbeRio.Tests
{
    public class MainFrmTests
    {
        [Fact]
        public void ClockTickShowsTodayInStatusBar()
        {
            using (var frm = new MainFrm())
            {
                typeof(MainFrm).GetMethod("tmrDateTime_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { null, EventArgs.Empty });
                Assert.Contains(DateTime.Today.ToString("yyyy-MM-dd"), frm.tsDt.Text);
            }
        }
    }
}
