<%@ Application Codebehind="Global.asax.cs" Inherits="Ralrevio.MvcApplication" Language="C#" %>
