<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OpenFileDialog.ascx.cs" Inherits="DevExpress.Web.ASPxRichEdit.Forms.OpenFileDialog" %>
<%@ Register Assembly="DevExpress.Web.v14.2" Namespace="DevExpress.Web" TagPrefix="dx" %>
<%@ Register Assembly="DevExpress.Web.ASPxRichEdit.v14.2" Namespace="DevExpress.Web.ASPxRichEdit" TagPrefix="dxre" %>

<script type="text/javascript" id="dxss_OpenFileDialog">
    function aspxREOpenFileDialog_OnSelectedFileChanged(s, e) {
        dxreOpenFileDialog_SelectButton.SetEnabled(!!e.file);
    }
    function aspxREOpenFileDialog_FileSelected() {
        aspxDialogComplete(1);
    }
    function aspxREOpenFileDialog_Canceled() {
        aspxDialogComplete(0);
    }
</script>

<dx:ASPxPanel ID="MainPanel" runat="server" Width="100%" DefaultButton="SelectButton">
    <PanelCollection>
        <dx:PanelContent ID="PanelContent1" runat="server">
            <table id="dxOpenFileForm" class="dxssDlgOpenFileForm" <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %>>
                <tr>
                    <td>
                        <dxre:RichEditFileManager ID="FileManager" runat="server" Height="500px" Width="800px" ClientInstanceName="FileManager" Border-BorderStyle="None">
                            <ClientSideEvents SelectedFileChanged="aspxREOpenFileDialog_OnSelectedFileChanged" SelectedFileOpened="aspxREOpenFileDialog_FileSelected" />
                            <Styles>
                                <FolderContainer Width="250px" />
                                <File>
                                    <Margins Margin="1px" />
                                </File>
                            </Styles>
                        </dxre:RichEditFileManager>
                    </td>
                </tr>
                <tr>
                    <td class="dxreDlgFooter">
                        <dx:ASPxButton ID="SelectButton" runat="server" AutoPostBack="false" CssClass="dxreDlgFooterBtn" CausesValidation="false" ClientEnabled="false" ClientInstanceName="dxreOpenFileDialog_SelectButton">
                            <ClientSideEvents Click="aspxREOpenFileDialog_FileSelected" />
                        </dx:ASPxButton>
                        <dx:ASPxButton ID="CancelButton" runat="server" AutoPostBack="false" CssClass="dxreDlgFooterBtn" CausesValidation="false">
                            <ClientSideEvents Click="aspxREOpenFileDialog_Canceled" />
                        </dx:ASPxButton>
                    </td>
                </tr>
            </table>
        </dx:PanelContent>
    </PanelCollection>
</dx:ASPxPanel>
<dx:ASPxHiddenField ID="dxHiddenField" runat="server" ClientInstanceName="_dxHiddenField" SyncWithServer="false" />
