/*
 * The commands the ribbon's items ask the browser client to run; each item renders its command's
 * name, which the client maps to its own action.
 */
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public enum RichEditClientCommand {
		None,
		FileNew,
		FileOpen,
		FileSave,
		FileSaveAs,
		FilePrint,
		ToggleFontSuperscript,
		ToggleFontSubscript,
		ChangeFontForeColor,
		ChangeFontBackColor,
		ClearFormatting,
		DecreaseIndent,
		IncreaseIndent,
		ToggleParagraphAlignmentLeft,
		ToggleParagraphAlignmentCenter,
		ToggleParagraphAlignmentRight,
		ToggleParagraphAlignmentJustify,
		SetSingleParagraphSpacing,
		SetSesquialteralParagraphSpacing,
		SetDoubleParagraphSpacing,
		AddSpacingBeforeParagraph,
		AddSpacingAfterParagraph,
		RemoveSpacingBeforeParagraph,
		RemoveSpacingAfterParagraph,
		ChangeParagraphBackColor,
		ChangeStyle
	}
}
