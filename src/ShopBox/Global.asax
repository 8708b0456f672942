<%@ Application Codebehind="Global.asax.cs" Inherits="ShopBox.WebApiApplication" Language="C#" %>
