/*
 * Adds extension methods that convert each element of an array, list or sequence through a
 * caller-supplied conversion delegate into a new array, and that remove every element matching a
 * predicate from a collection. The list overload passes its work to the sequence overload. The
 * array overload can also drop converted values equal to an ignore value. Conversions return null
 * instead of an empty array when the delegate is null or no element remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZalbeRio.Common
{
    public static class EnumerableExt
    {
        /// <summary>
        /// 获取数组类型
        /// </summary>
        /// <typeparam name="TSource">原始数组类型</typeparam>
        /// <typeparam name="TResult">返回数组类型</typeparam>
        /// <param name="src"></param>
        /// <param name="func">类型转换函数</param>
        /// <param name="ignoreValue">忽略值</param>
        /// <param name="isEnableIgnore">是否启用忽略值忽略数组元素</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TResult[] Cast<TSource, TResult>(this TSource[] src, ChangeTypeFunc<TSource, TResult> func, TResult ignoreValue = default(TResult), bool isEnableIgnore = false)
        {
            if (func != null)
            {
                // Capacity is the source length, the most the result can hold; a null array throws
                // here.
                List<TResult> list = new List<TResult>(src.Length);
                foreach (var item in src)
                {
                    TResult value = func(item);
                    // With ignoring enabled, values equal to ignoreValue under the default
                    // comparer are skipped; for example {1, 0, 2} converted as-is with ignoreValue
                    // 0 gives {1, 2}.
                    if (!isEnableIgnore || !EqualityComparer<TResult>.Default.Equals(value, ignoreValue))
                        list.Add(value);
                }
                if (list.Count > 0)
                {
                    return list.ToArray();
                }
                // Reached when the array was empty or every element was ignored.
                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// 获取数组类型
        /// </summary>
        /// <typeparam name="TSource">原始数组类型</typeparam>
        /// <typeparam name="TResult">返回数组类型</typeparam>
        /// <param name="src"></param>
        /// <param name="func">类型转换函数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TResult[] Cast<TSource, TResult>(this IList<TSource> src, ChangeTypeFunc<TSource, TResult> func)
        {
            // The cast selects the sequence overload; without it the call would resolve back to
            // this IList overload.
            return ((IEnumerable<TSource>)src).Cast<TSource, TResult>(func);
        }

        /// <summary>
        /// 获取数组类型
        /// </summary>
        /// <typeparam name="TSource">原始数组类型</typeparam>
        /// <typeparam name="TResult">返回数组类型</typeparam>
        /// <param name="src"></param>
        /// <param name="func">类型转换函数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TResult[] Cast<TSource, TResult>(this IEnumerable<TSource> src, ChangeTypeFunc<TSource, TResult> func)
        {
            if (func != null)
            {
                List<TResult> list = new List<TResult>();
                foreach (var item in src)
                {
                    list.Add(func(item));
                }
                if (list.Count > 0)
                {
                    return list.ToArray();
                }
                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// 从集合中移除满足指定方法的值
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="src"></param>
        /// <param name="checker"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Remove<TSource>(this ICollection<TSource> src, Predicate<TSource> checker)
        {
            List<TSource> tmp = new List<TSource>();
            // Matches are gathered first because removing during this enumeration would invalidate
            // the enumerator of collections such as List.
            foreach (TSource item in src)
            {
                if (checker(item))
                    tmp.Add(item);
            }

            if (tmp.Count > 0)
            {
                foreach (var item in tmp)
                {
                    // Each stored match removes one occurrence, so matching duplicates are all
                    // removed.
                    src.Remove(item);
                }
                // True means something matched, whatever each Remove call returned.
                return true;
            }

            return false;
        }
    }
}
