using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

// Talks HTTP to the site that ./run.sh test serves.
public class SlipTests
{
    static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL");

    static async Task<string> Slip(string hoCode, string bookNo)
    {
        HttpClient client = new HttpClient();
        await client.GetStringAsync(Site + "/SignIn.aspx?UserCode=U1&UserName=Asha&HoCode=" + hoCode);
        return await client.GetStringAsync(Site + "/radiologyappointmentslip.aspx?BookNo=" + bookNo);
    }

    static void Sql(string sql)
    {
        Process.Start("sqlite3", new[] { Environment.GetEnvironmentVariable("SITE_DB"), sql }).WaitForExit();
    }

    [Fact]
    public async Task WithoutSessionTheSlipGoesToErrorForm()
    {
        HttpResponseMessage response = await new HttpClient().GetAsync(Site + "/radiologyappointmentslip.aspx?BookNo=B1");
        Assert.Equal("/ErrorForm.aspx", response.RequestMessage.RequestUri.AbsolutePath);
        Assert.Contains("Session Expired.", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task OutPatientSlipInHospitalThatHidesCharges()
    {
        string html = await Slip("H1", "B1");
        Assert.Contains("<td>P100</td>", html);
        Assert.Contains("<td>Anita Menon</td>", html);
        Assert.Contains("St. Mary Hospital", html);
        Assert.Contains("12 Church Road Kochi", html);
        Assert.Contains("<td>15/12/2026</td>", html);
        Assert.Contains("<td>09:30</td>", html);
        Assert.Contains("<td>Dr. Suresh Nair</td>", html);
        Assert.Contains("<td>Ultrasound Abdomen</td>", html);
        Assert.Contains("<td>Philips HD11</td>", html);
        Assert.Contains("<td>T7</td>", html);
        Assert.Contains("<td colspan=\"3\">Come early &amp; bring films &lt; 1 year old</td>", html);
        Assert.Matches(@"1</td>\s*<td[^>]*><article>Bring Previous Reports &amp; Films</article>[\s\S]*2</td>\s*<td[^>]*><article>Fasting For Six Hours</article>", html);
        foreach (string label in new[] { "IP Number", "Bed Number", "Oral Charges", "IV Charges", "Total", "Ref. ", "[" })
            Assert.DoesNotContain(label, html);
    }

    [Fact]
    public async Task InPatientSlipInHospitalThatShowsCharges()
    {
        string html = await Slip("H2", "B2");
        Assert.Contains("<td>IP Number</td><td>IP55</td>", html);
        Assert.Contains("<td>Bed Number</td><td>B-12</td>", html);
        Assert.Contains("<td>Ref. Hospital</td><td>General Hospital</td>", html);
        Assert.Contains("<td>Ref. Doctor</td><td>Dr. Thomas</td>", html);
        Assert.Contains("<td>Oral Charges</td><td>150.5</td><td>IV Charges</td><td>200</td>", html);
        Assert.Contains("<td>Total</td><td>1350.5</td>", html);
    }

    [Fact]
    public async Task CentralInstallationPrintsTheSessionHospital()
    {
        Sql("UPDATE HOSPITAL SET CentralHospital = 1");
        try
        {
            string html = await Slip("M2", "B1");
            Assert.Contains("City Care Clinic", html);
            Assert.Contains("4 Market Street Ernakulam", html);
            Assert.DoesNotContain("St. Mary", html);
        }
        finally
        {
            Sql("UPDATE HOSPITAL SET CentralHospital = 0");
        }
    }

    [Fact]
    public async Task BookingWithoutAppointmentHasNoSlip()
    {
        Assert.Contains("Direct Visit have No Appointment Slip", await Slip("H1", "B3"));
    }
}
