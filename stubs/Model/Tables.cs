// Stand-in for the outside document model library: the table, table row and table cell property
// values that table styles carry, with their widths, margins, borders and floating position.
using System.Drawing;

namespace DevExpress.XtraRichEdit.Model {
	public class WidthUnit : ModelValue {
		public WidthUnitType Type { get; set; }
		public int Value { get; set; }
	}
	public class PreferredWidth : WidthUnit { }
	public class CellSpacing : WidthUnit { }
	public class TableIndent : WidthUnit { }
	public class MarginUnitBase : WidthUnit { }
	public class HeightUnit : ModelValue {
		public HeightUnitType Type { get; set; }
		public int Value { get; set; }
	}
	public class CellMargins : ModelValue {
		public MarginUnitBase Top { get; private set; } = new MarginUnitBase();
		public MarginUnitBase Left { get; private set; } = new MarginUnitBase();
		public MarginUnitBase Right { get; private set; } = new MarginUnitBase();
		public MarginUnitBase Bottom { get; private set; } = new MarginUnitBase();
	}
	public class BorderBase : ModelValue {
		public BorderLineStyle Style { get; set; }
		public Color Color { get; set; }
		public int Width { get; set; }
		public int Offset { get; set; }
		public bool Frame { get; set; }
		public bool Shadow { get; set; }
	}
	public class TableBorders : ModelValue {
		public BorderBase TopBorder { get; private set; } = new BorderBase();
		public BorderBase LeftBorder { get; private set; } = new BorderBase();
		public BorderBase RightBorder { get; private set; } = new BorderBase();
		public BorderBase BottomBorder { get; private set; } = new BorderBase();
		public BorderBase InsideHorizontalBorder { get; private set; } = new BorderBase();
		public BorderBase InsideVerticalBorder { get; private set; } = new BorderBase();
	}
	public class TableCellBorders : TableBorders {
		public BorderBase TopLeftDiagonalBorder { get; private set; } = new BorderBase();
		public BorderBase TopRightDiagonalBorder { get; private set; } = new BorderBase();
	}
	public class TableFloatingPosition : ModelValue {
		public int BottomFromText { get; set; }
		public int LeftFromText { get; set; }
		public int TopFromText { get; set; }
		public int RightFromText { get; set; }
		public int TableHorizontalPosition { get; set; }
		public int TableVerticalPosition { get; set; }
		public HorizontalAlignMode HorizontalAlign { get; set; }
		public VerticalAlignMode VerticalAlign { get; set; }
		public HorizontalAnchorTypes HorizontalAnchor { get; set; }
		public VerticalAnchorTypes VerticalAnchor { get; set; }
		public TextWrapping TextWrapping { get; set; }
	}
	public class TableCellPropertiesOptions {
		[System.Flags]
		public enum Mask { UseNone = 0, UsePreferredWidth = 1, UseCellMargins = 2, UseBorders = 4, UseBackgroundColor = 8, UseAll = 0xFF }
	}
	public class TablePropertiesOptions {
		[System.Flags]
		public enum Mask { UseNone = 0, UsePreferredWidth = 1, UseCellMargins = 2, UseBorders = 4, UseCellSpacing = 8, UseTableIndent = 0x10, UseFloatingPosition = 0x20, UseBackgroundColor = 0x40, UseTableAlignment = 0x80, UseAll = 0xFF }
	}
	public class TableRowPropertiesOptions {
		[System.Flags]
		public enum Mask { UseNone = 0, UseHeight = 1, UseWidthBefore = 2, UseWidthAfter = 4, UseCellSpacing = 8, UseHeader = 0x10, UseCantSplit = 0x20, UseTableRowAlignment = 0x40, UseAll = 0xFF }
	}
	/// A table property value that reports its index in the document's cache.
	public abstract class TablePropertiesValueBase<T> : ModelValue where T : ModelValue {
		readonly DocumentModel documentModel;
		protected TablePropertiesValueBase(DocumentModel documentModel) { this.documentModel = documentModel; }
		protected abstract FormattingCache<T> GetCache(DocumentCache cache);
		public int Index { get { return GetCache(documentModel.Cache).GetItemIndex((T)(object)this); } }
	}
	public class TableCellProperties : TablePropertiesValueBase<TableCellProperties> {
		public TableCellProperties(DocumentModel documentModel) : base(documentModel) { BackgroundColor = Color.Empty; }
		protected override FormattingCache<TableCellProperties> GetCache(DocumentCache cache) { return cache.TableCellPropertiesCache; }
		public PreferredWidth PreferredWidth { get; private set; } = new PreferredWidth();
		public CellMargins CellMargins { get; private set; } = new CellMargins();
		public TableCellBorders Borders { get; private set; } = new TableCellBorders();
		public bool HideCellMark { get; set; }
		public bool NoWrap { get; set; }
		public bool FitText { get; set; }
		public Color BackgroundColor { get; set; }
		public TextDirection TextDirection { get; set; }
		public VerticalAlignment VerticalAlignment { get; set; }
		public int ColumnSpan { get; set; }
		public MergingState VerticalMerging { get; set; }
		public ConditionalTableStyleFormattingTypes CellConditionalFormatting { get; set; }
		public TableCellPropertiesOptions.Mask UseValue { get; set; }
	}
	public class TableProperties : TablePropertiesValueBase<TableProperties> {
		public TableProperties(DocumentModel documentModel) : base(documentModel) { BackgroundColor = Color.Empty; }
		protected override FormattingCache<TableProperties> GetCache(DocumentCache cache) { return cache.TablePropertiesCache; }
		public PreferredWidth PreferredWidth { get; private set; } = new PreferredWidth();
		public CellMargins CellMargins { get; private set; } = new CellMargins();
		public TableBorders Borders { get; private set; } = new TableBorders();
		public CellSpacing CellSpacing { get; private set; } = new CellSpacing();
		public TableIndent TableIndent { get; private set; } = new TableIndent();
		public TableFloatingPosition FloatingPosition { get; private set; } = new TableFloatingPosition();
		public Color BackgroundColor { get; set; }
		public TableRowAlignment TableAlignment { get; set; }
		public TablePropertiesOptions.Mask UseValue { get; set; }
	}
	public class TableRowProperties : TablePropertiesValueBase<TableRowProperties> {
		public TableRowProperties(DocumentModel documentModel) : base(documentModel) { }
		protected override FormattingCache<TableRowProperties> GetCache(DocumentCache cache) { return cache.TableRowPropertiesCache; }
		public HeightUnit Height { get; private set; } = new HeightUnit();
		public WidthUnit WidthBefore { get; private set; } = new WidthUnit();
		public WidthUnit WidthAfter { get; private set; } = new WidthUnit();
		public CellSpacing CellSpacing { get; private set; } = new CellSpacing();
		public bool Header { get; set; }
		public bool CantSplit { get; set; }
		public TableRowAlignment TableRowAlignment { get; set; }
		public TableRowPropertiesOptions.Mask UseValue { get; set; }
	}
	public class LangInfo {
		public LangInfo(System.Globalization.CultureInfo latin, System.Globalization.CultureInfo bidi, System.Globalization.CultureInfo eastAsia) {
			Latin = latin;
			Bidi = bidi;
			EastAsia = eastAsia;
		}
		public System.Globalization.CultureInfo Latin { get; private set; }
		public System.Globalization.CultureInfo Bidi { get; private set; }
		public System.Globalization.CultureInfo EastAsia { get; private set; }
	}
}
