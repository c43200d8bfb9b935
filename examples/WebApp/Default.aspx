<%@ Page Language="C#" %>
<%@ Register TagPrefix="qb" Namespace="CyviNix.SyveVio.Web.Control" Assembly="SyveVio.Web.Control" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>SyveVio WebForms example</title>
</head>
<body>
    <form id="form1" runat="server">
        <qb:QueryBuilderControl ID="QueryBuilderControl1" runat="server" />
        <qb:ObjectTreeView ID="ObjectTreeView1" runat="server" />
        <qb:SubQueryNavigationBar ID="SubQueryNavigationBar1" runat="server" />
        <qb:Canvas ID="Canvas1" runat="server" />
        <qb:Grid ID="Grid1" runat="server" />
    </form>
</body>
</html>
