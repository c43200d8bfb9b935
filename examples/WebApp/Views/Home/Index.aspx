<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <title>SyveVio MVC example</title>
    <%= Html.SyveVio().GetCSS() %>
    <%= Html.SyveVio().GetScripts() %>
</head>
<body>
    <%= Html.SyveVio(settings => settings.DisablePageReload = true).GetHtml() %>
    <%= Html.SyveVio().ObjectTreeView().GetHtml() %>
    <%= Html.SyveVio().SubQueryNavigationBar().GetHtml() %>
    <%= Html.SyveVio().Canvas().GetHtml() %>
    <%= Html.SyveVio().Grid().GetHtml() %>
    <%= Html.SyveVio().SqlEditor().GetHtml() %>
</body>
</html>
