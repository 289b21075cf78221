/*
 * Fills a page-setup dialog with localized captions and its option lists. PrepareChildControls
 * first makes sure the child controls exist. It then sets captions and unit-suffixed spin formats
 * through Localize, adds items to the paper-size, orientation, section-start and apply-to lists,
 * and calls the base method last. Each list item carries an integer value that stands for the
 * choice, so whatever reads the selection depends on these numbers.
 */
using System;
using System.Text;

using System.Drawing.Printing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Office.Localization;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Localization;

using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Forms {
	[System.CLSCompliant(false)]
	public class PageSetupDialog : RichEditDialogUserControl {
		protected ASPxLabel lblMargins;
		protected ASPxLabel lblTop;
		protected ASPxSpinEdit spnTop;
		protected ASPxLabel lblBottom;
		protected ASPxSpinEdit spnBottom;
		protected ASPxLabel lblLeft;
		protected ASPxSpinEdit spnLeft;
		protected ASPxLabel lblRight;
		protected ASPxSpinEdit spnRight;
		protected ASPxLabel lblOrientation;
		protected ASPxRadioButtonList rblOrientation;
		protected ASPxLabel lblPaperSize;
		protected ASPxComboBox cbxPaperSize;
		protected ASPxLabel lblWidth;
		protected ASPxSpinEdit spnWidth;
		protected ASPxLabel lblHeight;
		protected ASPxSpinEdit spnHeight;
		protected ASPxLabel lblSection;
		protected ASPxLabel lblSectionStart;
		protected ASPxComboBox cbxSectionStart;
		protected ASPxLabel lblHeadersAndFooters;
		protected ASPxCheckBox chkDifferentOddAndEven;
		protected ASPxCheckBox chkDifferentFirstPage;
		protected ASPxPageControl pcPageSetup;
		protected ASPxLabel lblApplyTo;
		protected ASPxComboBox cbxApplyTo;
		protected ASPxButton SelectButton;
		protected ASPxButton CancelButton;
		protected PanelContent panelContent;
		protected ASPxPanel dxpMainPanel;
		/// <summary>
		/// Adds no controls of its own beyond those the base creates.
		/// </summary>
		protected override void CreateChildControls() {
			base.CreateChildControls();
		}
		protected override void PrepareChildControls() {
			// Must run before anything else here, because Localize and the item loops read the
			// control fields that child-control creation sets up.
			EnsureChildControls();
			Localize();
			// Lists every PaperKind name and parses each back to its value. The item text is the
			// localized display name and the item value is the enum's integer, so the stored value
			// maps straight back to PaperKind.
			string[] names = Enum.GetNames(typeof(PaperKind));
			PaperKind paperKind;
			for (int i = 0; i < names.Length; i++) {
				paperKind = (PaperKind)Enum.Parse(typeof(PaperKind), names[i]);
				cbxPaperSize.Items.Add(RichEditLocalization.GetPaperKindDisplayName(paperKind), (int)paperKind);
			}
			// Orientation is stored as 0 for portrait and 1 for landscape, not as an enum.
			rblOrientation.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Portrait), 0);
			rblOrientation.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Landscape), 1);
			// Section-start values are the SectionStartType integers, so a selected value casts
			// straight back to the enum.
			cbxSectionStart.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Continuous), (int)SectionStartType.Continuous);
			cbxSectionStart.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.NewPage), (int)SectionStartType.NextPage);
			cbxSectionStart.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.EvenPage), (int)SectionStartType.EvenPage);
			cbxSectionStart.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OddPage), (int)SectionStartType.OddPage);
			// Apply-to values are 0, 1, 2 and 4, with no 3, so code that reads the selection must
			// compare these values rather than the item index.
			cbxApplyTo.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.WholeDocument), 0);
			cbxApplyTo.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CurrentSection), 1);
			cbxApplyTo.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SelectedSections), 2);
			cbxApplyTo.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ThisPointForward), 4);
			// Called only after every list is filled, so the base preparation sees the complete
			// items.
			base.PrepareChildControls();
		}
		void Localize() {
			// Only Inch gives the inch abbreviation; every other unit setting falls back to the
			// centimeter abbreviation.
			string unit = (RichEdit.Settings.Unit == RichEditUnit.Inch) ? OfficeLocalizer.GetString(OfficeStringId.UnitAbbreviation_Inch) : OfficeLocalizer.GetString(OfficeStringId.UnitAbbreviation_Centimeter);
			// The abbreviation follows the number with no space, and all six spin editors share
			// this format.
			string format = "{0}" + unit;
			spnTop.DisplayFormatString = format;
			spnBottom.DisplayFormatString = format;
			spnLeft.DisplayFormatString = format;
			spnRight.DisplayFormatString = format;
			spnWidth.DisplayFormatString = format;
			spnHeight.DisplayFormatString = format;
			SelectButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OkButton);
			CancelButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CancelButton);
			// Tab captions are set by position, so the page control must have at least three tabs
			// in the order margins, paper, layout.
			pcPageSetup.TabPages[0].Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Margins);
			pcPageSetup.TabPages[1].Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Paper);
			pcPageSetup.TabPages[2].Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Layout);
			lblMargins.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Margins);
			// Labels for input fields get a trailing colon, while heading labels such as margins,
			// orientation, paper size, section and headers and footers do not.
			lblTop.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Top) + ":";
			lblBottom.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Bottom) + ":";
			lblLeft.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Left) + ":";
			lblRight.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Right) + ":";
			lblOrientation.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Orientation);
			lblPaperSize.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.PaperSize);
			lblWidth.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Width) + ":";
			lblHeight.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Height) + ":";
			lblSection.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Section);
			lblSectionStart.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SectionStart) + ":";
			lblHeadersAndFooters.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.HeadersAndFooters);
			chkDifferentOddAndEven.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.DifferentOddAndEven);
			chkDifferentFirstPage.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.DifferentFirstPage);
			lblApplyTo.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ApplyTo) + ":";
		}
	}
}
