<%@ Page Language="C#" %>
<%-- Stand-in for the hospital system's sign-in, which is not part of this code:
     puts the request's UserCode, UserName and HoCode into the session. --%>
<%
    Session["UserCode"] = Request["UserCode"];
    Session["UserName"] = Request["UserName"];
    Session["HoCode"] = Request["HoCode"];
%>
<!DOCTYPE html>
<html>
<head><title>Sign in</title></head>
<body>Signed in: <%: Session["UserName"] %> (<%: Session["UserCode"] %>), hospital <%: Session["HoCode"] %></body>
</html>
