namespace ZalbeRio.Common
{
    /// <summary>
    /// 操作返回信息(返回码与消息)
    /// </summary>
    public class ReturnInfo
    {
        /// <summary>
        /// 初始化返回信息
        /// </summary>
        public ReturnInfo(int code, string message)
        {
            Code = code;
            Message = message;
        }

        /// <summary>
        /// 返回码(1 成功，负数失败)
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 返回消息
        /// </summary>
        public string Message { get; set; }
    }
}
