<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ParagraphDialog.ascx.cs" Inherits="DevExpress.Web.ASPxRichEdit.Forms.ParagraphDialog" %>
<%@ Register Assembly="DevExpress.Web.v14.2" Namespace="DevExpress.Web" TagPrefix="dx" %>
<dx:ASPxPanel ID="MainPanel" runat="server" Width="100%" DefaultButton="SelectButton">
    <PanelCollection>
        <dx:PanelContent ID="panelContent" runat="server">
            <table id="dxParagraphForm" class="dxreDlgParagraphForm">
                <tr>
                    <td class="dxreDlgContentCell">
                        <dx:ASPxPageControl ID="pcParagraph" runat="server" ClientInstanceName="_dxParagraphPageControl" Width="100%">
                            <TabPages>
                                <dx:TabPage Text="" Name="0">
                                    <ContentCollection>
                                        <dx:ContentControl runat="server">
                                            <table class="dxreDlgMarkupTable">
                                                <tr><td colspan="4" class="dxreDlgHeaderCell"><dx:ASPxLabel ID="lblGeneral" runat="server" /></td></tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblAlign" runat="server" /></td>
                                                    <td><dx:ASPxComboBox ID="cbxAlign" runat="server" ClientInstanceName="_dxeCbxAlign" ValueType="System.Int32" /></td>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblOutlineLevel" runat="server" /></td>
                                                    <td><dx:ASPxComboBox ID="cbxOutlineLevel" runat="server" ClientInstanceName="_dxeCbxOutlineLevel" ValueType="System.Int32" /></td>
                                                </tr>
                                                <tr><td colspan="4" class="dxreDlgHeaderCell"><dx:ASPxLabel ID="lblIndentation" runat="server" /></td></tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblLeft" runat="server" /></td>
                                                    <td><dx:ASPxSpinEdit ID="spnLeft" runat="server" ClientInstanceName="_dxeSpnLeft" Increment="0.1" DecimalPlaces="2" /></td>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblSpecial" runat="server" /></td>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblBy" runat="server" /></td>
                                                </tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblRight" runat="server" /></td>
                                                    <td><dx:ASPxSpinEdit ID="spnRight" runat="server" ClientInstanceName="_dxeSpnRight" Increment="0.1" DecimalPlaces="2" /></td>
                                                    <td><dx:ASPxComboBox ID="cbxSpecial" runat="server" ClientInstanceName="_dxeCbxSpecial" ValueType="System.Int32" /></td>
                                                    <td><dx:ASPxSpinEdit ID="spnBy" runat="server" ClientInstanceName="_dxeSpnBy" MinValue="0" Increment="0.1" DecimalPlaces="2" /></td>
                                                </tr>
                                                <tr><td colspan="4" class="dxreDlgHeaderCell"><dx:ASPxLabel ID="lblSpacing" runat="server" /></td></tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblBefore" runat="server" /></td>
                                                    <td><dx:ASPxSpinEdit ID="spnBefore" runat="server" ClientInstanceName="_dxeSpnBefore" MinValue="0" Increment="1" /></td>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblLineSpacing" runat="server" /></td>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblAt" runat="server" /></td>
                                                </tr>
                                                <tr>
                                                    <td class="dxreDlgCaptionCell"><dx:ASPxLabel ID="lblAfter" runat="server" /></td>
                                                    <td><dx:ASPxSpinEdit ID="spnAfter" runat="server" ClientInstanceName="_dxeSpnAfter" MinValue="0" Increment="1" /></td>
                                                    <td><dx:ASPxComboBox ID="cbxLineSpacing" runat="server" ClientInstanceName="_dxeCbxLineSpacing" ValueType="System.Int32" /></td>
                                                    <td><dx:ASPxSpinEdit ID="spnAt" runat="server" ClientInstanceName="_dxeSpnAt" MinValue="0" Increment="0.1" DecimalPlaces="2" /></td>
                                                </tr>
                                                <tr><td colspan="4"><dx:ASPxCheckBox ID="chkNoSpace" runat="server" ClientInstanceName="_dxeChkNoSpace" /></td></tr>
                                            </table>
                                        </dx:ContentControl>
                                    </ContentCollection>
                                </dx:TabPage>
                                <dx:TabPage Text="" Name="1">
                                    <ContentCollection>
                                        <dx:ContentControl runat="server">
                                            <table class="dxreDlgMarkupTable">
                                                <tr><td class="dxreDlgHeaderCell"><dx:ASPxLabel ID="lblPagination" runat="server" /></td></tr>
                                                <tr><td><dx:ASPxCheckBox ID="chkKLT" runat="server" ClientInstanceName="_dxeChkKLT" /></td></tr>
                                                <tr><td><dx:ASPxCheckBox ID="chkPBB" runat="server" ClientInstanceName="_dxeChkPBB" /></td></tr>
                                            </table>
                                        </dx:ContentControl>
                                    </ContentCollection>
                                </dx:TabPage>
                            </TabPages>
                        </dx:ASPxPageControl>
                    </td>
                </tr>
                <tr>
                    <td class="dxreDlgFooter">
                        <dx:ASPxButton ID="SelectButton" runat="server" AutoPostBack="False" CssClass="dxreDlgFooterBtn" CausesValidation="False">
                            <ClientSideEvents Click="function(s, e) { aspxDialogComplete(1); }" />
                        </dx:ASPxButton>
                        <dx:ASPxButton ID="CancelButton" runat="server" AutoPostBack="False" CssClass="dxreDlgFooterBtn" CausesValidation="False">
                            <ClientSideEvents Click="function(s, e) { aspxDialogComplete(0); }" />
                        </dx:ASPxButton>
                    </td>
                </tr>
            </table>
        </dx:PanelContent>
    </PanelCollection>
</dx:ASPxPanel>
