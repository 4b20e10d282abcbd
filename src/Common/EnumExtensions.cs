/*
 * Enum extension methods that read a ListItemAttribute from the enum member's field, falling back
 * to the member's name or its numeric value when the field has none.
 */
using System;
using System.Reflection;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 枚举扩展(读取 ListItemAttribute)
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// 获取枚举项的显示文本(无 ListItem 时返回枚举名)
        /// </summary>
        public static string GetName(this System.Enum value)
        {
            ListItemAttribute item = GetListItem(value);
            return item != null ? item.Text : value.ToString();
        }

        /// <summary>
        /// 获取枚举项的列表值(无 ListItem 时返回枚举数值)
        /// </summary>
        public static int GetValue(this System.Enum value)
        {
            ListItemAttribute item = GetListItem(value);
            return item != null ? item.Value : Convert.ToInt32(value);
        }

        private static ListItemAttribute GetListItem(System.Enum value)
        {
            // ToString yields a field name only for a single defined member; combined flags or
            // undefined numbers find no field, so the fallback applies.
            FieldInfo field = value.GetType().GetField(value.ToString());
            return field == null ? null : (ListItemAttribute)Attribute.GetCustomAttribute(field, typeof(ListItemAttribute), false);
        }
    }
}
