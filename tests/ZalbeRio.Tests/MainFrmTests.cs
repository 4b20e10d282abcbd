/*
 * Opens the main window and checks that the status bar shows the signed-in user, the shop, and the
 * database file named by ServiceDBEntities.DatabaseFile.
 */
using Xunit;
using ZalbeRio.Data;
using ZalbeRio.JaldaLia;

namespace ZalbeRio.Tests
{
    public class MainFrmTests
    {
        /// <summary>
        /// 程序启动：主窗口打开，状态栏显示当前用户、门店和数据库
        /// </summary>
        [Fact]
        public void MainWindowStartsWithUserShopAndDatabase()
        {
            using (var frm = new MainFrm())
            {
                // The labels are read only after Show, so anything that fills them while the form
                // loads has already run.
                frm.Show();
                Assert.Equal("用户：管理员", frm.tsLoginInfo.Text);
                Assert.Equal("门店：总店", frm.tsShopInfo.Text);
                Assert.Equal("数据库：" + ServiceDBEntities.DatabaseFile, frm.tsDatabase.Text);
            }
        }
    }
}
