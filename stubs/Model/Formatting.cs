// Stand-in for the outside document model library: character and paragraph formatting values
// with their use-value masks, the property objects runs, paragraphs and styles hold (each reports
// its Index in the document's formatting cache, where equal values share an index), and the run,
// paragraph and section property modifiers the piece table applies.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraRichEdit.Model {
	public class CharacterFormattingOptions {
		[Flags]
		public enum Mask {
			UseNone = 0, UseFontName = 1, UseFontSize = 2, UseFontBold = 4, UseFontItalic = 8, UseFontStrikeoutType = 0x10,
			UseFontUnderlineType = 0x20, UseAllCaps = 0x40, UseStrikeoutWordsOnly = 0x80, UseUnderlineWordsOnly = 0x100,
			UseForeColor = 0x200, UseBackColor = 0x400, UseUnderlineColor = 0x800, UseStrikeoutColor = 0x1000,
			UseScript = 0x2000, UseHidden = 0x4000, UseNoProof = 0x8000, UseAll = 0xFFFF
		}
	}
	public class ParagraphFormattingOptions {
		[Flags]
		public enum Mask {
			UseNone = 0, UseAlignment = 1, UseFirstLineIndent = 2, UseFirstLineIndentType = 4, UseLeftIndent = 8, UseLineSpacing = 0x10,
			UseLineSpacingType = 0x20, UseRightIndent = 0x40, UseSpacingBefore = 0x80, UseSpacingAfter = 0x100,
			UseSuppressHyphenation = 0x200, UseSuppressLineNumbers = 0x400, UseContextualSpacing = 0x800, UsePageBreakBefore = 0x1000,
			UseBeforeAutospacing = 0x2000, UseAfterAutospacing = 0x4000, UseKeepWithNext = 0x8000, UseKeepLinesTogether = 0x10000,
			UseWidowOrphanControl = 0x20000, UseOutlineLevel = 0x40000, UseBackColor = 0x80000, UseLeftBorder = 0x100000,
			UseRightBorder = 0x200000, UseTopBorder = 0x400000, UseBottomBorder = 0x800000, UseAll = 0xFFFFFF
		}
	}
	public class CharacterFormattingInfo : ModelValue {
		public CharacterFormattingInfo() {
			FontName = "Times New Roman";
			DoubleFontSize = 24;
			ForeColor = Color.Empty;
			BackColor = Color.Empty;
			UnderlineColor = Color.Empty;
			StrikeoutColor = Color.Empty;
		}
		public string FontName { get; set; }
		public int DoubleFontSize { get; set; }
		public bool FontBold { get; set; }
		public bool FontItalic { get; set; }
		public StrikeoutType FontStrikeoutType { get; set; }
		public UnderlineType FontUnderlineType { get; set; }
		public bool AllCaps { get; set; }
		public bool UnderlineWordsOnly { get; set; }
		public bool StrikeoutWordsOnly { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color UnderlineColor { get; set; }
		public Color StrikeoutColor { get; set; }
		public CharacterFormattingScript Script { get; set; }
		public bool Hidden { get; set; }
		public bool NoProof { get; set; }
	}
	public class CharacterFormattingBase : CharacterFormattingInfo {
		public CharacterFormattingOptions.Mask UseValue { get; set; }
	}
	public class BorderInfo : BorderBase { }
	public class ParagraphFormattingInfo : ModelValue {
		public ParagraphFormattingInfo() {
			LineSpacing = 1;
			WidowOrphanControl = true;
			BackColor = Color.Empty;
			LeftBorder = new BorderInfo();
			RightBorder = new BorderInfo();
			TopBorder = new BorderInfo();
			BottomBorder = new BorderInfo();
		}
		public ParagraphAlignment Alignment { get; set; }
		public int FirstLineIndent { get; set; }
		public ParagraphFirstLineIndent FirstLineIndentType { get; set; }
		public int LeftIndent { get; set; }
		public float LineSpacing { get; set; }
		public ParagraphLineSpacing LineSpacingType { get; set; }
		public int RightIndent { get; set; }
		public int SpacingBefore { get; set; }
		public int SpacingAfter { get; set; }
		public bool SuppressHyphenation { get; set; }
		public bool SuppressLineNumbers { get; set; }
		public bool ContextualSpacing { get; set; }
		public bool PageBreakBefore { get; set; }
		public bool BeforeAutoSpacing { get; set; }
		public bool AfterAutoSpacing { get; set; }
		public bool KeepWithNext { get; set; }
		public bool KeepLinesTogether { get; set; }
		public bool WidowOrphanControl { get; set; }
		public int OutlineLevel { get; set; }
		public Color BackColor { get; set; }
		public BorderInfo LeftBorder { get; set; }
		public BorderInfo RightBorder { get; set; }
		public BorderInfo TopBorder { get; set; }
		public BorderInfo BottomBorder { get; set; }
	}
	public class ParagraphFormattingBase : ParagraphFormattingInfo {
		public ParagraphFormattingOptions.Mask UseValue { get; set; }
	}
	/// A list of distinct values; equal values share one index.
	public class FormattingCache<T> where T : ModelValue {
		readonly List<T> items = new List<T>();
		public T this[int index] { get { return items[index]; } }
		public int Count { get { return items.Count; } }
		public int GetItemIndex(T item) {
			int index = items.IndexOf(item);
			if (index >= 0)
				return index;
			items.Add(item.Clone<T>());
			return items.Count - 1;
		}
	}
	public class DocumentCache {
		public FormattingCache<CharacterFormattingBase> CharacterFormattingCache { get; } = new FormattingCache<CharacterFormattingBase>();
		public FormattingCache<ParagraphFormattingBase> ParagraphFormattingCache { get; } = new FormattingCache<ParagraphFormattingBase>();
		public FormattingCache<TableProperties> TablePropertiesCache { get; } = new FormattingCache<TableProperties>();
		public FormattingCache<TableRowProperties> TableRowPropertiesCache { get; } = new FormattingCache<TableRowProperties>();
		public FormattingCache<TableCellProperties> TableCellPropertiesCache { get; } = new FormattingCache<TableCellProperties>();
	}
	public class CharacterProperties {
		readonly DocumentModel documentModel;
		public CharacterProperties(DocumentModel documentModel) {
			this.documentModel = documentModel;
			Info = new CharacterFormattingBase();
		}
		public CharacterFormattingBase Info { get; private set; }
		public int Index { get { return documentModel.Cache.CharacterFormattingCache.GetItemIndex(Info); } }
		public CharacterProperties Clone() {
			CharacterProperties result = new CharacterProperties(documentModel);
			result.Info = Info.Clone<CharacterFormattingBase>();
			return result;
		}
	}
	public class ParagraphProperties {
		readonly DocumentModel documentModel;
		public ParagraphProperties(DocumentModel documentModel) {
			this.documentModel = documentModel;
			Info = new ParagraphFormattingBase();
		}
		public ParagraphFormattingBase Info { get; private set; }
		public int Index { get { return documentModel.Cache.ParagraphFormattingCache.GetItemIndex(Info); } }
		public void CopyFrom(ParagraphFormattingBase source) { Info = source.Clone<ParagraphFormattingBase>(); }
	}
	public interface IRunPropertyModifier {
		void ModifyTextRun(TextRunBase run, RunIndex runIndex);
	}
	public abstract class RunPropertyModifier<T> : IRunPropertyModifier {
		readonly Action<CharacterFormattingBase, T> setter;
		protected RunPropertyModifier(T newValue) : this(newValue, null) { }
		protected RunPropertyModifier(T newValue, Action<CharacterFormattingBase, T> setter) {
			NewValue = newValue;
			this.setter = setter;
		}
		public T NewValue { get; private set; }
		public virtual void ModifyTextRun(TextRunBase run, RunIndex runIndex) { setter(run.CharacterProperties.Info, NewValue); }
	}
	public class RunFontNamePropertyModifier : RunPropertyModifier<string> { public RunFontNamePropertyModifier(string value) : base(value, (info, v) => info.FontName = v) { } }
	public class RunDoubleFontSizePropertyModifier : RunPropertyModifier<int> { public RunDoubleFontSizePropertyModifier(int value) : base(value, (info, v) => info.DoubleFontSize = v) { } }
	public class RunFontBoldModifier : RunPropertyModifier<bool> { public RunFontBoldModifier(bool value) : base(value, (info, v) => info.FontBold = v) { } }
	public class RunFontItalicModifier : RunPropertyModifier<bool> { public RunFontItalicModifier(bool value) : base(value, (info, v) => info.FontItalic = v) { } }
	public class RunAllCapsModifier : RunPropertyModifier<bool> { public RunAllCapsModifier(bool value) : base(value, (info, v) => info.AllCaps = v) { } }
	public class RunStrikeoutWordsOnlyModifier : RunPropertyModifier<bool> { public RunStrikeoutWordsOnlyModifier(bool value) : base(value, (info, v) => info.StrikeoutWordsOnly = v) { } }
	public class RunUnderlineWordsOnlyModifier : RunPropertyModifier<bool> { public RunUnderlineWordsOnlyModifier(bool value) : base(value, (info, v) => info.UnderlineWordsOnly = v) { } }
	public class RunFontStrikeoutTypeModifier : RunPropertyModifier<StrikeoutType> { public RunFontStrikeoutTypeModifier(StrikeoutType value) : base(value, (info, v) => info.FontStrikeoutType = v) { } }
	public class RunFontUnderlineTypeModifier : RunPropertyModifier<UnderlineType> { public RunFontUnderlineTypeModifier(UnderlineType value) : base(value, (info, v) => info.FontUnderlineType = v) { } }
	public class RunForeColorModifier : RunPropertyModifier<Color> { public RunForeColorModifier(Color value) : base(value, (info, v) => info.ForeColor = v) { } }
	public class RunBackColorModifier : RunPropertyModifier<Color> { public RunBackColorModifier(Color value) : base(value, (info, v) => info.BackColor = v) { } }
	public class RunUnderlineColorModifier : RunPropertyModifier<Color> { public RunUnderlineColorModifier(Color value) : base(value, (info, v) => info.UnderlineColor = v) { } }
	public class RunStrikeoutColorModifier : RunPropertyModifier<Color> { public RunStrikeoutColorModifier(Color value) : base(value, (info, v) => info.StrikeoutColor = v) { } }
	public class RunScriptModifier : RunPropertyModifier<CharacterFormattingScript> { public RunScriptModifier(CharacterFormattingScript value) : base(value, (info, v) => info.Script = v) { } }
	public class RunHiddenModifier : RunPropertyModifier<bool> { public RunHiddenModifier(bool value) : base(value, (info, v) => info.Hidden = v) { } }
	public class RunNoProofModifier : RunPropertyModifier<bool> { public RunNoProofModifier(bool value) : base(value, (info, v) => info.NoProof = v) { } }
	public interface IParagraphPropertyModifier {
		void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex);
	}
	public abstract class ParagraphPropertyModifier<T> : IParagraphPropertyModifier {
		protected ParagraphPropertyModifier(T newValue) { NewValue = newValue; }
		public T NewValue { get; private set; }
		public abstract T GetParagraphPropertyValue(Paragraph paragraph);
		public abstract void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex);
	}
	public abstract class SectionPropertyModifier<T> {
		protected SectionPropertyModifier(T newValue) { NewValue = newValue; }
		public T NewValue { get; private set; }
		public abstract void ModifySection(Section section, SectionIndex sectionIndex);
	}
	/// Turning the page swaps its width and height.
	public class SectionPageOrientationLandscapeModifier : SectionPropertyModifier<bool> {
		public SectionPageOrientationLandscapeModifier(bool landscape) : base(landscape) { }
		public override void ModifySection(Section section, SectionIndex sectionIndex) {
			SectionPage page = section.Page;
			if (page.Landscape == NewValue)
				return;
			int width = page.Width;
			page.Width = page.Height;
			page.Height = width;
			page.Landscape = NewValue;
		}
	}
}
