/*
 * Attribute for enum fields that carries an icon's name and image path, both set only through the
 * constructor. A field can hold at most one, and it is not inherited.
 */
using System;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 枚举项的图标信息(名称与图片路径)
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class IcoInfoAttribute : Attribute
    {
        /// <summary>
        /// 初始化图标信息
        /// </summary>
        public IcoInfoAttribute(string text, string url)
        {
            Text = text;
            Url = url;
        }

        /// <summary>
        /// 图标名称
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string Url { get; private set; }
    }
}
