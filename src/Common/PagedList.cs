/*
 * Fills the list itself with one page of an IQueryable and records the paging totals. The
 * constructor runs a Count query and then a Skip/Take query, so pages are only consistent when the
 * source is ordered.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 分页集合(数据源须已排序)
    /// </summary>
    public class PagedList<T> : List<T>, IPagedList<T>
    {
        /// <summary>
        /// 按页号(从 0 开始)与每页个数取数据源的一页
        /// </summary>
        public PagedList(IQueryable<T> source, int pageIndex, int pageSize)
        {
            // A negative index becomes page 0.
            if (pageIndex < 0)
                pageIndex = 0;
            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalCount = source.Count();
            // Example: 45 items at size 20 give Ceiling(2.25) = 3 pages; a size of zero or less
            // gives 0 pages.
            TotalPages = pageSize > 0 ? (int)Math.Ceiling(TotalCount / (double)pageSize) : 0;
            // Page 2 at size 20 skips 40 items; a page past the end gives an empty list while
            // TotalCount keeps the full count.
            AddRange(source.Skip(pageIndex * pageSize).Take(pageSize).ToList());
        }

        /// <summary>
        /// 当前页号(从 0 开始)
        /// </summary>
        public int PageIndex { get; private set; }

        /// <summary>
        /// 每页个数
        /// </summary>
        public int PageSize { get; private set; }

        /// <summary>
        /// 总数
        /// </summary>
        public int TotalCount { get; private set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPages { get; private set; }

        /// <summary>
        /// 是否有前一页
        /// </summary>
        public bool HasPreviousPage
        {
            get { return PageIndex > 0; }
        }

        /// <summary>
        /// 是否有后一页
        /// </summary>
        public bool HasNextPage
        {
            // With 3 pages, index 2 is the last page, because 2 + 1 < 3 is false.
            get { return PageIndex + 1 < TotalPages; }
        }
    }
}
