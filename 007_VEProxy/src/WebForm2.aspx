<%@ Page Language="C#" AutoEventWireup="false" Inherits="VEProxy.WebForm2" %>
