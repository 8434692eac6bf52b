<%@ Page Language="C#" AutoEventWireup="false" Inherits="VarTest._default" %>
<html>
	<head><title>VarTest</title></head>
	<body>
		<h1>VarTest default page</h1>
		<p><a href="default.aspx?flight=201">Flight 201</a></p>
	</body>
</html>
