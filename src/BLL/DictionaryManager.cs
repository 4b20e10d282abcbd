/*
 * Keeps drop-down values in TDictionary, grouped by DictType. Listing reads one type. Add trims
 * the name and refuses an empty name (-1) or a name already present in that type (-2), and Delete
 * removes by id, returning -1 when the id is absent. User names for the order-taker list are read
 * separately from TUser with raw SQL.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 字典管理（收货方式、客户保修、网联类型、维修人等下拉项）
    /// </summary>
    public static class DictionaryManager
    {
        public static List<TDictionary> GetList(string dictType)
        {
            // Ordered by DictId, so the items keep a fixed order across calls.
            return DbContextHelper.InsDbContext.TDictionary.Where(d => d.DictType == dictType).OrderBy(d => d.DictId).ToList();
        }

        public static ReturnInfo Add(string dictType, string dictName)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            dictName = (dictName ?? "").Trim();
            if (dictName == "")
            {
                return new ReturnInfo(-1, "名称不能为空！");
            }
            // The duplicate check uses the trimmed name, so " A " and "A" count as the same.
            if (db.TDictionary.Any(d => d.DictType == dictType && d.DictName == dictName))
            {
                return new ReturnInfo(-2, string.Format("{0}“{1}”已存在！", dictType, dictName));
            }
            db.TDictionary.Add(new TDictionary { DictType = dictType, DictName = dictName });
            db.SaveChanges();
            return new ReturnInfo(1, "");
        }

        public static ReturnInfo Delete(int dictId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TDictionary item = db.TDictionary.FirstOrDefault(d => d.DictId == dictId);
            if (item == null)
            {
                return new ReturnInfo(-1, "该项不存在！");
            }
            db.TDictionary.Remove(item);
            db.SaveChanges();
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 用户名列表（接单人）
        /// </summary>
        public static List<string> GetUserNames()
        {
            return DbContextHelper.InsDbContext.Database.SqlQuery<string>("select UserName from TUser order by UserId").ToList();
        }
    }
}
