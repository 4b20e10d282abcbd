/*
 * Attribute for enum fields that pairs a list value with display text; EnumExtensions.GetValue and
 * GetName read it, and both properties are fixed once it is constructed.
 */
using System;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 枚举项的列表值与显示文本
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class ListItemAttribute : Attribute
    {
        /// <summary>
        /// 初始化列表项
        /// </summary>
        public ListItemAttribute(int value, string text)
        {
            Value = value;
            Text = text;
        }

        /// <summary>
        /// 列表值
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; private set; }
    }
}
