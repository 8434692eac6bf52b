<%@ Page Language="C#" AutoEventWireup="false" Inherits="VarTest.flight201" %>
<html>
	<head><title>Flight 201</title></head>
	<body>
		<tpl:DynaPage id="dp" runat="server" TemplateFile="flightTemplate.ascx">
			<tpl:ContentRegion id="content" runat="server"><asp:Button id="f201Button" runat="server" Text="Flight 201's Button" /></tpl:ContentRegion>
		</tpl:DynaPage>
	</body>
</html>
