namespace ZalbeRio.Common
{
    /// <summary>
    /// 通用返回码
    /// </summary>
    public enum CommonReturnCode : int
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// 未知错误
        /// </summary>
        Unknowerror = -1,
        /// <summary>
        /// 找不到数据
        /// </summary>
        NotFound = -2,
        /// <summary>
        /// 参数错误
        /// </summary>
        ParamError = -3
    }
}
