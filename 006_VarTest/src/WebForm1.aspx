<%@ Page Language="C#" AutoEventWireup="false" Inherits="VarTest.WebForm1" %>
<html>
	<head><title>WebForm1</title></head>
	<body>
		<tpl:DynaPage id="dp" runat="server" TemplateFile="flightTemplate.ascx" />
	</body>
</html>
