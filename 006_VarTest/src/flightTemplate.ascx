<%@ Control Language="C#" AutoEventWireup="false" Inherits="VarTest.flightTemplate" %>
<form runat="server">
	<h1>Flight template</h1>
	<p><asp:Label id="msg" runat="server" /></p>
	<asp:Button id="alwaysBtn" runat="server" Text="Always here" />
	<tpl:ContentRegion id="flight101" runat="server" Visible="false"><p>Template's region 101</p></tpl:ContentRegion>
	<tpl:ContentRegion id="flight102" runat="server" Visible="false"><p>Template's region 102</p></tpl:ContentRegion>
	<tpl:ContentRegion id="flight103" runat="server" Visible="false"><p>Template's region 103</p></tpl:ContentRegion>
	<tpl:ContentRegion id="content" runat="server"><p>Template's own content</p></tpl:ContentRegion>
</form>
