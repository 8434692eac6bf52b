<%@ Page Language="C#" %>
<html>
	<head>
		<title>Live controls example</title>
		<live:Framework runat="server" />
		<live:Themes runat="server" Product="mail" Market="en-GB" Theme="blue" />
	</head>
	<body>
		<live:Header runat="server" Product="mail" Culture="en-GB">
			<MeHtml>
				<b>Me</b> & "you" 'here'
			</MeHtml>
			<SearchHtml><input name="q" /></SearchHtml>
			<WebParams>{ user: 'example' }</WebParams>
		</live:Header>
		<live:Header runat="server" NoTrapDoors="true" />
		<live:EnhancedPreviewBinding runat="server" Selector="#preview">
			<WebParams>{ preview: 1 }</WebParams>
		</live:EnhancedPreviewBinding>
		<live:Footer runat="server" Product="mail" />
	</body>
</html>
