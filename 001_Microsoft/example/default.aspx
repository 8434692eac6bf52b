<%@ Page Language="C#" %>
<%@ Register TagPrefix="ve" Namespace="Microsoft" Assembly="Microsoft" %>
<html>
	<head><title>VeXml example</title></head>
	<body>
		<ve:VeXml id="menu" runat="server" DocumentSource="menu.xml" TransformSource="menu.xsl" />
	</body>
</html>
