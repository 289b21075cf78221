<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="InsertImageDialog.cs" Inherits="DevExpress.Web.ASPxRichEdit.Forms.InsertImageDialog" %>
<%@ Register Assembly="DevExpress.Web.v14.2" Namespace="DevExpress.Web" TagPrefix="dx" %>
<dx:ASPxPanel ID="MainPanel" runat="server" Width="100%" DefaultButton="btnInsertImage">
    <PanelCollection>
        <dx:PanelContent ID="PanelContentMain" runat="server">
            <table <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %> id="dxInsertImageForm" class="dxreDlgInsertImageForm">
                <tr>
                    <td class="dxreDlgContentCell">
                        <table>
                            
                            <tr>
                                <td class="dxreDlgTypeRadionButtonListCell">
                                    <table <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %> class="dxreDlgTableWidth">
                                        <tr>
                                            <td>
                                                <dx:ASPxRadioButton ID="rblFromTheWeb" runat="server" GroupName="InsertImageFormGroup" Checked="true" ClientInstanceName="_dxeRblImageFromTheWeb">
                                                    <ClientSideEvents CheckedChanged="function(s, e) { OnImageFromTypeChanged__InsertImageForm(s); }" />
                                                </dx:ASPxRadioButton>
                                            </td>
                                            <td>
                                                <dx:ASPxRadioButton ID="rblFromThisComputer" runat="server" GroupName="InsertImageFormGroup" ClientInstanceName="_dxeRblImageFromThisComputer">
                                                    <ClientSideEvents CheckedChanged="function(s, e) { OnImageFromTypeChanged__InsertImageForm(s); }" />
                                                </dx:ASPxRadioButton>
                                            </td>
                                        </tr>
                                    </table>
                                </td>
                            </tr>
                            
                            <tr>
                                <td>
                                    <table <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %> class="dxreDlgTableWidth">
                                        <tr>
                                            <td class="dx-valt">
                                                <dx:ASPxRoundPanel ID="rpInsertImage" runat="server" CssClass="dxreDlgInsertImagePanel" ShowHeader="false">
                                                    <PanelCollection>
                                                        <dx:PanelContent ID="PanelContentInsertImage" runat="server">
                                                            <!-- FromTheWeb -->
                                                            <table <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %> id='<%= RichEdit.ClientID + "_dxeFromTheWeb" %>' class="dxreDlgTableWidth">
                                                                <tr>
                                                                    <td class="dxreDlgHeaderCell">
                                                                        <dx:ASPxLabel ID="lblImageUrl" runat="server" AssociatedControlID="txbInsertImageUrl" />
                                                                        </td>
                                                                    </tr>
                                                                <tr>
                                                                    <td>
                                                                        <dx:ASPxButtonEdit ID="txbInsertImageUrl" runat="server" ClientInstanceName="_dxeTbxInsertImageUrl" Width="100%" AutoCompleteType="Disabled">
                                                                            <ClientSideEvents TextChanged="function(s, e) { srcValueChanged_InsertImageForm(s.GetText()); }" />
                                                                            <ValidationSettings ErrorDisplayMode="ImageWithText" ErrorTextPosition="Bottom" SetFocusOnError="true" ValidateOnLeave="false" ValidationGroup="_dxeTbxInsertImageUrlGroup" Display="Dynamic">
                                                                                <RequiredField IsRequired="true" />
                                                                            </ValidationSettings>
                                                                        </dx:ASPxButtonEdit>
                                                                    </td>
                                                                </tr>
                                                                <tr>
                                                                    <td class="dxreDlgImagePreview">
                                                                        <table <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %> class="dxreDlgTableWidth">
                                                                            <tr>
                                                                                <td class="dxreDlgImagePreviewCell dxreDlgCenter">
                                                                                    <span id='<%= RichEdit.ClientID + "_dxInsertImagePreviewText" %>'><%= DevExpress.Web.ASPxRichEdit.Localization.ASPxRichEditLocalizer.GetString(DevExpress.Web.ASPxRichEdit.Localization.ASPxRichEditStringId.InsertImage_ImagePreview) %></span>
                                                                                    <img id='<%= RichEdit.ClientID + "_dxInsertImagePreviewImage" %>' style="display: none;" alt="<%= DevExpress.Web.ASPxRichEdit.Localization.ASPxRichEditLocalizer.GetString(DevExpress.Web.ASPxRichEdit.Localization.ASPxRichEditStringId.InsertImage_ImagePreview) %>"
                                                                                        src="<%= DevExpress.Web.EmptyImageProperties.GetEmptyImageUrl(Page) %>" />
                                                                                </td>
                                                                            </tr>
                                                                        </table>
                                                                    </td>
                                                                </tr>
                                                            </table>
                                                            <!-- FromThisComputer -->
                                                            <table <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %> id='<%= RichEdit.ClientID + "_dxeFromThisComputer" %>' 
                                                                class="dxreDlgTableWidth" style="display: none;">
                                                                <tr>
                                                                    <td class="dxreDlgHeaderCell">
                                                                        <dx:ASPxLabel ID="lblBrowse" runat="server" />
                                                                    </td>
                                                                </tr>
                                                                <tr>
                                                                    <td>
                                                                        <dx:ASPxUploadControl ID="uplImage" runat="server" ClientInstanceName="_dxeUplImage" Width="100%" ShowClearFileSelectionButton="false" OnFileUploadComplete="uplImage_FileUploadComplete">
                                                                            <ClientSideEvents FileUploadComplete="function(s, e) { ImageUploadComplete(e); }" FilesUploadComplete="function(s, e) { ImageUploadComplete(e); }" FileUploadStart="function(s, e) { ImageUploadStart(); }" />
                                                                        </dx:ASPxUploadControl>
                                                                    </td>
                                                                </tr>
                                                                <tr>
                                                                    <td class="dxreDlgEmptyLine">
                                                                    </td>
                                                                </tr>
                                                            </table>
                                                        </dx:PanelContent>
                                                    </PanelCollection>
                                                </dx:ASPxRoundPanel>
                                            </td>
                                        </tr>
                                    </table>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr>
                    
                    <td class="dxreDlgFooter">
                        <dx:ASPxButton ID="btnInsertImage" runat="server" CssClass="dxreDlgFooterBtn" AutoPostBack="false" ClientInstanceName="_dxeBtnInsertImage" CausesValidation="false">
                            <ClientSideEvents Click="function(s, e) { OnOkButtonClick_InsertImageForm(); }" />
                        </dx:ASPxButton>
                        <dx:ASPxButton ID="btnChangeImage" runat="server" AutoPostBack="false" CssClass="dxreDlgFooterBtn" ClientInstanceName="_dxeBtnChangeImage" ClientVisible="false" CausesValidation="false">
                            <ClientSideEvents Click="function(s, e) { OnOkButtonClick_InsertImageForm(); }" />
                        </dx:ASPxButton>
                        <dx:ASPxButton ID="btnInsertImageCancel" runat="server" CssClass="dxreDlgFooterBtn" AutoPostBack="false" CausesValidation="false">
                            <ClientSideEvents Click="function(s, e) { OnCancelButtonClick_InsertImageForm(); }" />
                        </dx:ASPxButton>
                    </td>
                </tr>
            </table>
        </dx:PanelContent>
    </PanelCollection>
</dx:ASPxPanel>
<dx:ASPxHiddenField ID="dxHiddenField" runat="server" ClientInstanceName="_dxHiddenField" SyncWithServer="false" />
<script type="text/javascript" id="dxss_REInsertLinkForm">
    function OnOkButtonClick_InsertImageForm() {
        if(IsValidFields_InsertImageForm())
            aspxDialogComplete(1);
    }
    function OnCancelButtonClick_InsertImageForm() {
        aspxDialogComplete(0);
    }
    function IsValidFields_InsertImageForm() {
        var ret = true;
        if (_dxeTbxInsertImageUrl.IsVisible())
            ret = ASPxClientEdit.ValidateGroup("_dxeTbxInsertImageUrlGroup") && ret;
        else {
            ret = (_dxeUplImage.GetText() != "") && ret;
            if (!ret)
                _dxeUplImage.UpdateCommonErrorDiv(_dxHiddenField.Get("RequiredFieldError"), true);
        }
        return ret;
    }
    function OnImageFromTypeChanged__InsertImageForm() {
        var fromWebArea = _aspxGetElementById('<%= RichEdit.ClientID + "_dxeFromTheWeb" %>');
        var fromThisComputerArea = _aspxGetElementById('<%= RichEdit.ClientID + "_dxeFromThisComputer" %>');
        _aspxSetElementDisplay(fromWebArea, _dxeRblImageFromTheWeb.GetChecked());
        _aspxSetElementDisplay(fromThisComputerArea, _dxeRblImageFromThisComputer.GetChecked());
    }
    function aspxREGetCurrentDialog() {
        var richedit = aspxGetControlCollection().Get(__aspxCurrentControlNameInDialog);
        return richedit != null ? ASPxDialog.GetLastDialog(richedit) : null;
    }
    function srcValueChanged_InsertImageForm(src) {
        var curDialog = aspxREGetCurrentDialog();
        if (curDialog != null) 
            curDialog.OnImageSrcChanged(src);
    }
    function ImageUploadComplete(e) {
        var curDialog = aspxREGetCurrentDialog();
        if (curDialog != null)
            curDialog.OnImageUploadComplete(e);
    }
    function ImageUploadStart() {
        var curDialog = aspxREGetCurrentDialog();
        if (curDialog != null)
            curDialog.OnImageUploadStart();
    }
</script>
