/*
 * Code-behind for the paragraph-formatting dialog of the rich edit control. Before the base class
 * prepares its child controls, it sets localized captions on the labels, check boxes, buttons and
 * both tab pages. It also fills the alignment, outline-level, first-line-indent and line-spacing
 * combo boxes with items whose values are the integer codes of the matching model enums. The six
 * spin editors get a display format that adds the abbreviation of the unit configured on the
 * editor.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Forms {
	/// <summary>
	/// The protected control fields are filled by ASP.NET from the controls in the matching markup.
	/// Localize reads each of them, so each one must exist there under the same ID.
	/// </summary>
	[System.CLSCompliant(false)]
	public class ParagraphDialog : RichEditDialogUserControl {
		protected ASPxLabel lblGeneral;
		protected ASPxLabel lblAlign;
		protected ASPxComboBox cbxAlign;
		protected ASPxLabel lblOutlineLevel;
		protected ASPxComboBox cbxOutlineLevel;
		protected ASPxLabel lblIndentation;
		protected ASPxLabel lblLeft;
		protected ASPxSpinEdit spnLeft;
		protected ASPxLabel lblSpecial;
		protected ASPxLabel lblBy;
		protected ASPxLabel lblRight;
		protected ASPxSpinEdit spnRight;
		protected ASPxComboBox cbxSpecial;
		protected ASPxSpinEdit spnBy;
		protected ASPxLabel lblSpacing;
		protected ASPxLabel lblBefore;
		protected ASPxSpinEdit spnBefore;
		protected ASPxLabel lblLineSpacing;
		protected ASPxLabel lblAt;
		protected ASPxLabel lblAfter;
		protected ASPxSpinEdit spnAfter;
		protected ASPxComboBox cbxLineSpacing;
		protected ASPxSpinEdit spnAt;
		protected ASPxCheckBox chkNoSpace;
		protected ASPxLabel lblPagination;
		protected ASPxCheckBox chkKLT;
		protected ASPxCheckBox chkPBB;
		protected ASPxPageControl pcParagraph;
		protected ASPxButton SelectButton;
		protected ASPxButton CancelButton;
		protected PanelContent panelContent;
		protected ASPxPanel MainPanel;

		/// <summary>
		/// Localize runs before the base call, so captions, items and formats are already set when
		/// the base implementation runs.
		/// </summary>
		protected override void PrepareChildControls() {
			Localize();
			base.PrepareChildControls();
		}

		void Localize() {
			// Builds a format such as "{0}" plus the inch abbreviation when the unit is Inch.
			// Every other unit value gets the centimeter abbreviation, so a value of 1.5 shows as
			// 1.5 followed by that abbreviation.
			string spinEditFormat = String.Concat("{0}", RichEdit.Settings.Unit == RichEditUnit.Inch ? DevExpress.Office.Localization.OfficeLocalizer.GetString(DevExpress.Office.Localization.OfficeStringId.UnitAbbreviation_Inch) : DevExpress.Office.Localization.OfficeLocalizer.GetString(DevExpress.Office.Localization.OfficeStringId.UnitAbbreviation_Centimeter));

			SelectButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OkButton);
			CancelButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CancelButton);

			// Indexes 0 and 1 assume the page control has at least two tab pages; with fewer, this
			// throws.
			pcParagraph.TabPages[0].Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ParagraphTab0);
			pcParagraph.TabPages[1].Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ParagraphTab1);

			lblGeneral.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.General);
			lblAlign.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Alignment) + ":";
			// Each item value is the integer code of ParagraphAlignment, so the selected value can
			// be cast back to that enum. The item order, not the enum order, sets the display
			// order.
			cbxAlign.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Left), (int)ParagraphAlignment.Left);
			cbxAlign.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Right), (int)ParagraphAlignment.Right);
			cbxAlign.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Centered), (int)ParagraphAlignment.Center);
			cbxAlign.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Justified), (int)ParagraphAlignment.Justify);
			lblOutlineLevel.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OutlineLevel) + ":";
			// Value 0 is body text, and the loop adds "Level 1" through "Level 9" with values 1 to
			// 9, so there are ten items in all.
			cbxOutlineLevel.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.BodyText), 0);
			for (int i = 1; i <= 9; i++)
				cbxOutlineLevel.Items.Add(String.Format("{0} {1}", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Level), i), i);

			lblIndentation.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Indentation);
			lblLeft.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Left) + ":";
			lblSpecial.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Special) + ":";
			lblBy.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.By) + ":";
			lblRight.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Right) + ":";

			// The three first-line indent choices carry ParagraphFirstLineIndent codes; the By
			// spin editor next to them holds the indent amount.
			cbxSpecial.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.none), (int)ParagraphFirstLineIndent.None);
			cbxSpecial.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FirstLine), (int)ParagraphFirstLineIndent.Indented);
			cbxSpecial.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Hanging), (int)ParagraphFirstLineIndent.Hanging);

			lblSpacing.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Spacing);
			lblBefore.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Before) + ":";
			lblLineSpacing.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LineSpacing) + ":";
			lblAt.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.At) + ":";
			lblAfter.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.After) + ":";
			// Six line-spacing choices carry ParagraphLineSpacing codes. The At spin editor holds
			// the amount used by the spacing rule.
			cbxLineSpacing.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Single), (int)ParagraphLineSpacing.Single);
			cbxLineSpacing.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.spacing_1_5_lines), (int)ParagraphLineSpacing.Sesquialteral);
			cbxLineSpacing.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Double), (int)ParagraphLineSpacing.Double);
			cbxLineSpacing.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Multiple), (int)ParagraphLineSpacing.Multiple);
			cbxLineSpacing.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Exactly), (int)ParagraphLineSpacing.Exactly);
			cbxLineSpacing.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.AtLeast), (int)ParagraphLineSpacing.AtLeast);
			chkNoSpace.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.NoSpace);

			lblPagination.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Pagination);
			chkKLT.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.KLT);
			chkPBB.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.PBB);

			// All six spin editors share one format, so the unit text changes for every editor
			// together. The number each one holds is not converted here.
			spnLeft.DisplayFormatString = spinEditFormat;
			spnRight.DisplayFormatString = spinEditFormat;
			spnBy.DisplayFormatString = spinEditFormat;
			spnBefore.DisplayFormatString = spinEditFormat;
			spnAfter.DisplayFormatString = spinEditFormat;
			spnAt.DisplayFormatString = spinEditFormat;
		}

		/// <summary>
		/// Gives the base class the OK and Cancel buttons, whose captions Localize has already set.
		/// </summary>
		protected override ASPxButton[] GetChildDxButtons() {
			return new ASPxButton[] { SelectButton, CancelButton };
		}
	}
}
