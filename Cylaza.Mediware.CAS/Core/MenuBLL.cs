using System.Data;

namespace Cylaza.Mediware.CAS.Core
{
    public class MenuBLL
    {
        public DataTable GetUserMenuData(string hoCode, string userCode, string userName, string module, string extra1, string extra2)
        {
            return Db.Query("SELECT * FROM USER_MENU WHERE HO_CODE = @p0 AND USER_CODE = @p1 AND MODULE = @p2", hoCode, userCode, module);
        }
    }
}
