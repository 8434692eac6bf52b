<%@ Page Language="C#" AutoEventWireup="false" Inherits="VarTest.WebForm2" %>
<html>
	<head><title>WebForm2</title></head>
	<body>
		<tpl:DynaPage id="dp" runat="server" TemplateFile="flightTemplate.ascx">
			<tpl:ContentRegion id="flight101" runat="server"><p>WebForm2's content for flight 101</p></tpl:ContentRegion>
		</tpl:DynaPage>
	</body>
</html>
