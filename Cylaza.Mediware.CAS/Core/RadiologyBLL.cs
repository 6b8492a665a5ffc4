using System;
using System.Data;

namespace Cylaza.Mediware.CAS.Core
{
    public class RadiologyBLL
    {
        public string GetChargeStatusForHospital(string hoCode)
        {
            DataTable dt = Db.Query("SELECT SHOW_CHARGES FROM RADIOLOGY_SETTING WHERE HO_CODE = @p0", hoCode);
            if (dt.Rows.Count > 0 && Convert.ToString(dt.Rows[0]["SHOW_CHARGES"]) == "Y")
                return "Y";
            return "N";
        }
    }
}
