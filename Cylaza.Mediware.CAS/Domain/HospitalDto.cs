namespace Cylaza.Mediware.CAS.Domain
{
    public class HospitalDto
    {
        public bool CentralHospital { get; set; }
        public string HospitalName { get; set; }
        public string HospitalAddress1 { get; set; }
        public string HospitalAddress2 { get; set; }
        public string HospitalAddress3 { get; set; }
        public string HospitalAddress4 { get; set; }
    }
}
