<%@ Page Language="C#" AutoEventWireup="false" Inherits="VarTest.WebForm4" %>
<html>
	<head><title>WebForm4</title></head>
	<body><p>Ask for a flight: <a href="WebForm4.aspx?flight=101">101</a></p></body>
</html>
