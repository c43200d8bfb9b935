<%@ Application Language="C#" Inherits="WebApp.Global" %>
