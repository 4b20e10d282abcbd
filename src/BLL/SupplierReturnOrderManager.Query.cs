/*
 * Builds one page of supplier return order rows, plus totals, for the given filters. The query
 * starts from ListTable limited to the shops the current user may view. It is then narrowed by
 * each filled field of item and by the free-text search value. Quantity and money totals are
 * summed over every matching row before paging, so they cover all matches, not just the returned
 * page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
	/// <summary>
	/// 供应商退货单业务逻辑
	/// </summary>
	public partial class SupplierReturnOrderManager : BaseOrderManager
	{
		//根据搜索条件查询数列 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<VSupplierReturnOrderList> GetQueryList(
			WSupplierReturnOrder item, string searchValue, int pageIndex, int pageSize, out int totalCount, out int totalQuantity,out decimal totalMoney)  
		{
			var query = ListTable;
			var shopItems = UserManager.GetCurrentUserViewShopIdList(); //当前登陆人可以看到的门店
			query = query.Where(q => shopItems.Contains(q.ShopId));
			// Both shop filters apply together. A selected shop outside the user's visible list
			// matches nothing.
			if (item != null && item.ShopId != null && item.ShopId.Count() > 0)//如果查看指定门店库存
			{
				var selectedShops = item.ShopId;
				query = query.Where(q => selectedShops.Contains(q.ShopId));
			}

			if (item != null)
			{
				if (item.OrderDtStart != null)///销售开始日期
				{
					// The start bound is taken from the start of that day and is inclusive. Rows
					// on the start date are therefore kept.
					DateTime startDt = item.OrderDtStart.Value.GetStartTime();//当前日期 0 点 0 时 0 分
					query = query.Where(q => q.OrderDt >= startDt);
				}
				if (item.OrderDtEnd != null)///销售结束日期
				{
					DateTime endDt = item.OrderDtEnd.Value.GetEndDateTime();
					query = query.Where(q =>q.OrderDt <= endDt);
				}
				if (item.CategoryId != null && item.CategoryId.Count > 0)///商品分类
				{
					query = query.Where(q => item.CategoryId.Contains(q.CategoryId.Value));
				}
				if (item.AreaId != null && item.AreaId.Count > 0)///商品产地
				{
					query = query.Where(q => item.AreaId.Contains(q.AreaId.Value));
				}
				if (!String.IsNullOrWhiteSpace(item.SupplierName))///供应商
				{
					query = query.Where(q => q.SupplierName.Contains(item.SupplierName));
				}
				if (!String.IsNullOrWhiteSpace(item.OrderUser))///开单人
				{
					query = query.Where(q => q.OrderUser.Contains(item.OrderUser));
				}
				if (!String.IsNullOrWhiteSpace(item.ProductGuid))//项目编码
				{
					query = query.Where(q => q.ProductGuid.Contains(item.ProductGuid));
				}
				if (!String.IsNullOrWhiteSpace(item.ProductName)) //品名
				{
					query = query.Where(q => q.ProductName.Contains(item.ProductName));
				}
				if (!String.IsNullOrWhiteSpace(item.BarCode)) //条码
				{
					query = query.Where(q => q.BarCode.Contains(item.BarCode));
				}
				if (!String.IsNullOrWhiteSpace(item.BrandName))//品牌
				{
					query = query.Where(q => q.BrandName.Contains(item.BrandName));
				}
				if (!String.IsNullOrWhiteSpace(item.ModelName)) //型号
				{
					query = query.Where(q => q.ModelName.Contains(item.ModelName));
				}
				// True keeps only rows whose ProductStream is SendCustomer. False keeps rows with
				// every other stream.
				if (item.IsGet != null)                         //是否领取
				{
					if (item.IsGet == true)
					{
						query = query.Where(q => q.ProductStream == (int)ProductStream.SendCustomer);
					}
					else
					{
						query = query.Where(q => q.ProductStream != (int)ProductStream.SendCustomer);
					}
				}
				// A negative or absent CheckState applies no filter. NotCheck matches rows whose
				// CheckState is null, Success matches true and Fail matches false. Any other value
				// falls to the default case and adds no filter.
				if (item.CheckState != null && item.CheckState >= 0 && item.CheckState!=null)
				{
					switch (item.CheckState)
					{
						case (int)CheckState.NotCheck:                                  //未确认
							query = query.Where(q => q.CheckState == null);
							break;
						case (int)CheckState.Success:                                 //确认通过          
							query = query.Where(q => q.CheckState == true);
							break;
						case (int)CheckState.Fail:                                 //确认不通过
							query = query.Where(q => q.CheckState == false);
							break;
						default:
							break;
					}
				}
			}
			// A row matches if the value appears in any one of eight text columns. This test is
			// ANDed with all filters above.
			if (!String.IsNullOrWhiteSpace(searchValue))   //搜索
			{
				query = query.Where(q => q.OrderCode.Contains(searchValue) || q.SupplierName.Contains(searchValue) || q.OrderUser.Contains(searchValue) || q.ProductGuid.Contains(searchValue)
					|| q.ProductName.Contains(searchValue) || q.BarCode.Contains(searchValue) || q.BrandName.Contains(searchValue) || q.ModelName.Contains(searchValue));
			}
			// DefaultIfEmpty(0) makes the sum 0 when no row matches.
			totalQuantity = query.Select(q => q.Quantity).DefaultIfEmpty(0).Sum();//数量统计
			totalMoney = query.Select(q => q.TotalMoney).DefaultIfEmpty(0).Sum();//金额统计
			// Ordering before paging keeps the page contents stable, with the highest OrderId
			// first.
			query = query.OrderByDescending(q => q.OrderId); //排序

			// Callers pass a 1-based page index, so pageIndex 1 becomes 0 and returns the first
			// pageSize rows.
			var paged = new PagedList<VSupplierReturnOrderList>(query, pageIndex - 1, pageSize);
			totalCount = paged.TotalCount;

			return paged;
		}
	}
}
