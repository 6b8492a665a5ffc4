using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Text;
using Cylaza.Mediware.CAS.Domain;
using Cylaza.Mediware.CAS.Core;
using System.Globalization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


public class AppointmentSlip : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    GenFunction _genfun;

    public AppointmentSlip()
    {
        this.Load += new System.EventHandler(Page_Load);
        _genfun = new GenFunction();

    }

    protected virtual HtmlGenericControl PrintAreaDiv { get; set; }

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(Context.Profile));
        }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Strings.Len(Session["UserCode"]) <= 0)
        {
            Response.Redirect("ErrorForm.aspx?Message=Session Expired.");
        }

        if (!IsPostBack)
        {
         CssdBLL CSSDBLL = new CssdBLL();
            DataTable ds;
            string htmlContent = "";

            StringBuilder sb = new StringBuilder();
            double total=0;
            MultiHospitalBLL bl = new MultiHospitalBLL();
            HospitalBLL blhos = new HospitalBLL();
            HospitalDto dto;
            Criteria cr = new Criteria();
            dto = blhos.Retrieve(cr).ElementAtOrDefault(0);
            ds = CSSDBLL.GetAppointmentDetailsByBookNo(Request["BookNo"],"");
             
            if (ds.Rows.Count == 0)
            {
                PrintAreaDiv.InnerHtml = "<div class='MsgClass'>Direct Visit have No Appointment Slip</div>";
                return;
            }

            
            string physicalPath = Server.MapPath("~") +  "/html/";
            FileInfo fi = new FileInfo(physicalPath + "RadiologyAppointmentSlip.html");
            StreamReader reader = fi.OpenText();
            htmlContent = Server.HtmlDecode(reader.ReadToEnd());
            reader.Close();
            htmlContent = htmlContent.Replace("[ModName]", "Radiology ");
            htmlContent = htmlContent.Replace("[PatientID]", Server.HtmlEncode(ds.AsEnumerable().ElementAtOrDefault(0)["Patient Id"]+"") );
            htmlContent = htmlContent.Replace("[PatientName]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["Patient Name"])));
            htmlContent = htmlContent.Replace("[CurDate]", System.DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            htmlContent = htmlContent.Replace("[CurTime]", System.DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            htmlContent = htmlContent.Replace("[AppointmentDate]", _genfun.GetDateString(Convert.ToDateTime(ds.AsEnumerable().ElementAtOrDefault(0)["BOOK_DATE"]), "dd/MM/yyyy"));
            if (!dto.CentralHospital)
            {
                htmlContent = htmlContent.Replace("[HospitalName]", Server.HtmlEncode(Strings.StrConv(dto.HospitalName, VbStrConv.ProperCase, 0)));

                string Address = "";
                if (dto.HospitalAddress1.Trim().Length > 0)
                    Address = dto.HospitalAddress1.Trim();

                htmlContent = htmlContent.Replace("[HospitalAddress1]", Server.HtmlEncode(Strings.StrConv(Address, VbStrConv.ProperCase, 0)));
                if (dto.HospitalAddress2.Trim().Length > 0)
                    htmlContent = htmlContent.Replace("[HospitalAddress2]", Server.HtmlEncode(Strings.StrConv((dto.HospitalAddress2.Trim()), VbStrConv.ProperCase, 0)));
                else
                    htmlContent = htmlContent.Replace("[HospitalAddress2]", "");
                if (dto.HospitalAddress3.Trim().Length > 0)
                    htmlContent = htmlContent.Replace("[HospitalAddress3]", Server.HtmlEncode(Strings.StrConv((dto.HospitalAddress3.Trim()), VbStrConv.ProperCase, 0)));
                else
                    htmlContent = htmlContent.Replace("[HospitalAddress3]", "");
                if (dto.HospitalAddress4.Trim().Length > 0)
                    htmlContent = htmlContent.Replace("[HospitalAddress4]", Server.HtmlEncode(Strings.StrConv((dto.HospitalAddress4.Trim()), VbStrConv.ProperCase, 0)));
                else
                    htmlContent = htmlContent.Replace("[HospitalAddress4]", "");
            }
            else
            {
                cr.Clear();
                cr.Add("MH_Code", "=", Session["HoCode"].ToString(), "");
                DataTable dt = bl.RetrieveAsDt(cr);
                if (!Information.IsNothing(dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        htmlContent = htmlContent.Replace("[HospitalName]", Server.HtmlEncode(Strings.StrConv(Convert.ToString(dt.Rows[0]["MultiHospitalName"]), VbStrConv.ProperCase, 0)));
                        string Address = "";
                        if (Information.IsDBNull(dt.Rows[0]["MultiAddress1"]) == false)
                        {
                            Address = Convert.ToString(dt.Rows[0]["MultiAddress1"]);
                        }
                        htmlContent = htmlContent.Replace("[HospitalAddress1]", Server.HtmlEncode(Strings.StrConv(Address, VbStrConv.ProperCase, 0)));
                        if (Information.IsDBNull(dt.Rows[0]["MultiAddress2"]) == false)
                            htmlContent = htmlContent.Replace("[HospitalAddress2]", Server.HtmlEncode(Strings.StrConv(Convert.ToString(dt.Rows[0]["MultiAddress2"]), VbStrConv.ProperCase, 0)));
                        else
                            htmlContent = htmlContent.Replace("[HospitalAddress2]", "");
                        if (Information.IsDBNull(dt.Rows[0]["MultiAddress3"]) == false)
                            htmlContent = htmlContent.Replace("[HospitalAddress3]", Server.HtmlEncode(Strings.StrConv(Convert.ToString(dt.Rows[0]["MultiAddress3"]), VbStrConv.ProperCase, 0)));
                        else
                            htmlContent = htmlContent.Replace("[HospitalAddress3]", "");
                        if (Information.IsDBNull(dt.Rows[0]["MultiAddress4"]) == false)
                            htmlContent = htmlContent.Replace("[HospitalAddress4]", Server.HtmlEncode(Strings.StrConv(Convert.ToString(dt.Rows[0]["MultiAddress4"]), VbStrConv.ProperCase, 0)));
                        else
                            htmlContent = htmlContent.Replace("[HospitalAddress4]", "");



                    }
                }
            }
            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["From"]) == false)
                htmlContent = htmlContent.Replace("[SlotTime]", Convert.ToDateTime(ds.AsEnumerable().ElementAtOrDefault(0)["From"]).ToString("HH:mm", CultureInfo.InvariantCulture));
            else
                htmlContent = htmlContent.Replace("[SlotTime]", "");

            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["Consult Doctor"]) == false)
                htmlContent = htmlContent.Replace("[DoctorName]", Server.HtmlEncode("Dr. " + ds.AsEnumerable().ElementAtOrDefault(0)["Consult Doctor"]));
            else
                htmlContent = htmlContent.Replace("[DoctorName]", "");
            htmlContent = htmlContent.Replace("[EnterBy]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["User"])));

            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["Mobile"]) == false)
                htmlContent = htmlContent.Replace("[Mobile]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["Mobile"])));
            else
                htmlContent = htmlContent.Replace("[Mobile]", "");

            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["Procedure"]) == false)
                htmlContent = htmlContent.Replace("[Procedure]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["Procedure"])));
            else
                htmlContent = htmlContent.Replace("[Procedure]", "");

            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["Equipment"]) == false)
                htmlContent = htmlContent.Replace("[Equipment]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["Equipment"])));
            else
                htmlContent = htmlContent.Replace("[Equipment]", "");

            htmlContent = htmlContent.Replace("[Token]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["RDN_TOKEN"])));
            string ipNumber = "";
            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["IP_NO"]))
            {
                htmlContent = htmlContent.Replace("[IpNumber]", "");
                htmlContent = htmlContent.Replace("[Ipnumbercolumn]", "");
            }
            else
            {
                htmlContent = htmlContent.Replace("[Ipnumbercolumn]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["IP_NO"])));
                htmlContent = htmlContent.Replace("[IpNumber]", "IP Number");
                ipNumber = Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["IP_NO"]);
            }

            
            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["Reference Hospital"]))
            {
                htmlContent = htmlContent.Replace("[Ref. Hospital]", "");
                htmlContent = htmlContent.Replace("[RefHospital]", "");
            }
            else
            {
                htmlContent = htmlContent.Replace("[RefHospital]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["Reference Hospital"])));
                htmlContent = htmlContent.Replace("[Ref. Hospital]", "Ref. Hospital");
            }
            

            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["Reference Doctor"]))
            {
                htmlContent = htmlContent.Replace("[Ref. Doctor]", "");
                htmlContent = htmlContent.Replace("[RefDoctor]", "");
            }
            else
            {
                
                htmlContent = htmlContent.Replace("[RefDoctor]", Server.HtmlEncode("Dr. " + ds.AsEnumerable().ElementAtOrDefault(0)["Reference Doctor"]));
                htmlContent = htmlContent.Replace("[Ref. Doctor]", "Ref. Doctor");
            }


            string chargestatus = new RadiologyBLL().GetChargeStatusForHospital(Convert.ToString(Session["HoCode"]));
            switch (chargestatus)
            {
                case "N":
                    htmlContent = htmlContent.Replace("[Oralcharges]", "");
                    htmlContent = htmlContent.Replace("[Oral Charges]", "");
                    htmlContent = htmlContent.Replace("[Ivcharges]", "");
                    htmlContent = htmlContent.Replace("[IV Charges]", "");
                    htmlContent = htmlContent.Replace("[Total]", "");
                    htmlContent = htmlContent.Replace("[total]", "");
                    break;
                case "Y":
                    if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["RBN_ORALCHARGE"]))
                    {
                        htmlContent = htmlContent.Replace("[Oralcharges]", "");
                        htmlContent = htmlContent.Replace("[Oral Charges]", "");
                    }
                    else
                    {
                        htmlContent = htmlContent.Replace("[Oralcharges]", Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["RBN_ORALCHARGE"]));
                        htmlContent = htmlContent.Replace("[Oral Charges]", "Oral Charges");
                    }
                    if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["RBN_IVCHARGE"]))
                    {
                        htmlContent = htmlContent.Replace("[Ivcharges]", "");
                        htmlContent = htmlContent.Replace("[IV Charges]", "");
                    }
                    else
                    {
                        htmlContent = htmlContent.Replace("[Ivcharges]", Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["RBN_IVCHARGE"]));
                        htmlContent = htmlContent.Replace("[IV Charges]", "IV Charges");
                    }
                    if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["RBN_IVCHARGE"]) == false)
                    {
                        total = total + Convert.ToDouble(ds.AsEnumerable().ElementAtOrDefault(0)["RBN_IVCHARGE"]);
                    }
                    if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["RBN_ORALCHARGE"]) == false)
                    {
                        total = total + Convert.ToDouble(ds.AsEnumerable().ElementAtOrDefault(0)["RBN_ORALCHARGE"]);
                    }
                    if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["PDN_RATE"]) == false)
                    {
                        total = total + Convert.ToDouble(ds.AsEnumerable().ElementAtOrDefault(0)["PDN_RATE"]);
                    }
                    htmlContent = htmlContent.Replace("[total]", Convert.ToString(total));
                    htmlContent = htmlContent.Replace("[Total]", "Total");
                    break;
            }
            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["REMARKS"]))
                htmlContent = htmlContent.Replace("[Remarks]", "");
            else
                htmlContent = htmlContent.Replace("[Remarks]", Server.HtmlEncode(Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["REMARKS"])));

            if (Information.IsDBNull(ds.AsEnumerable().ElementAtOrDefault(0)["PDN_RATE"]))
                htmlContent = htmlContent.Replace("[ProcedureCost]", "");
            else
                htmlContent = htmlContent.Replace("[ProcedureCost]", Convert.ToString(ds.AsEnumerable().ElementAtOrDefault(0)["PDN_RATE"]));

            InPatientBLL in_bl = new InPatientBLL();
            DataTable dt_ip = in_bl.GetInPatientList("", "", false, DateTime.MinValue, false, "", "", "", false,"");
            DataRow[] dmr = dt_ip.Select("[IP_NO]='" + ipNumber.Replace("'", "''") + "'");
            String bedno = "";
            if (Information.IsNothing(dmr)==false && dmr.Count()>0)
            {
                bedno = dmr[0]["BedNo"].ToString();
            }

            if (bedno != "")
            {
                htmlContent = htmlContent.Replace("[bedno]", "Bed Number");
                htmlContent = htmlContent.Replace("[Bednocolumn]", Server.HtmlEncode(bedno));

            }
            else
            {
                htmlContent = htmlContent.Replace("[bedno]", "");
                htmlContent = htmlContent.Replace("[Bednocolumn]", "");
            }

                SettingsBLL _bl = new SettingsBLL();
  
            String Remarks = "";


            sb.AppendLine("<table class='TableData' cellspacing='0' cellpadding='4' style='width:100%;'>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td style='width:5%;text-align:left;color:#000;background-color:#DDDDDD;border-bottom:#F0EBEB 1px solid'><strong >");

            sb.AppendLine("Sl#</strong></td>");
            sb.AppendLine("<td   style='color:#000;background-color:#DDDDDD;border-bottom:#F0EBEB 1px solid'>");
            sb.AppendLine("<strong style='float:left'>");
            sb.AppendLine("Check Item </strong></td>");

            sb.AppendLine("<td style='width:5%;text-align:left;color:#000;background-color:#DDDDDD;border-bottom:#F0EBEB 1px solid'><strong >");
            sb.AppendLine("Marking</strong></td>");

            sb.AppendLine("<td style='width:40%;text-align:left;color:#000;background-color:#DDDDDD;border-bottom:#F0EBEB 1px solid'><strong >");
            sb.AppendLine("Remarks</strong></td>");
            sb.AppendLine("</tr>");
            DataTable dtquestion = CSSDBLL.GetRadiologyCheckList(ds.Rows[0]["PD_CODE"].ToString());
            if (!Information.IsNothing(dtquestion))
            {
                int x = 1;
                for (int i = 0; i <= dtquestion.Rows.Count - 1; i++)
                {
                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td class='TableData' style='width:5%;text-align:left;border-bottom:#F0EBEB 1px solid ;'>" + Convert.ToString(x) + "</td>");
                    sb.AppendLine("<td class='TableData'style='white-space:normal;border-bottom: #F0EBEB 1px solid  ; font-weight: normal;' ><article>" + Server.HtmlEncode(Strings.StrConv((dtquestion.Rows[i]["RCC_CHECKLIST"]).ToString(), VbStrConv.ProperCase, 0)) + "</article></td>");
                    sb.AppendLine("<td class='TableData' style='text-align: center;border-bottom: #F0EBEB 1px solid  ;' ><input type='text' style='    width: 4px;   height: 4px;'></td>");
                    sb.AppendLine("<td style='border-bottom:#F0EBEB 1px solid  ;'></td>");
                    sb.AppendLine("</tr>");
                    x++;
                }
                sb.AppendLine("</table>");
            }

            htmlContent = htmlContent.Replace("[CheckList]", sb.ToString());
            PrintAreaDiv.InnerHtml = htmlContent;
         
        }
    }

    private void RunScript(String Script)
    {
        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Message", Script, true);
    }

    private void LoadRights()
    {
        DataTable dt;
        MenuBLL bl = new MenuBLL();
        dt = new DataTable();

        StringBuilder SB = new StringBuilder();
        string ZeroStocks = "";
        dt = bl.GetUserMenuData(Conversions.ToString(Session["HoCode"]), Conversions.ToString(Session["UserCode"]), Conversions.ToString(Session["UserName"]), "RD", "S", "");

        ViewState["Rights"] = dt;


    }
}
