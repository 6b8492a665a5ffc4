using System;
using System.Data;

namespace Cylaza.Mediware.CAS.Core
{
    public class InPatientBLL
    {
        public DataTable GetInPatientList(string filter1, string filter2, bool flag1, DateTime date, bool flag2, string filter3, string filter4, string filter5, bool flag3, string filter6)
        {
            return Db.Query("SELECT IP_NO, PATIENT_ID, BedNo FROM IN_PATIENT");
        }
    }
}
