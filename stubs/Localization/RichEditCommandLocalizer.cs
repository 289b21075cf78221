/*
 * Stand-in for an outside library's texts of rich edit commands: a caption (_Text) and a one-line
 * description (_ShortDescription) for each command the ribbon items show, in plain English.
 */
using DevExpress.Utils.Localization;

namespace DevExpress.XtraRichEdit.Localization {
	public enum XtraRichEditStringId {
		NewCommand_Text,
		NewCommand_ShortDescription,
		OpenCommand_Text,
		OpenCommand_ShortDescription,
		SaveCommand_Text,
		SaveCommand_ShortDescription,
		SaveAsCommand_Text,
		SaveAsCommand_ShortDescription,
		PrintCommand_Text,
		PrintCommand_ShortDescription,
		FontSuperscriptCommand_Text,
		FontSuperscriptCommand_ShortDescription,
		FontSubscriptCommand_Text,
		FontSubscriptCommand_ShortDescription,
		FontColorCommand_Text,
		FontColorCommand_ShortDescription,
		FontBackColorCommand_Text,
		FontBackColorCommand_ShortDescription,
		ClearFormattingCommand_Text,
		ClearFormattingCommand_ShortDescription,
		DecreaseIndentCommand_Text,
		DecreaseIndentCommand_ShortDescription,
		IncreaseIndentCommand_Text,
		IncreaseIndentCommand_ShortDescription,
		AlignLeftCommand_Text,
		AlignLeftCommand_ShortDescription,
		AlignCenterCommand_Text,
		AlignCenterCommand_ShortDescription,
		AlignRightCommand_Text,
		AlignRightCommand_ShortDescription,
		AlignJustifyCommand_Text,
		AlignJustifyCommand_ShortDescription,
		LineSpacingCommand_Text,
		LineSpacingCommand_ShortDescription,
		SetSingleParagraphSpacingCommand_Text,
		SetSingleParagraphSpacingCommand_ShortDescription,
		SetSesquialteralParagraphSpacingCommand_Text,
		SetSesquialteralParagraphSpacingCommand_ShortDescription,
		SetDoubleParagraphSpacingCommand_Text,
		SetDoubleParagraphSpacingCommand_ShortDescription,
		AddSpacingBeforeParagraphCommand_Text,
		AddSpacingBeforeParagraphCommand_ShortDescription,
		AddSpacingAfterParagraphCommand_Text,
		AddSpacingAfterParagraphCommand_ShortDescription,
		RemoveSpacingBeforeParagraphCommand_Text,
		RemoveSpacingBeforeParagraphCommand_ShortDescription,
		RemoveSpacingAfterParagraphCommand_Text,
		RemoveSpacingAfterParagraphCommand_ShortDescription,
		ParagraphBackColorCommand_Text,
		ParagraphBackColorCommand_ShortDescription,
		ChangeStyleCommand_Text,
		ChangeStyleCommand_ShortDescription
	}

	public class XtraRichEditLocalizer : XtraLocalizer<XtraRichEditStringId> {
		static readonly XtraRichEditLocalizer defaultLocalizer = new XtraRichEditLocalizer();

		public static string GetString(XtraRichEditStringId id) {
			return (Active ?? defaultLocalizer).GetLocalizedString(id);
		}
		/// <summary>
		/// This stub returns another instance of this same class, so the ResX localizer serves the
		/// built-in English table. The library's localizer instead returns a separate
		/// resource-backed localizer class.
		/// </summary>
		public override XtraLocalizer<XtraRichEditStringId> CreateResXLocalizer() {
			return new XtraRichEditLocalizer();
		}
		protected override void PopulateStringTable() {
			AddString(XtraRichEditStringId.NewCommand_Text, "New");
			AddString(XtraRichEditStringId.NewCommand_ShortDescription, "Start a new, empty document.");
			AddString(XtraRichEditStringId.OpenCommand_Text, "Open");
			AddString(XtraRichEditStringId.OpenCommand_ShortDescription, "Open a document from the work folder.");
			AddString(XtraRichEditStringId.SaveCommand_Text, "Save");
			AddString(XtraRichEditStringId.SaveCommand_ShortDescription, "Save the document to its file.");
			AddString(XtraRichEditStringId.SaveAsCommand_Text, "Save As");
			AddString(XtraRichEditStringId.SaveAsCommand_ShortDescription, "Save the document under another name, in another folder or format, or download a copy.");
			AddString(XtraRichEditStringId.PrintCommand_Text, "Print");
			AddString(XtraRichEditStringId.PrintCommand_ShortDescription, "Print the document.");
			AddString(XtraRichEditStringId.FontSuperscriptCommand_Text, "Superscript");
			AddString(XtraRichEditStringId.FontSuperscriptCommand_ShortDescription, "Raise the selected text above the line and make it smaller.");
			AddString(XtraRichEditStringId.FontSubscriptCommand_Text, "Subscript");
			AddString(XtraRichEditStringId.FontSubscriptCommand_ShortDescription, "Lower the selected text below the line and make it smaller.");
			AddString(XtraRichEditStringId.FontColorCommand_Text, "Font Color");
			AddString(XtraRichEditStringId.FontColorCommand_ShortDescription, "Change the color of the selected text.");
			AddString(XtraRichEditStringId.FontBackColorCommand_Text, "Highlight Color");
			AddString(XtraRichEditStringId.FontBackColorCommand_ShortDescription, "Mark the selected text with a background color.");
			AddString(XtraRichEditStringId.ClearFormattingCommand_Text, "Clear Formatting");
			AddString(XtraRichEditStringId.ClearFormattingCommand_ShortDescription, "Remove all character formatting from the selected text.");
			AddString(XtraRichEditStringId.DecreaseIndentCommand_Text, "Decrease Indent");
			AddString(XtraRichEditStringId.DecreaseIndentCommand_ShortDescription, "Move the paragraph closer to the left margin.");
			AddString(XtraRichEditStringId.IncreaseIndentCommand_Text, "Increase Indent");
			AddString(XtraRichEditStringId.IncreaseIndentCommand_ShortDescription, "Move the paragraph farther from the left margin.");
			AddString(XtraRichEditStringId.AlignLeftCommand_Text, "Align Left");
			AddString(XtraRichEditStringId.AlignLeftCommand_ShortDescription, "Line the paragraph up with the left margin.");
			AddString(XtraRichEditStringId.AlignCenterCommand_Text, "Center");
			AddString(XtraRichEditStringId.AlignCenterCommand_ShortDescription, "Center the paragraph between the margins.");
			AddString(XtraRichEditStringId.AlignRightCommand_Text, "Align Right");
			AddString(XtraRichEditStringId.AlignRightCommand_ShortDescription, "Line the paragraph up with the right margin.");
			AddString(XtraRichEditStringId.AlignJustifyCommand_Text, "Justify");
			AddString(XtraRichEditStringId.AlignJustifyCommand_ShortDescription, "Spread the paragraph's lines evenly between both margins.");
			AddString(XtraRichEditStringId.LineSpacingCommand_Text, "Line Spacing");
			AddString(XtraRichEditStringId.LineSpacingCommand_ShortDescription, "Choose the space between lines and around paragraphs.");
			AddString(XtraRichEditStringId.SetSingleParagraphSpacingCommand_Text, "1.0");
			AddString(XtraRichEditStringId.SetSingleParagraphSpacingCommand_ShortDescription, "Use single line spacing in the paragraph.");
			AddString(XtraRichEditStringId.SetSesquialteralParagraphSpacingCommand_Text, "1.5");
			AddString(XtraRichEditStringId.SetSesquialteralParagraphSpacingCommand_ShortDescription, "Use one and a half line spacing in the paragraph.");
			AddString(XtraRichEditStringId.SetDoubleParagraphSpacingCommand_Text, "2.0");
			AddString(XtraRichEditStringId.SetDoubleParagraphSpacingCommand_ShortDescription, "Use double line spacing in the paragraph.");
			AddString(XtraRichEditStringId.AddSpacingBeforeParagraphCommand_Text, "Add Space Before Paragraph");
			AddString(XtraRichEditStringId.AddSpacingBeforeParagraphCommand_ShortDescription, "Add space above the paragraph.");
			AddString(XtraRichEditStringId.AddSpacingAfterParagraphCommand_Text, "Add Space After Paragraph");
			AddString(XtraRichEditStringId.AddSpacingAfterParagraphCommand_ShortDescription, "Add space below the paragraph.");
			AddString(XtraRichEditStringId.RemoveSpacingBeforeParagraphCommand_Text, "Remove Space Before Paragraph");
			AddString(XtraRichEditStringId.RemoveSpacingBeforeParagraphCommand_ShortDescription, "Remove the space above the paragraph.");
			AddString(XtraRichEditStringId.RemoveSpacingAfterParagraphCommand_Text, "Remove Space After Paragraph");
			AddString(XtraRichEditStringId.RemoveSpacingAfterParagraphCommand_ShortDescription, "Remove the space below the paragraph.");
			AddString(XtraRichEditStringId.ParagraphBackColorCommand_Text, "Shading");
			AddString(XtraRichEditStringId.ParagraphBackColorCommand_ShortDescription, "Color the background behind the paragraph.");
			AddString(XtraRichEditStringId.ChangeStyleCommand_Text, "Style");
			AddString(XtraRichEditStringId.ChangeStyleCommand_ShortDescription, "Apply a paragraph or character style to the selection.");
		}
	}
}
