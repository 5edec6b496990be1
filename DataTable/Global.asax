<%@ Application Codebehind="Global.asax.cs" Inherits="DataTable.MvcApplication" Language="C#" %>
