/*
 * Supplies the read-only lookups for sending return orders back to a customer: the customer's
 * orders still eligible to ship, one detail row found by product GUID, and the highest existing
 * send-order id.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace ZalbeRio.BLL
{
	/// <summary>
	/// 寄送客户
	/// </summary>
	public partial class SendCustomerOrderManager : BaseOrderManager
	{
		/// <summary>
		/// 获取可以进行-寄送客户操作的客户接口返修列表
		/// </summary>
		public static List<VCustomerReturnOrderList> GetCanSendCustomerList(int customerId)
		{
			// An order qualifies when checked, or repaired with the supplier return checked, or
			// unrepaired with the customer return checked. It must also not be in the
			// send-to-supplier stream and must have stock left. Results are oldest first.
			IQueryable<VCustomerReturnOrderList> lstDb = CustomerReturnOrderManager.ListTable.Where(u => u.CustomerId == customerId)//对应客户
				.Where(u => u.CheckState == true || (u.IsRepair && u.SupplierReturnState == (int)RepairState.SupplierReturnOrderCheck)//审核通过，或者已经完成返修 或者
				|| (!u.IsRepair && u.CustomerReturnState == (int)RepairState.CustomerReturnOrderCheck)//（接口返修）已退换
				).Where(u => u.ProductStream != (int)ProductStream.SendSupplier)//工厂已经发了货的不算
				.Where(u => u.StockQuantity > 0)//要有库存（还没有出单给客户）
				.OrderBy(u => u.OrderDt);
			List<VCustomerReturnOrderList> lstRet = lstDb.ToList();
			return lstRet;
		}

		/// <summary>
		/// 根据guid获取明细
		/// </summary>
		public static VSendCustomerOrderDetails GetDetailByProductGuid(string productGuid)
		{
			// With no matching row this yields null.
			VSendCustomerOrderDetails ret = OrderDetailsTable.Where(p => p.ProductGuid == productGuid).FirstOrDefault();
			return ret;
		}


		/// <summary>
		/// 获取单号数据库中最大的单号
		/// </summary>
		public static int GetLastOrderId()
		{
			ServiceDBEntities context = DBUtils.GetContext();
			// With an empty table FirstOrDefault returns 0, not an error.
			int ret = context.TSendCustomerOrder.OrderByDescending(p => p.OrderId).Select(p => p.OrderId).FirstOrDefault();

			return ret;
		}


	}
}
