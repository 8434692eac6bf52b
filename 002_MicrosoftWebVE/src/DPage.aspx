<%@ Page Language="C#" Inherits="Microsoft.Web.VE.DPage" %>
