using System.Data;

namespace Cylaza.Mediware.CAS.Core
{
    public class CssdBLL
    {
        public DataTable GetAppointmentDetailsByBookNo(string bookNo, string extra)
        {
            return Db.Query("SELECT P.PATIENT_ID AS \"Patient Id\", P.PATIENT_NAME AS \"Patient Name\", B.BOOK_DATE, B.SLOT_FROM AS \"From\", " +
                "B.DOCTOR AS \"Consult Doctor\", B.BOOKED_BY AS \"User\", P.Mobile, R.PD_NAME AS \"Procedure\", B.Equipment, B.RDN_TOKEN, B.IP_NO, " +
                "B.REF_HOSPITAL AS \"Reference Hospital\", B.REF_DOCTOR AS \"Reference Doctor\", B.RBN_ORALCHARGE, B.RBN_IVCHARGE, R.PDN_RATE, B.REMARKS, B.PD_CODE " +
                "FROM RADIOLOGY_BOOKING B JOIN PATIENT P ON P.PATIENT_ID = B.PATIENT_ID LEFT JOIN RADIOLOGY_PROCEDURE R ON R.PD_CODE = B.PD_CODE " +
                "WHERE B.BOOK_NO = @p0 AND B.BOOK_DATE IS NOT NULL", bookNo);
        }

        public DataTable GetRadiologyCheckList(string pdCode)
        {
            return Db.Query("SELECT RCC_CHECKLIST FROM RADIOLOGY_CHECKLIST WHERE PD_CODE = @p0 ORDER BY RCC_ORDER", pdCode);
        }
    }
}
