using System.Collections.Generic;

namespace ZalbeRio.Common
{
	/// <summary>
	/// Represents a paged list.集合分页接口
	/// </summary>
    /// <typeparam name="T"></typeparam>
	public interface IPagedList<T> : IList<T>
	{
	
		/// <summary>
		/// 获取当前页号
		/// </summary>
		/// <value>页号</value>
		int PageIndex { get; }

		/// <summary>
		/// 获取每页总个数
		/// </summary>
		int PageSize { get; }

		/// <summary>
		/// 获取总数
		/// </summary>
		/// <value>总数</value>
		int TotalCount { get; }
		
		/// <summary>
		/// 获取总页数
		/// </summary>
		int TotalPages { get; }

		/// <summary>
		/// 获取是否有前一页
		/// </summary>
		bool HasPreviousPage { get; }

		/// <summary>
		/// 获取是否有后一页
		/// </summary>
		bool HasNextPage { get; }
	}
}
