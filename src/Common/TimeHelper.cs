using System.Diagnostics;
using System.Text;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 计时帮助类(记录各段耗时)
    /// </summary>
    public class TimeHelper
    {
        private readonly Stopwatch _watch = new Stopwatch();
        private readonly StringBuilder _message = new StringBuilder();

        /// <summary>
        /// 开始计时(clearMessage 为 true 时清空已记录的耗时)
        /// </summary>
        public void Start(bool clearMessage)
        {
            if (clearMessage)
                _message.Clear();
            _watch.Restart();
        }

        /// <summary>
        /// 停止计时(append 为 true 时记录“title: N ms”)
        /// </summary>
        public void Stop(string title, bool append)
        {
            _watch.Stop();
            if (append)
                _message.AppendLine(string.Format("{0}: {1} ms", title, _watch.ElapsedMilliseconds));
        }

        /// <summary>
        /// 获取已记录的耗时文本
        /// </summary>
        public string Message()
        {
            return _message.ToString();
        }
    }
}
