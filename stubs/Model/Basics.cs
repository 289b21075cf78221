// Stand-in for the outside document model library: positions and indices, the value-object base
// the formatting classes share (equality by their public properties, shallow clone), the unit
// converter between twips and the model's unit (documents, 1/300 inch) and the model's enums.
using System;
using System.Reflection;

namespace DevExpress.Utils {
	public interface IConvertToInt<T> {
		int ToInt();
	}
}
namespace DevExpress.Office {
	/// <summary>
	/// This stub converts only between twips and documents (1/300 inch), unlike the library, where
	/// this converter is abstract and one subclass per model unit does the work, so results there
	/// follow the model's unit.
	/// </summary>
	public class DocumentModelUnitConverter {
		public int TwipsToModelUnits(int value) { return (int)Math.Round(value * 300.0 / 1440.0); }
		public int ModelUnitsToTwips(int value) { return (int)Math.Round(value * 1440.0 / 300.0); }
	}
}
namespace DevExpress.XtraRichEdit.Model {
	using DevExpress.Utils;
	public struct DocumentLogPosition : IConvertToInt<DocumentLogPosition> {
		readonly int value;
		public DocumentLogPosition(int value) { this.value = value; }
		public int ToInt() { return value; }
		public override string ToString() { return value.ToString(); }
	}
	public struct ParagraphIndex : IConvertToInt<ParagraphIndex> {
		readonly int value;
		public ParagraphIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
	}
	public struct RunIndex : IConvertToInt<RunIndex> {
		readonly int value;
		public RunIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
	}
	public struct NumberingListIndex : IConvertToInt<NumberingListIndex> {
		readonly int value;
		public NumberingListIndex(int value) { this.value = value; }
		int IConvertToInt<NumberingListIndex>.ToInt() { return value; }
	}
	public struct SectionIndex : IConvertToInt<SectionIndex> {
		public static readonly SectionIndex MaxValue = new SectionIndex(int.MaxValue);
		readonly int value;
		public SectionIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
		public static SectionIndex operator ++(SectionIndex index) { return new SectionIndex(index.value + 1); }
		public static bool operator <(SectionIndex a, SectionIndex b) { return a.value < b.value; }
		public static bool operator >(SectionIndex a, SectionIndex b) { return a.value > b.value; }
		public static bool operator <=(SectionIndex a, SectionIndex b) { return a.value <= b.value; }
		public static bool operator >=(SectionIndex a, SectionIndex b) { return a.value >= b.value; }
	}
	/// Formatting values compare by their public settable properties and copy shallowly.
	public abstract class ModelValue {
		public override bool Equals(object obj) {
			if (obj == null || obj.GetType() != GetType())
				return false;
			foreach (PropertyInfo property in GetType().GetProperties())
				if (property.CanWrite && !ValueEquals(property.GetValue(this), property.GetValue(obj)))
					return false;
			return true;
		}
		/// Colors are equal when their ARGB values are.
		static bool ValueEquals(object a, object b) {
			return a is System.Drawing.Color ? ((System.Drawing.Color)a).ToArgb() == ((System.Drawing.Color)b).ToArgb() : Equals(a, b);
		}
		public override int GetHashCode() { return GetType().GetHashCode(); }
		public T Clone<T>() where T : ModelValue { return (T)MemberwiseClone(); }
	}
	public enum StrikeoutType { None, Single, Double }
	public enum UnderlineType { None, Single, Dotted, Dashed, DashDotted, DashDotDotted, Double, HeavyWave, LongDashed, ThickSingle, ThickDotted, ThickDashed, ThickDashDotted, ThickDashDotDotted, ThickLongDashed, DoubleWave, Wave, DashSmallGap }
	public enum CharacterFormattingScript { Normal, Subscript, Superscript }
	public enum ParagraphAlignment { Left, Right, Center, Justify }
	public enum ParagraphFirstLineIndent { None, Indented, Hanging }
	public enum ParagraphLineSpacing { Single, Sesquialteral, Double, Multiple, Exactly, AtLeast }
	public enum BorderLineStyle { None, Single, Thick, Double, Dotted, Dashed, DotDash, DotDotDash, Triple }
	public enum SectionStartType { NextPage, OddPage, EvenPage, Continuous, Column }
	public enum TabAlignmentType { Left, Center, Right, Decimal }
	public enum TabLeaderType { None, Dots, MiddleDots, Hyphens, Underline, ThickLine, EqualSign }
	public enum WidthUnitType { Nil, Auto, FiftiethsOfPercent, ModelUnits }
	public enum HeightUnitType { Minimum, Auto, Exact }
	public enum HorizontalAlignMode { None, Center, Inside, Left, Outside, Right }
	public enum VerticalAlignMode { None, Bottom, Center, Inline, Inside, Outside, Top }
	public enum HorizontalAnchorTypes { Column, Margin, Page }
	public enum VerticalAnchorTypes { Margin, Page, Paragraph }
	public enum TextWrapping { Never, Around }
	public enum TextDirection { LeftToRightTopToBottom, TopToBottomRightToLeft, BottomToTopLeftToRight }
	public enum VerticalAlignment { Top, Both, Center, Bottom }
	public enum MergingState { None, Continue, Restart }
	public enum TableRowAlignment { Left, Center, Right }
	[Flags]
	public enum ConditionalTableStyleFormattingTypes { WholeTable = 0x1000, FirstRow = 0x800, LastRow = 0x400 }
}
