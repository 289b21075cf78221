<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SaveFileDialog.ascx.cs" Inherits="DevExpress.Web.ASPxRichEdit.Forms.SaveFileDialog" %>
<%@ Register TagPrefix="dx" Namespace="DevExpress.Web" Assembly="DevExpress.Web.v14.2" %>
<%@ Register TagPrefix="dxre" Namespace="DevExpress.Web.ASPxRichEdit.Forms" Assembly="DevExpress.Web.ASPxRichEdit.v14.2" %>
<dx:ASPxPanel ID="dxpMainPanel" runat="server" Width="100%" DefaultButton="btnSaveFile">
    <PanelCollection>
        <dx:PanelContent ID="PanelContent" runat="server">
            <table id="dxSaveFileForm" class="dxreDlgSaveFileForm" <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %>>
                <tr>
                    <td class="dxreDlgContentCell">
                        <table>
                            <tr>
                                <td class="dxreDlgTypeRadionButtonListCell">
                                    <table <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %>>
                                        <tr>
                                            <td>
                                                <dx:ASPxRadioButton ID="rblFromTheWeb" runat="server" GroupName="SaveFileFormGroup" Checked="true" ClientInstanceName="_dxRblFileSavedToServer">
                                                    <ClientSideEvents CheckedChanged="function(s, e) { OnSavedMethodChanged__SaveFileForm(s); }" />
                                                </dx:ASPxRadioButton>
                                            </td>
                                            <td style="width:25px">&nbsp;</td>
                                            <td>
                                                <dx:ASPxRadioButton ID="rblFromThisComputer" runat="server" GroupName="SaveFileFormGroup" ClientInstanceName="_dxRblFileSavedToClient">
                                                    <ClientSideEvents CheckedChanged="function(s, e) { OnSavedMethodChanged__SaveFileForm(s); }" />
                                                </dx:ASPxRadioButton>
                                            </td>
                                        </tr>
                                    </table>
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    <table style="width: 100%;" <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %>>
                                        <tr>
                                            <td class="dx-valt">
                                                <dx:ASPxRoundPanel ID="rpSaveFile" runat="server" Width="350px" ShowHeader="false">
                                                    <PanelCollection>
                                                        <dx:PanelContent ID="dxPnlSaveFile" runat="server">
                                                            <table id='<%= RichEdit.ClientID + "_dxFromTheWeb" %>' <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %>
                                                                class="dxreDlgTableWidth">
                                                                <tr>
                                                                    <td class="dxreDlgCaptionCell">
                                                                        <dx:ASPxLabel ID="lblFileUrl" runat="server" AssociatedControlID="txbFolderPath" />
                                                                    </td>
                                                                    <td class="dxreDlgInputCell">
                                                                        <dx:ASPxButtonEdit ID="txbFolderPath" runat="server" ClientInstanceName="_dxTbxFolderPath" Width="100%" AutoCompleteType="Disabled" ReadOnly="true">
                                                                            <ClientSideEvents ButtonClick="function(s,e){ aspxREOnBrowserButtonClick(); }" />
                                                                            <Buttons>
                                                                                <dx:EditButton>
                                                                                </dx:EditButton>
                                                                            </Buttons>
                                                                            <ValidationSettings ErrorDisplayMode="ImageWithText" ErrorTextPosition="Bottom" SetFocusOnError="True" ValidateOnLeave="False" ValidationGroup="_dxeTbxSaveFilePathGroup" Display="Dynamic">
                                                                                <RequiredField IsRequired="True" />
                                                                                <ErrorFrameStyle Font-Size="10px" />
                                                                            </ValidationSettings>
                                                                        </dx:ASPxButtonEdit>
                                                                        <dx:ASPxPopupControl ID="BrowsePopup" runat="server" CloseAction="CloseButton" CloseOnEscape="true" PopupAction="None"
                                                                            PopupElementID="dxpMainPanel" ClientInstanceName="BrowsePopup" PopupHorizontalAlign="Center" PopupVerticalAlign="Middle"
                                                                            AllowDragging="true" Modal="true">
                                                                            <ContentStyle Paddings-Padding="0px">
                                                                                <Paddings Padding="0px" />
                                                                            </ContentStyle>
                                                                            <ClientSideEvents PopUp="function(s, e) { aspxREOnBrowserPopupOpen(); }" CloseUp="function(s, e) { aspxREOnBrowserPopupClose(); }" />
                                                                            <ModalBackgroundStyle Opacity="1" />
                                                                            <ContentCollection>
                                                                                <dx:PopupControlContentControl ID="popupControlContentControl" runat="server">
                                                                                    <dxre:SelectFolderDialog ID="ucSelectFolderDialog" runat="server" />
                                                                                </dx:PopupControlContentControl>
                                                                            </ContentCollection>
                                                                        </dx:ASPxPopupControl>
                                                                    </td>
                                                                </tr>
                                                                <tr>
                                                                    <td colspan="2" class="dxreDlgEmptyLine"></td>
                                                                </tr>
                                                                <tr>
                                                                    <td class="dxreDlgCaptionCell">
                                                                        <dx:ASPxLabel ID="lblFileName" runat="server" AssociatedControlID="tbxFileName" />
                                                                    </td>
                                                                    <td class="dxreDlgInputCell">
                                                                        <dx:ASPxTextBox ID="tbxFileName" runat="server" ClientInstanceName="_dxTbxFileName" Width="100%" AutoCompleteType="Disabled">
                                                                            <ValidationSettings ErrorDisplayMode="ImageWithText" ErrorTextPosition="Bottom" SetFocusOnError="True" ValidateOnLeave="False" ValidationGroup="_dxeTbxSaveFilePathGroup" Display="Dynamic">
                                                                                <RequiredField IsRequired="True" />
                                                                                <ErrorFrameStyle Font-Size="10px" />
                                                                            </ValidationSettings>
                                                                        </dx:ASPxTextBox>
                                                                    </td>
                                                                </tr>
                                                                <tr>
                                                                    <td colspan="2" class="dxreDlgEmptyLine"></td>
                                                                </tr>
                                                                <tr>
                                                                    <td class="dxreDlgCaptionCell">
                                                                        <dx:ASPxLabel ID="lblFileType" runat="server" AssociatedControlID="cbxFileType" />
                                                                    </td>
                                                                    <td class="dxreDlgInputCell">
                                                                        <dx:ASPxComboBox ID="cbxFileType" runat="server" ClientInstanceName="_dxCbxFileType" Width="100%">
                                                                            <Items>
                                                                                <dx:ListEditItem Text="Microsoft Word 2007 Document (*.docx)" Selected="True" Value=".docx" />
                                                                                <dx:ListEditItem Text="Microsoft Word Document (*.doc)" Value=".doc" />
                                                                                <dx:ListEditItem Text="Rich Text Format (*.rtf)" Value=".rtf" />
                                                                                <dx:ListEditItem Text="Text Files (*.txt)" Value=".txt" />
                                                                                <dx:ListEditItem Text="HyperText Markup Language Format (*.html)" Value=".html" />
                                                                                <dx:ListEditItem Text="Web Archive, single file (*.mht)" Value=".mht" />
                                                                                <dx:ListEditItem Text="OpentDocument Text Document (*.odt)" Value=".odt" />
                                                                                <dx:ListEditItem Text="Word XML Document (*.xml)" Value=".xml" />
                                                                                <dx:ListEditItem Text="Electronic Publication (*.epub)" Value=".epub" />
                                                                            </Items>
                                                                        </dx:ASPxComboBox>
                                                                    </td>
                                                                </tr>
                                                            </table>
                                                            <table id='<%= RichEdit.ClientID + "_dxFromThisComputer" %>' style="display: none;" class="dxreDlgTableWidth">
                                                                <tr>
                                                                    <td class="dxreDlgHeaderCell">
                                                                        <dx:ASPxLabel ID="lblBrowse" runat="server" />
                                                                    </td>
                                                                </tr>
                                                                <tr>
                                                                    <td>
                                                                        <dx:ASPxComboBox ID="cblDownloadFileType" runat="server" ClientInstanceName="_dxCbxDownloadFileType" Width="100%">
                                                                            <Items>
                                                                                <dx:ListEditItem Text="Microsoft Word 2007 Document (*.docx)" Selected="True" Value=".docx" />
                                                                                <dx:ListEditItem Text="Microsoft Word Document (*.doc)" Value=".doc" />
                                                                                <dx:ListEditItem Text="Rich Text Format (*.rtf)" Value=".rtf" />
                                                                                <dx:ListEditItem Text="Text Files (*.txt)" Value=".txt" />
                                                                                <dx:ListEditItem Text="HyperText Markup Language Format (*.html)" Value=".html" />
                                                                                <dx:ListEditItem Text="Web Archive, single file (*.mht)" Value=".mht" />
                                                                                <dx:ListEditItem Text="OpentDocument Text Document (*.odt)" Value=".odt" />
                                                                                <dx:ListEditItem Text="Word XML Document (*.xml)" Value=".xml" />
                                                                                <dx:ListEditItem Text="Electronic Publication (*.epub)" Value=".epub" />
                                                                            </Items>
                                                                        </dx:ASPxComboBox>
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
                        <dx:ASPxButton ID="btnSaveFile" runat="server" CssClass="dxreDlgFooterBtn" AutoPostBack="false" ClientInstanceName="_dxBtnSaveFile" CausesValidation="false">
                            <ClientSideEvents Click="function(s, e) { aspxRESaveFileDialog_Save() }" />
                        </dx:ASPxButton>
                        <dx:ASPxButton ID="btnDownload" runat="server" AutoPostBack="false" CssClass="dxreDlgFooterBtn" ClientInstanceName="_dxBtnDownload" ClientVisible="false" CausesValidation="false">
                            <ClientSideEvents Click="function(s, e) { aspxRESaveFileDialog_Save() }" />
                        </dx:ASPxButton>
                        <dx:ASPxButton ID="btnSaveFileCancel" runat="server" CssClass="dxreDlgFooterBtn" AutoPostBack="false" CausesValidation="false">
                            <ClientSideEvents Click="function(s, e) { aspxRESaveFileDialog_Cancel(); }" />
                        </dx:ASPxButton>
                    </td>
                </tr>
            </table>
        </dx:PanelContent>
    </PanelCollection>
</dx:ASPxPanel>
<dx:ASPxHiddenField ID="dxHiddenField" runat="server" ClientInstanceName="_dxHiddenField" SyncWithServer="false" />
<script type="text/javascript" id="dxss_RESaveFileDialog">
    function aspxRESaveFileDialog_Save() {
        if (IsValidFields_SaveFileForm() && CheckAndConfirmToRewriteExistingFile())
            aspxDialogComplete(1);
    }
    function aspxRESaveFileDialog_Cancel() {
        aspxDialogComplete(0);
    }
    function IsValidFields_SaveFileForm() {
        return (typeof(_dxTbxFolderPath) != "undefined" && _dxTbxFolderPath.IsVisible()) ? ASPxClientEdit.ValidateGroup("_dxeTbxSaveFilePathGroup") : true;
    }
    function CheckAndConfirmToRewriteExistingFile() {
        return IsSavedFileExist() ? confirm(_dxTbxFileName.GetText() + _dxCbxFileType.GetValue() + " " + "already exist. Do you want to replace it?") : true;
    }
    function IsSavedFileExist() {
        if (!aspxIsFileSavedToServer())
            return false;
        var fileExist = false;
        var foldedrPath = _dxTbxFolderPath.GetText() == "\\" ? "" : _dxTbxFolderPath.GetText();
        var fileName = _dxTbxFileName.GetText();
        var fileExtension = _dxCbxFileType.GetValue();
        if (typeof (FileManager) != "undefined") {
            FileManager.SetCurrentFolderPath(foldedrPath);
            var itemCollection = FileManager.GetItems();
            if (itemCollection) {
                for (var i = 0; i < itemCollection.length; i++) {
                    if (itemCollection[i].name == (fileName + fileExtension)) {
                        fileExist = true;
                        break;
                    }
                }
            }
        }
        return fileExist
    }
    function OnSavedMethodChanged__SaveFileForm() {
        var fromWebArea = _aspxGetElementById('<%= RichEdit.ClientID + "_dxFromTheWeb" %>');
        var fromThisComputerArea = _aspxGetElementById('<%= RichEdit.ClientID + "_dxFromThisComputer" %>');
        var isFileSavedToServer = aspxIsFileSavedToServer();
        _dxBtnSaveFile.SetVisible(isFileSavedToServer);
        _dxBtnDownload.SetVisible(!isFileSavedToServer);
        _aspxSetElementDisplay(fromWebArea, isFileSavedToServer);
        _aspxSetElementDisplay(fromThisComputerArea, !isFileSavedToServer);
    }
    function aspxIsFileSavedToServer() {
        return _dxRblFileSavedToServer.GetChecked();
    }
    function aspxREOnBrowserButtonClick() {
        FileManager.browsePopup = BrowsePopup;
        BrowsePopup.Show();
        FileManager.Refresh();
        FileManager.Focus();
    }
    function aspxREOnBrowserPopupOpen() {
        _aspxChangeAttribute(_aspxGetElementById('<%= RichEdit.ClientID + "_savefiledialog_dxpMainPanel" %>'), "onkeypress", "");
    }
    function aspxREOnBrowserPopupClose() {
        _aspxRestoreAttribute(_aspxGetElementById('<%= RichEdit.ClientID + "_savefiledialog_dxpMainPanel" %>'), "onkeypress");
        _dxTbxFolderPath.Focus();
    }
</script>
