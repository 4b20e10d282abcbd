namespace ZalbeRio.Common
{
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class StrExt
    {
        /// <summary>
        /// 是否有值(非 null、非空、非空白)
        /// </summary>
        public static bool HasValue(this string str)
        {
            return !string.IsNullOrWhiteSpace(str);
        }
    }
}
