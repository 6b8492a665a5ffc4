<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body><%: Request["Message"] %></body>
</html>
