using System.Data;
using Cylaza.Mediware.CAS.Domain;

namespace Cylaza.Mediware.CAS.Core
{
    public class MultiHospitalBLL
    {
        public DataTable RetrieveAsDt(Criteria cr)
        {
            return Db.Query("SELECT * FROM MULTI_HOSPITAL" + cr.Where(), cr.Values.ToArray());
        }
    }
}
