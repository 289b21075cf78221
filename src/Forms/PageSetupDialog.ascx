<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PageSetupDialog.ascx.cs" Inherits="DevExpress.Web.ASPxRichEdit.Forms.PageSetupDialog" %>
<%@ Register Assembly="DevExpress.Web.v14.2" Namespace="DevExpress.Web" TagPrefix="dx" %>

<script type="text/javascript" id="dxss_REPageSetupDialog">
    function aspxREPageSetupDialog_Apply() {
        aspxDialogComplete(1);
    }
    function aspxREPageSetupDialog_Cancel() {
        aspxDialogComplete(0);
    }
    function aspxPaperKindValueChanged() {
        var curDialog = aspxGetCurrentDialog();
        if (curDialog != null) 
            curDialog.OnPaperKindChanged();
    }
    function aspxPaperSizeValueChanged() {
        var curDialog = aspxGetCurrentDialog();
        if (curDialog != null) 
            curDialog.OnPaperSizeChanged();
    }
    function aspxGetCurrentDialog() {
        var richedit = aspxGetControlCollection().Get(__aspxCurrentControlNameInDialog);
        return richedit != null ? ASPxDialog.GetLastDialog(richedit) : null;
    }
    function aspxOrientationChanged() {
        var curDialog = aspxGetCurrentDialog();
        if (curDialog != null) 
            curDialog.OnOrientationChanged();
    }
</script>
<dx:ASPxPanel ID="dxpMainPanel" runat="server" Width="100%" DefaultButton="SelectButton">
    <PanelCollection>
        <dx:PanelContent ID="panelContent" runat="server">
            <table id="dxPageSetupForm" class="dxreDlgPageSetupForm" <%= DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0) %>>
                <tr>
                    <td class="dxreDlgContentCell">
                        <dx:ASPxPageControl ID="pcPageSetup" runat="server" ClientInstanceName="_dxPageSetupPageControl" Width="100%" Height="100%">
                            <TabPages>
                                <dx:TabPage Text="" Name="0">
                                    <ContentCollection>
                                        <dx:ContentControl runat="server">
                                            <table class="dxreDlgMarkupTable">
                                                <tr>
                                                    <td colspan="4" class="dxreDlgHeaderCell">
                                                        <dx:ASPxLabel ID="lblMargins" runat="server" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell">
                                                        <dx:ASPxLabel ID="lblTop" runat="server" />
                                                    </td>
                                                    <td>
                                                        <dx:ASPxSpinEdit ID="spnTop" runat="server" ClientInstanceName="_dxeSpnTop" CssClass="dxreDlgEditor" Increment="0.1" DecimalPlaces="2" />
                                                    </td>
                                                    <td class="dxreDlgCaptionCell">
                                                        <dx:ASPxLabel ID="lblBottom" runat="server" />
                                                    </td>
                                                    <td>
                                                        <dx:ASPxSpinEdit ID="spnBottom" runat="server" ClientInstanceName="_dxeSpnBottom" CssClass="dxreDlgEditor" Increment="0.1" DecimalPlaces="2" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell">
                                                        <dx:ASPxLabel ID="lblLeft" runat="server" />
                                                    </td>
                                                    <td>
                                                        <dx:ASPxSpinEdit ID="spnLeft" runat="server" ClientInstanceName="_dxeSpnLeft" CssClass="dxreDlgEditor" MinValue="0" Increment="0.1" DecimalPlaces="2" />
                                                    </td>
                                                    <td class="dxreDlgCaptionCell">
                                                        <dx:ASPxLabel ID="lblRight" runat="server" />
                                                    </td>
                                                    <td>
                                                        <dx:ASPxSpinEdit ID="spnRight" runat="server" ClientInstanceName="_dxeSpnRight" CssClass="dxreDlgEditor" MinValue="0" Increment="0.1" DecimalPlaces="2" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="4" class="dxreDlgEmptyLine"></td>
                                                </tr>
                                                <tr>
                                                    <td colspan="3" class="dxreDlgHeaderCell">
                                                        <dx:ASPxLabel ID="lblOrientation" runat="server" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="3">
                                                        <dx:ASPxRadioButtonList ID="rblOrientation" runat="server" ClientInstanceName="_dxeRblOrientation" ValueType="System.Int32">
                                                            <Paddings PaddingTop="0px" />
                                                            <Border BorderWidth="0px" />
                                                            <ClientSideEvents ValueChanged="function(s, e) { aspxOrientationChanged(); }" />
                                                        </dx:ASPxRadioButtonList>
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="4" class="dxreDlgEmptyLine">&nbsp;</td>
                                                </tr>
                                            </table>
                                        </dx:ContentControl>
                                    </ContentCollection>
                                </dx:TabPage>
                                <dx:TabPage Text="" Name="1">
                                    <ContentCollection>
                                        <dx:ContentControl runat="server">
                                            <table class="dxreDlgMarkupTable">
                                                <tr>
                                                    <td colspan="2" class="dxreDlgHeaderCell">
                                                        <dx:ASPxLabel ID="lblPaperSize" runat="server" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="2">
                                                        <dx:ASPxComboBox ID="cbxPaperSize" runat="server" ClientInstanceName="_dxeCbxPaperSize" CssClass="dxreDlgEditor" Width="100%" ValueType="System.Int32">
                                                            <ClientSideEvents ValueChanged="function(s, e) { aspxPaperKindValueChanged(); }" />
                                                        </dx:ASPxComboBox>
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="2" class="dxreDlgEmptyLine"></td>
                                                </tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell">
                                                        <dx:ASPxLabel ID="lblWidth" runat="server" />
                                                    </td>
                                                    <td>
                                                        <dx:ASPxSpinEdit ID="spnWidth" runat="server" ClientInstanceName="_dxeSpnWidth" MinValue="0" CssClass="dxreDlgEditor" Increment="0.1" DecimalPlaces="2">
                                                            <ClientSideEvents ValueChanged="function(s, e) { aspxPaperSizeValueChanged(); }" />
                                                        </dx:ASPxSpinEdit>
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell">
                                                        <dx:ASPxLabel ID="lblHeight" runat="server" />
                                                    </td>
                                                    <td>
                                                        <dx:ASPxSpinEdit ID="spnHeight" runat="server" ClientInstanceName="_dxeSpnHeight" Increment="0.1" DecimalPlaces="2" MinValue="0" CssClass="dxreDlgEditor">
                                                            <ClientSideEvents ValueChanged="function(s, e) { aspxPaperSizeValueChanged(); }" />
                                                        </dx:ASPxSpinEdit>
                                                    </td>
                                                </tr>
                                            </table>
                                        </dx:ContentControl>
                                    </ContentCollection>
                                </dx:TabPage>
                                <dx:TabPage Text="" Name="2">
                                    <ContentCollection>
                                        <dx:ContentControl runat="server">
                                            <table class="dxreDlgMarkupTable">
                                                <tr>
                                                    <td colspan="2" class="dxreDlgHeaderCell">
                                                        <dx:ASPxLabel ID="lblSection" runat="server" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell">
                                                        <dx:ASPxLabel ID="lblSectionStart" runat="server" />
                                                    </td>
                                                    <td>
                                                        <dx:ASPxComboBox ID="cbxSectionStart" runat="server" ClientInstanceName="_dxeCbxSectionStart" CssClass="dxreDlgEditor" Width="100%" ValueType="System.Int32" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="2" class="dxreDlgEmptyLine"></td>
                                                </tr>
                                                <tr>
                                                    <td colspan="2" class="dxreDlgHeaderCell">
                                                        <dx:ASPxLabel ID="lblHeadersAndFooters" runat="server" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="2">
                                                        <dx:ASPxCheckBox ID="chkDifferentOddAndEven" runat="server" ClientInstanceName="_dxeChkDifferentOddAndEven" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="2">
                                                        <dx:ASPxCheckBox ID="chkDifferentFirstPage" runat="server" ClientInstanceName="_dxeChkDifferentFirstPage" />
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td colspan="4" class="dxreDlgEmptyLine">&nbsp;</td>
                                                </tr>
                                            </table>
                                        </dx:ContentControl>
                                    </ContentCollection>
                                </dx:TabPage>
                            </TabPages>
                        </dx:ASPxPageControl>
                        <div class="dxreDlgPageSetupApplyTo">
                            <table>
                                <tr>
                                    <td>
                                        <dx:ASPxLabel ID="lblApplyTo" runat="server" />
                                    </td>
                                    <td>
                                        <dx:ASPxComboBox ID="cbxApplyTo" runat="server" ClientInstanceName="_dxeCbxApplyTo" CssClass="dxreDlgEditor" Width="100%" ValueType="System.Int32" />
                                    </td>
                                </tr>
                            </table>
                        </div>
                    </td>
                </tr>
                <tr>
                    <td class="dxreDlgFooter">
                        <dx:ASPxButton ID="SelectButton" runat="server" AutoPostBack="False" CssClass="dxreDlgFooterBtn" CausesValidation="False">
                            <ClientSideEvents Click="function(s, e) { aspxREPageSetupDialog_Apply(); }" />
                        </dx:ASPxButton>
                        <dx:ASPxButton ID="CancelButton" runat="server" AutoPostBack="False" CssClass="dxreDlgFooterBtn" CausesValidation="False">
                            <ClientSideEvents Click="function(s, e) { aspxREPageSetupDialog_Cancel(); }" />
                        </dx:ASPxButton>
                    </td>
                </tr>
            </table>
            
        </dx:PanelContent>
    </PanelCollection>
</dx:ASPxPanel>
