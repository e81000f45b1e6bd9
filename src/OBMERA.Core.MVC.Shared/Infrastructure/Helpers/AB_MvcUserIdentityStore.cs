/*
 * Stores the current user's name, password and user entity in ASP.NET session state, one fixed
 * session key per property. Because the values live in the session rather than in the object, a
 * new instance over the same session sees what an earlier one stored. With no HTTP context or
 * session, writes are dropped and reads return default.
 */
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.UsersDataEntity;
using System.Web;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    public class AB_MvcUserIdentityStore: AB_IUserIdentityStore
    {
        //UserIdentityStore implementation for mvc where values are stored in sessionState

        protected T am_Get<T>(string key)
        {
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                // A missing key gives null; a value of a different type under the key throws
                // InvalidCastException.
                return (T)HttpContext.Current.Session[key];
            }
            return default(T);
        }
        protected void am_Store<T>(T obj, string key)
        {
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                HttpContext.Current.Session[key] = obj;
            }
        }

        #region IUserIdentityStore Members

        public string ap_UserName
        {
            get { return am_Get<string>("__UserName"); }
            set { am_Store(value, "__UserName"); }
        }

        public string ap_Password
        {
            get { return am_Get<string>("__Password"); }
            set { am_Store(value, "__Password"); }
        }

        public UsersEntity ap_UserEntity
        {
            get { return am_Get<UsersEntity>("__UserEntity"); }
            set { am_Store(value, "__UserEntity"); }
        }

        #endregion
    }
}
