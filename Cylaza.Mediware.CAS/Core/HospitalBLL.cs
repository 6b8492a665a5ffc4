using System;
using System.Collections.Generic;
using System.Data;
using Cylaza.Mediware.CAS.Domain;

namespace Cylaza.Mediware.CAS.Core
{
    public class HospitalBLL
    {
        public List<HospitalDto> Retrieve(Criteria cr)
        {
            List<HospitalDto> list = new List<HospitalDto>();
            foreach (DataRow row in Db.Query("SELECT * FROM HOSPITAL" + cr.Where(), cr.Values.ToArray()).Rows)
            {
                HospitalDto dto = new HospitalDto();
                dto.CentralHospital = Convert.ToBoolean(row["CentralHospital"]);
                dto.HospitalName = Convert.ToString(row["HospitalName"]);
                dto.HospitalAddress1 = Convert.ToString(row["HospitalAddress1"]);
                dto.HospitalAddress2 = Convert.ToString(row["HospitalAddress2"]);
                dto.HospitalAddress3 = Convert.ToString(row["HospitalAddress3"]);
                dto.HospitalAddress4 = Convert.ToString(row["HospitalAddress4"]);
                list.Add(dto);
            }
            return list;
        }
    }
}
