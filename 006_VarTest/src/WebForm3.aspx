<%@ Page Language="C#" AutoEventWireup="false" Inherits="VarTest.WebForm3" %>
