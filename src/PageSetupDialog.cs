/*
 * Declares, as protected fields, the controls of a page setup dialog: an outer panel with its
 * content, a page control, labelled editors for margins, orientation, paper size and section
 * options, and select and cancel buttons. The class holds no logic or initialization of its own,
 * so every field stays null until assigned from outside it.
 */
using System.Web.UI;
using DevExpress.Web;

public class PageSetupDialog {
    protected DevExpress.Web.ASPxPanel dxpMainPanel;

    protected DevExpress.Web.PanelContent panelContent;
    protected DevExpress.Web.ASPxPageControl pcPageSetup;
    /// <summary>
    /// Margin editors: each side pairs a label with a spin editor, followed by the orientation
    /// radio list.
    /// </summary>
    protected DevExpress.Web.ASPxLabel lblMargins;
    protected DevExpress.Web.ASPxLabel lblTop;
    protected DevExpress.Web.ASPxSpinEdit spnTop;
    protected DevExpress.Web.ASPxLabel lblBottom;
    protected DevExpress.Web.ASPxSpinEdit spnBottom;
    protected DevExpress.Web.ASPxLabel lblLeft;
    protected DevExpress.Web.ASPxSpinEdit spnLeft;
    protected DevExpress.Web.ASPxLabel lblRight;
    protected DevExpress.Web.ASPxSpinEdit spnRight;
    protected DevExpress.Web.ASPxLabel lblOrientation;
    protected DevExpress.Web.ASPxRadioButtonList rblOrientation;

    /// <summary>
    /// Paper size is picked in a combo box, with spin editors for width and height.
    /// </summary>
    protected DevExpress.Web.ASPxLabel lblPaperSize;
    protected DevExpress.Web.ASPxComboBox cbxPaperSize;
    protected DevExpress.Web.ASPxLabel lblWidth;
    protected DevExpress.Web.ASPxSpinEdit spnWidth;
    protected DevExpress.Web.ASPxLabel lblHeight;
    protected DevExpress.Web.ASPxSpinEdit spnHeight;
    /// <summary>
    /// Section editors: a combo for the section start, two header and footer check boxes, and the
    /// apply-to combo.
    /// </summary>
    protected DevExpress.Web.ASPxLabel lblSection;
    protected DevExpress.Web.ASPxLabel lblSectionStart;
    protected DevExpress.Web.ASPxComboBox cbxSectionStart;
    protected DevExpress.Web.ASPxLabel lblHeadersAndFooters;
    protected DevExpress.Web.ASPxCheckBox chkDifferentOddAndEven;
    protected DevExpress.Web.ASPxCheckBox chkDifferentFirstPage;
    protected DevExpress.Web.ASPxLabel lblApplyTo;
    protected DevExpress.Web.ASPxComboBox cbxApplyTo;

    protected DevExpress.Web.ASPxButton SelectButton;
    protected DevExpress.Web.ASPxButton CancelButton;
}
