<%@ Page Language="C#" AutoEventWireup="false" Inherits="VEProxy.WebForm1" %>
<html>
	<head><title>VEProxy</title></head>
	<body>
		<h1>VEProxy</h1>
		<p>Ask for a flight: <a href="WebForm1.aspx?flight=101">101</a>, <a href="WebForm1.aspx?flight=102">102</a></p>
	</body>
</html>
