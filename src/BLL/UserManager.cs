/*
 * Loads the user named by the CurrentUser app setting from TUser, with the shop name joined from
 * TShop, and caches it in a static field for the rest of the process. GetCurrentUserViewShopIdList
 * builds its shop list from that cached user.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 当前用户（配置 CurrentUser 指定登录名，从 TUser 读取）
    /// </summary>
    public class VUser
    {
        public string UserGuid { get; set; }
        public string LoginName { get; set; }
        public string UserName { get; set; }
        public int ShopId { get; set; }
        public string ShopName { get; set; }
    }

    public static class UserManager
    {
        private static VUser _currentUser;

        public static VUser CurrentUser
        {
            get
            {
                // A null result is not cached, so when no TUser row has the configured login name,
                // the query runs again on every access.
                if (_currentUser == null)
                {
                    string loginName = ConfigurationManager.AppSettings["CurrentUser"];
                    _currentUser = DbContextHelper.InsDbContext.Database.SqlQuery<VUser>(
                        "select u.UserGuid, u.LoginName, u.UserName, u.ShopId, s.ShopName from TUser u left join TShop s on s.ShopId = u.ShopId where u.LoginName = {0}", loginName).FirstOrDefault();
                }
                return _currentUser;
            }
        }

        /// <summary>
        /// 当前用户可查看的门店
        /// </summary>
        public static List<int> GetCurrentUserViewShopIdList()
        {
            // The list always holds exactly one shop, the user's own; reading ShopId throws when
            // no user matched.
            return new List<int> { CurrentUser.ShopId };
        }
    }
}
