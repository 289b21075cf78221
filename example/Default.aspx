<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Assembly="DevExpress.Web.ASPxRichEdit.v14.2" Namespace="DevExpress.Web.ASPxRichEdit" TagPrefix="dxre" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Rich text editor</title>
</head>
<body>
    <form id="form1" runat="server">
        <dxre:ASPxRichEdit ID="RichEdit" runat="server" WorkDirectory="~/Documents" />
    </form>
</body>
</html>
