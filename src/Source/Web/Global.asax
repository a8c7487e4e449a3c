<%@ Application Language="C#" CodeBehind="Global.asax.cs" Inherits="tsbPayeeGroupDataT.Web.Global" %>
