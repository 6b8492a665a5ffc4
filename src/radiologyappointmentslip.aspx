<%@ Page Language="C#" Src="radiologyappointmentslip.aspx.cs" Inherits="AppointmentSlip" %>
<!DOCTYPE html>
<html>
<head><title>Radiology Appointment Slip</title></head>
<body>
<div id="PrintAreaDiv" runat="server"></div>
</body>
</html>
