<%@ Page Language="C#" AutoEventWireup="false" Inherits="Localization.LocalizedDtdPage" %>
