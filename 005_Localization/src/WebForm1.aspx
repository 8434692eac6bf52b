<%@ Page Language="C#" AutoEventWireup="false" Inherits="Localization.WebForm1" %>
