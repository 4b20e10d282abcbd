/*
 * Deletes the unchecked payment checkout rows for one object type and serial number and saves at
 * once, and builds a checkout summary line from a customer return type and a record count.
 */
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class CheckOutManager
    {
        /// <summary>
        /// 删除未审核的客户结算单，包括客户返件审核时自动生成的应收（重新生成前）
        /// </summary>
        public static void DeleteCustomerCheckout(ServiceDBEntities context, ObjectType objectType, string serialNumber)
        {
            // The enum is cast to int first so that the LINQ query compares it with the int
            // ObjectType column.
            int type = (int)objectType;
            // CheckState != true matches both false and null, so only rows already checked
            // survive; when nothing matches, RemoveRange receives an empty list.
            var olds = context.TPaymentCheckout.Where(c => c.ObjectType == type && c.SerialNumber == serialNumber && c.CheckState != true).ToList();
            context.TPaymentCheckout.RemoveRange(olds);
            context.SaveChanges();
        }

        /// <summary>
        /// 结算摘要
        /// </summary>
        public static string GetSummary(int customerReturnType, int count)
        {
            // A type value that is not defined in OrderReturnType falls back to the fixed repair
            // label; for example, a count of 3 gives the customer prefix, that label and a total
            // of 3 records.
            string typeName = System.Enum.IsDefined(typeof(OrderReturnType), customerReturnType) ? ((OrderReturnType)customerReturnType).GetName() : "返修";
            return "客户" + typeName + "【共" + count + "条记录】";
        }
    }
}
