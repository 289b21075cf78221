// Stand-in for the outside document model library: the document with its one main piece table of
// paragraphs (each a list of text runs ending in a one-position paragraph mark), its sections
// (ranges of paragraphs with margins, page, columns, start type and header/footer flags) and its
// style collections. Formatting applies over log-position ranges, splitting runs at both ends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Office;
using DevExpress.Office.Model;

namespace DevExpress.XtraRichEdit.Model {
	public class DocumentModel {
		readonly ImageCacheBase imageCache;
		public DocumentModel() : this(true, true) { }
		protected DocumentModel(bool addDefaultsList, bool changeDefaultTableStyle) {
			Cache = new DocumentCache();
			UnitConverter = new DocumentModelUnitConverter();
			DocumentSaveOptions = new DocumentSaveOptions();
			CharacterStyles = new CharacterStyleCollection { new CharacterStyle(this, "Default Paragraph Font") };
			ParagraphStyles = new ParagraphStyleCollection { new ParagraphStyle(this, "Normal") };
			TableStyles = new TableStyleCollection { new TableStyle(this, "Normal Table") };
			TableCellStyles = new TableCellStyleCollection { new TableCellStyle(this, "Normal Cell") };
			NumberingListStyles = new NumberingListStyleCollection { new NumberingListStyle(this, "No List") };
			MainPieceTable = new PieceTable(this);
			Sections = new SectionCollection();
			SetParagraphs(new string[] { string.Empty });
			imageCache = CreateImageCache();
		}
		public virtual DocumentModel CreateNew() { return new DocumentModel(); }
		public virtual DocumentModel CreateNew(bool addDefaultLists, bool changeDefaultTableStyle) { return new DocumentModel(addDefaultLists, changeDefaultTableStyle); }
		protected virtual ImageCacheBase CreateImageCache() { return new ImageCacheBase(); }
		public ImageCacheBase ImageCache { get { return imageCache; } }
		public DocumentCache Cache { get; private set; }
		public DocumentModelUnitConverter UnitConverter { get; private set; }
		public DocumentSaveOptions DocumentSaveOptions { get; private set; }
		public PieceTable MainPieceTable { get; private set; }
		public SectionCollection Sections { get; private set; }
		public CharacterStyleCollection CharacterStyles { get; private set; }
		public ParagraphStyleCollection ParagraphStyles { get; private set; }
		public TableStyleCollection TableStyles { get; private set; }
		public TableCellStyleCollection TableCellStyles { get; private set; }
		public NumberingListStyleCollection NumberingListStyles { get; private set; }
		public int LastExecutedEditCommandId { get; set; }
		/// <summary>
		/// BeginUpdate and EndUpdate are empty in this stub, so every change takes effect at once,
		/// unlike the library's model, which holds back its change notifications until the
		/// outermost EndUpdate.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
		public SectionIndex FindSectionIndex(DocumentLogPosition position) {
			for (int i = 0; i < Sections.Count; i++)
				if (position.ToInt() <= MainPieceTable.Paragraphs[Sections[i].LastParagraphIndex].EndLogPosition.ToInt())
					return new SectionIndex(i);
			return new SectionIndex(Sections.Count - 1);
		}
		/// Replaces the content with one plain paragraph per text, all in one new section.
		public void SetParagraphs(IEnumerable<string> texts) {
			SetParagraphs(texts.Select(text => new Paragraph(MainPieceTable, text)).ToList());
		}
		public void SetParagraphs(List<Paragraph> paragraphs) {
			MainPieceTable.Paragraphs.Clear();
			MainPieceTable.Paragraphs.AddRange(paragraphs);
			Sections.Clear();
			Sections.Add(new Section(this, 0, MainPieceTable.Paragraphs.Count - 1));
		}
	}
	public class ParagraphCollection : List<Paragraph> {
		public Paragraph this[ParagraphIndex index] { get { return this[index.ToInt()]; } }
	}
	public class SectionCollection : List<Section> {
		public Section this[SectionIndex index] { get { return this[index.ToInt()]; } }
	}
	public class PieceTable {
		public PieceTable(DocumentModel documentModel) {
			DocumentModel = documentModel;
			Paragraphs = new ParagraphCollection();
		}
		public DocumentModel DocumentModel { get; private set; }
		public ParagraphCollection Paragraphs { get; private set; }
		internal int GetLogPosition(Paragraph paragraph) {
			int position = 0;
			foreach (Paragraph item in Paragraphs) {
				if (item == paragraph)
					break;
				position += item.Length;
			}
			return position;
		}
		/// The runs inside [start, start + length), split at both ends where a run crosses them.
		List<TextRunBase> SplitRuns(int start, int length) {
			int end = start + length;
			List<TextRunBase> result = new List<TextRunBase>();
			int position = 0;
			foreach (Paragraph paragraph in Paragraphs) {
				for (int i = 0; i < paragraph.Runs.Count; i++) {
					int runEnd = position + paragraph.Runs[i].Length;
					if (position < start && start < runEnd)
						paragraph.SplitRun(i, start - position);
					else if (position < end && end < runEnd)
						paragraph.SplitRun(i, end - position);
					TextRunBase run = paragraph.Runs[i];
					if (position >= start && position + run.Length <= end)
						result.Add(run);
					position += run.Length;
				}
			}
			return result;
		}
		public void ApplyCharacterFormatting(DocumentLogPosition position, int length, IRunPropertyModifier modifier) {
			List<TextRunBase> runs = SplitRuns(position.ToInt(), length);
			for (int i = 0; i < runs.Count; i++)
				modifier.ModifyTextRun(runs[i], new RunIndex(i));
		}
		public void ApplyCharacterStyle(DocumentLogPosition position, int length, int styleIndex) {
			foreach (TextRunBase run in SplitRuns(position.ToInt(), length))
				run.CharacterStyleIndex = styleIndex;
		}
		/// The paragraphs that the range touches; an empty range touches the paragraph it stands in.
		List<Paragraph> GetParagraphs(int start, int length) {
			int end = start + Math.Max(length, 1);
			List<Paragraph> result = new List<Paragraph>();
			int position = 0;
			foreach (Paragraph paragraph in Paragraphs) {
				if (position < end && start < position + paragraph.Length)
					result.Add(paragraph);
				position += paragraph.Length;
			}
			return result;
		}
		public void ApplyParagraphFormatting(DocumentLogPosition position, int length, IParagraphPropertyModifier modifier) {
			foreach (Paragraph paragraph in GetParagraphs(position.ToInt(), length))
				modifier.ModifyParagraph(paragraph, new ParagraphIndex(Paragraphs.IndexOf(paragraph)));
		}
		public void ApplyParagraphStyle(DocumentLogPosition position, int length, int styleIndex) {
			foreach (Paragraph paragraph in GetParagraphs(position.ToInt(), length))
				paragraph.ParagraphStyleIndex = styleIndex;
		}
	}
	public class TextRunBase {
		public TextRunBase(Paragraph paragraph, string text) {
			Paragraph = paragraph;
			Text = text;
			CharacterProperties = new CharacterProperties(paragraph.PieceTable.DocumentModel);
		}
		public Paragraph Paragraph { get; private set; }
		public string Text { get; internal set; }
		public int Length { get { return Text.Length; } }
		public CharacterProperties CharacterProperties { get; internal set; }
		public int CharacterStyleIndex { get; set; }
	}
	public class TextRun : TextRunBase {
		public TextRun(Paragraph paragraph, string text) : base(paragraph, text) { }
	}
	public class ParagraphRun : TextRunBase {
		public ParagraphRun(Paragraph paragraph) : base(paragraph, "\r") { }
	}
	public class Paragraph {
		public Paragraph(PieceTable pieceTable, string text) {
			PieceTable = pieceTable;
			ParagraphProperties = new ParagraphProperties(pieceTable.DocumentModel);
			Tabs = new TabProperties();
			Runs = new List<TextRunBase>();
			if (text.Length > 0)
				Runs.Add(new TextRun(this, text));
			Runs.Add(new ParagraphRun(this));
		}
		public PieceTable PieceTable { get; private set; }
		public List<TextRunBase> Runs { get; private set; }
		public ParagraphProperties ParagraphProperties { get; private set; }
		public TabProperties Tabs { get; private set; }
		public int ParagraphStyleIndex { get; set; }
		public int Length {
			get {
				int length = 0;
				foreach (TextRunBase run in Runs)
					length += run.Length;
				return length;
			}
		}
		/// The paragraph's text without its mark.
		public string Text {
			get {
				string text = string.Empty;
				for (int i = 0; i < Runs.Count - 1; i++)
					text += Runs[i].Text;
				return text;
			}
		}
		public DocumentLogPosition LogPosition { get { return new DocumentLogPosition(PieceTable.GetLogPosition(this)); } }
		/// The position of the paragraph mark.
		public DocumentLogPosition EndLogPosition { get { return new DocumentLogPosition(PieceTable.GetLogPosition(this) + Length - 1); } }
		internal void SplitRun(int index, int offset) {
			TextRunBase run = Runs[index];
			TextRun tail = new TextRun(this, run.Text.Substring(offset));
			tail.CharacterProperties = run.CharacterProperties.Clone();
			tail.CharacterStyleIndex = run.CharacterStyleIndex;
			run.Text = run.Text.Substring(0, offset);
			Runs.Insert(index + 1, tail);
		}
		ParagraphFormattingBase Info { get { return ParagraphProperties.Info; } }
		public ParagraphAlignment Alignment { get { return Info.Alignment; } set { Info.Alignment = value; } }
		public int FirstLineIndent { get { return Info.FirstLineIndent; } set { Info.FirstLineIndent = value; } }
		public ParagraphFirstLineIndent FirstLineIndentType { get { return Info.FirstLineIndentType; } set { Info.FirstLineIndentType = value; } }
		public int LeftIndent { get { return Info.LeftIndent; } set { Info.LeftIndent = value; } }
		public float LineSpacing { get { return Info.LineSpacing; } set { Info.LineSpacing = value; } }
		public ParagraphLineSpacing LineSpacingType { get { return Info.LineSpacingType; } set { Info.LineSpacingType = value; } }
		public int RightIndent { get { return Info.RightIndent; } set { Info.RightIndent = value; } }
		public int SpacingBefore { get { return Info.SpacingBefore; } set { Info.SpacingBefore = value; } }
		public int SpacingAfter { get { return Info.SpacingAfter; } set { Info.SpacingAfter = value; } }
		public bool SuppressHyphenation { get { return Info.SuppressHyphenation; } set { Info.SuppressHyphenation = value; } }
		public bool SuppressLineNumbers { get { return Info.SuppressLineNumbers; } set { Info.SuppressLineNumbers = value; } }
		public bool ContextualSpacing { get { return Info.ContextualSpacing; } set { Info.ContextualSpacing = value; } }
		public bool PageBreakBefore { get { return Info.PageBreakBefore; } set { Info.PageBreakBefore = value; } }
		public bool BeforeAutoSpacing { get { return Info.BeforeAutoSpacing; } set { Info.BeforeAutoSpacing = value; } }
		public bool AfterAutoSpacing { get { return Info.AfterAutoSpacing; } set { Info.AfterAutoSpacing = value; } }
		public bool KeepWithNext { get { return Info.KeepWithNext; } set { Info.KeepWithNext = value; } }
		public bool KeepLinesTogether { get { return Info.KeepLinesTogether; } set { Info.KeepLinesTogether = value; } }
		public bool WidowOrphanControl { get { return Info.WidowOrphanControl; } set { Info.WidowOrphanControl = value; } }
		public int OutlineLevel { get { return Info.OutlineLevel; } set { Info.OutlineLevel = value; } }
		public Color BackColor { get { return Info.BackColor; } set { Info.BackColor = value; } }
		public BorderInfo LeftBorder { get { return Info.LeftBorder; } set { Info.LeftBorder = value; } }
		public BorderInfo RightBorder { get { return Info.RightBorder; } set { Info.RightBorder = value; } }
		public BorderInfo TopBorder { get { return Info.TopBorder; } set { Info.TopBorder = value; } }
		public BorderInfo BottomBorder { get { return Info.BottomBorder; } set { Info.BottomBorder = value; } }
	}
	/// Base of a section's property groups; changes take effect at once, so the brackets do nothing.
	public abstract class SectionPropertiesBase {
		public void BeginUpdate() { }
		public void EndUpdate() { }
	}
	public class SectionMargins : SectionPropertiesBase {
		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
		public int HeaderOffset { get; set; }
		public int FooterOffset { get; set; }
	}
	public class SectionPage : SectionPropertiesBase {
		public int Width { get; set; }
		public int Height { get; set; }
		public bool Landscape { get; set; }
		public PaperKind PaperKind { get; set; }
	}
	public class ColumnInfo {
		public int Width { get; set; }
		public int Space { get; set; }
	}
	public class SectionColumns : SectionPropertiesBase {
		public int ColumnCount { get; set; }
		public int Space { get; set; }
		public bool EqualWidthColumns { get; set; }
		public List<ColumnInfo> Columns { get; } = new List<ColumnInfo>();
	}
	public class SectionGeneralSettings : SectionPropertiesBase {
		public SectionStartType StartType { get; set; }
		public bool DifferentFirstPage { get; set; }
		public bool OddAndEvenPagesHeaderFooter { get; set; }
	}
	/// A new section: Letter paper, one-inch margins, one column (model units: 1/300 inch).
	public class Section {
		public Section(DocumentModel documentModel, int firstParagraphIndex, int lastParagraphIndex) {
			DocumentModel = documentModel;
			FirstParagraphIndex = new ParagraphIndex(firstParagraphIndex);
			LastParagraphIndex = new ParagraphIndex(lastParagraphIndex);
			Margins = new SectionMargins { Left = 300, Right = 300, Top = 300, Bottom = 300, HeaderOffset = 150, FooterOffset = 150 };
			Page = new SectionPage { Width = 2550, Height = 3300, PaperKind = PaperKind.Letter };
			Columns = new SectionColumns { ColumnCount = 1, Space = 150, EqualWidthColumns = true };
			GeneralSettings = new SectionGeneralSettings { StartType = SectionStartType.NextPage };
		}
		public DocumentModel DocumentModel { get; private set; }
		public ParagraphIndex FirstParagraphIndex { get; set; }
		public ParagraphIndex LastParagraphIndex { get; set; }
		public SectionMargins Margins { get; private set; }
		public SectionPage Page { get; private set; }
		public SectionColumns Columns { get; private set; }
		public SectionGeneralSettings GeneralSettings { get; private set; }
	}
	public class TabInfo {
		public TabAlignmentType Alignment { get; set; }
		public TabLeaderType Leader { get; set; }
		public int Position { get; set; }
		public bool Deleted { get; set; }
		public bool IsDefault { get; set; }
	}
	public class TabProperties {
		public List<TabInfo> Info { get; } = new List<TabInfo>();
		public TabInfo this[int index] { get { return Info[index]; } }
	}
	public abstract class StyleBase {
		protected StyleBase(DocumentModel documentModel, string styleName) {
			DocumentModel = documentModel;
			StyleName = styleName;
			CharacterProperties = new CharacterProperties(documentModel);
			ParagraphProperties = new ParagraphProperties(documentModel);
			Tabs = new TabProperties();
		}
		public DocumentModel DocumentModel { get; private set; }
		public string StyleName { get; set; }
		public CharacterProperties CharacterProperties { get; private set; }
		public ParagraphProperties ParagraphProperties { get; private set; }
		public TabProperties Tabs { get; private set; }
	}
	public class CharacterStyle : StyleBase {
		public CharacterStyle(DocumentModel documentModel, string styleName) : base(documentModel, styleName) { }
	}
	public class ParagraphStyle : StyleBase {
		public ParagraphStyle(DocumentModel documentModel, string styleName) : base(documentModel, styleName) { }
	}
	public class TableCellStyle : StyleBase {
		public TableCellStyle(DocumentModel documentModel, string styleName) : base(documentModel, styleName) {
			TableCellProperties = new TableCellProperties(documentModel);
		}
		public TableCellProperties TableCellProperties { get; private set; }
	}
	public class TableStyle : TableCellStyle {
		public TableStyle(DocumentModel documentModel, string styleName) : base(documentModel, styleName) {
			TableProperties = new TableProperties(documentModel);
			TableRowProperties = new TableRowProperties(documentModel);
		}
		public TableProperties TableProperties { get; private set; }
		public TableRowProperties TableRowProperties { get; private set; }
	}
	public class NumberingListStyle : StyleBase {
		public NumberingListStyle(DocumentModel documentModel, string styleName) : base(documentModel, styleName) { }
		public NumberingListIndex NumberingListIndex { get; set; }
	}
	public class StyleCollectionBase<T> : List<T> where T : StyleBase {
		public T DefaultItem { get { return this[0]; } }
		public int GetStyleIndexByName(string styleName) { return FindIndex(style => style.StyleName == styleName); }
	}
	public class CharacterStyleCollection : StyleCollectionBase<CharacterStyle> { }
	public class ParagraphStyleCollection : StyleCollectionBase<ParagraphStyle> { }
	public class TableStyleCollection : StyleCollectionBase<TableStyle> { }
	public class TableCellStyleCollection : StyleCollectionBase<TableCellStyle> { }
	public class NumberingListStyleCollection : StyleCollectionBase<NumberingListStyle> { }
}
