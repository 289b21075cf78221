/*
 * What the change-property commands hand their values to: a modifier changes one property over a
 * log-position range, and each command's table maps the client's property numbers to a factory of
 * such modifiers. The character and paragraph numbers are the keys their formatting exporters
 * write; the section numbers are the keys of WebSectionPropertiesExporter.
 */
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public interface IModelModifier {
		void Modify(int start, int length, object newValue, bool newUse);
	}
	public delegate IModelModifier JSONModelModifier(PieceTable pieceTable);
	public enum JSONCharacterFormattingProperty {
		FontName = 0,
		FontSize = 1,
		FontBold = 2,
		FontItalic = 3,
		FontStrikeoutType = 4,
		FontUnderlineType = 5,
		AllCaps = 6,
		StrikeoutWordsOnly = 7,
		UnderlineWordsOnly = 8,
		ForeColor = 9,
		BackColor = 10,
		UnderlineColor = 11,
		StrikeoutColor = 12,
		Superscript = 13,
		Hidden = 14,
		NoProof = 16
	}
	public enum JSONParagraphFormattingProperty {
		Alignment = 0,
		FirstLineIndent = 1,
		FirstLineIndentType = 2,
		LeftIndent = 3,
		LineSpacing = 4,
		LineSpacingType = 5,
		RightIndent = 6,
		SpacingBefore = 7,
		SpacingAfter = 8,
		SuppressHyphenation = 9,
		SuppressLineNumbers = 10,
		ContextualSpacing = 11,
		PageBreakBefore = 12,
		BeforeAutoSpacing = 13,
		AfterAutoSpacing = 14,
		KeepWithNext = 15,
		KeepLinesTogether = 16,
		WidowOrphanControl = 17,
		OutlineLevel = 18,
		BackColor = 19,
		LeftBorder = 20,
		RightBorder = 21,
		TopBorder = 22,
		BottomBorder = 23
	}
	public enum JSONSectionProperty {
		MarginLeft = 0,
		MarginTop = 1,
		MarginRight = 2,
		MarginBottom = 3,
		PageWidth = 4,
		PageHeight = 5,
		Landscape = 6,
		ColumnCount = 7,
		Space = 8,
		EqualWidthColumns = 9,
		ColumnsInfo = 10,
		StartType = 11,
		PaperKind = 12,
		DifferentFirstPage = 13,
		DifferentOddAndEvenPages = 14
	}
}
