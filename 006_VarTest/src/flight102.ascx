<%@ Control Language="C#" AutoEventWireup="false" Inherits="VarTest.flight102" %>
