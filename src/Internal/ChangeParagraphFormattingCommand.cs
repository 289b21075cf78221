/*
 * Applies paragraph formatting sent by the client as JSON to a range of the document.
 * ChangeParagraphFormattingCommand looks up the property identifier in a static table. The table
 * yields a ParagraphPropertiesModifier<T> bound to the current piece table. That modifier's Modify
 * converts the raw value with GetNewValue and wraps it in a per-property
 * ParagraphPropertyModifier<T> that reads or writes one Paragraph member. It then runs two passes
 * through PieceTable.ApplyParagraphFormatting over the same range: first the value, then a
 * ParagraphPropertiesUseValueModifier that sets or clears the property's bit in the paragraph's
 * UseValue mask. A property missing from the table produces a null modifier instead of an
 * exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region ParagraphPropertiesSuppressLineNumbersModifier
	/// <summary>
	/// Range-level modifier for the suppress-line-numbers flag. Like every boolean property here,
	/// it pairs a Mask bit with a factory for the per-paragraph setter, and the inherited Modify
	/// does the range work.
	/// </summary>
	public class ParagraphPropertiesSuppressLineNumbersModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesSuppressLineNumbersModifier(PieceTable pieceTable) : base(pieceTable) { }
		/// <summary>
		/// Bit that ParagraphPropertiesUseValueModifier sets or clears after the value is written.
		/// It must name the same property the setter below changes, or the wrong use flag is
		/// toggled.
		/// </summary>
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseSuppressLineNumbers; } }
		/// <summary>
		/// Called once per Modify with the already unboxed value. The returned object is applied to
		/// each affected paragraph.
		/// </summary>
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphSuppressLineNumbersModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesContextualSpacingModifier
	/// <summary>
	/// Range-level modifier for contextual spacing, built from the same Mask-plus-factory pattern
	/// as the other boolean properties.
	/// </summary>
	public class ParagraphPropertiesContextualSpacingModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesContextualSpacingModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseContextualSpacing; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphContextualSpacingModifier(newValue);
		}
	}
	#endregion
	#region ParagraphContextualSpacingModifier
	/// <summary>
	/// Per-paragraph accessor pair for ContextualSpacing. The getter reports the current value and
	/// the setter writes the value fixed at construction.
	/// </summary>
	public class ParagraphContextualSpacingModifier : ParagraphPropertyModifier<bool> {
		public ParagraphContextualSpacingModifier(bool contextualSpacing)
			: base(contextualSpacing) {
		}
		/// <summary>
		/// Reads the paragraph's current setting so the base modifier can compare it with or record
		/// it against NewValue.
		/// </summary>
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.ContextualSpacing;
		}
		/// <summary>
		/// Writes the same NewValue to every paragraph it is applied to. The paragraphIndex
		/// argument is not used.
		/// </summary>
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.ContextualSpacing = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesPageBreakBeforeModifier
	/// <summary>
	/// Range-level modifier for the page-break-before flag.
	/// </summary>
	public class ParagraphPropertiesPageBreakBeforeModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesPageBreakBeforeModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UsePageBreakBefore; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphPageBreakBeforeModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPageBreakBeforeModifier
	/// <summary>
	/// Per-paragraph accessor pair for PageBreakBefore.
	/// </summary>
	public class ParagraphPageBreakBeforeModifier : ParagraphPropertyModifier<bool> {
		public ParagraphPageBreakBeforeModifier(bool pageBreakBefore)
			: base(pageBreakBefore) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.PageBreakBefore;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.PageBreakBefore = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesBeforeAutoSpacingModifier
	/// <summary>
	/// Range-level modifier for automatic spacing before a paragraph, tied to the
	/// UseBeforeAutospacing bit.
	/// </summary>
	public class ParagraphPropertiesBeforeAutoSpacingModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesBeforeAutoSpacingModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseBeforeAutospacing; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphBeforeAutoSpacingModifier(newValue);
		}
	}
	#endregion
	#region ParagraphBeforeAutoSpacingModifier
	/// <summary>
	/// Per-paragraph accessor pair for BeforeAutoSpacing.
	/// </summary>
	public class ParagraphBeforeAutoSpacingModifier : ParagraphPropertyModifier<bool> {
		public ParagraphBeforeAutoSpacingModifier(bool beforeAutoSpacing)
			: base(beforeAutoSpacing) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.BeforeAutoSpacing;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.BeforeAutoSpacing = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesAfterAutoSpacingModifier
	/// <summary>
	/// Range-level modifier for automatic spacing after a paragraph, tied to the
	/// UseAfterAutospacing bit.
	/// </summary>
	public class ParagraphPropertiesAfterAutoSpacingModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesAfterAutoSpacingModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseAfterAutospacing; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphAfterAutoSpacingModifier(newValue);
		}
	}
	#endregion
	#region ParagraphAfterAutoSpacingModifier
	/// <summary>
	/// Per-paragraph accessor pair for AfterAutoSpacing.
	/// </summary>
	public class ParagraphAfterAutoSpacingModifier : ParagraphPropertyModifier<bool> {
		public ParagraphAfterAutoSpacingModifier(bool afterAutoSpacing)
			: base(afterAutoSpacing) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.AfterAutoSpacing;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.AfterAutoSpacing = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesKeepWithNextModifier
	/// <summary>
	/// Range-level modifier for keep-with-next.
	/// </summary>
	public class ParagraphPropertiesKeepWithNextModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesKeepWithNextModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseKeepWithNext; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphKeepWithNextModifier(newValue);
		}
	}
	#endregion
	#region ParagraphKeepWithNextModifier
	/// <summary>
	/// Per-paragraph accessor pair for KeepWithNext.
	/// </summary>
	public class ParagraphKeepWithNextModifier : ParagraphPropertyModifier<bool> {
		public ParagraphKeepWithNextModifier(bool keepWithNext)
			: base(keepWithNext) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.KeepWithNext;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.KeepWithNext = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesKeepLinesTogetherModifier
	/// <summary>
	/// Range-level modifier for keep-lines-together.
	/// </summary>
	public class ParagraphPropertiesKeepLinesTogetherModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesKeepLinesTogetherModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseKeepLinesTogether; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphKeepLinesTogetherModifier(newValue);
		}
	}
	#endregion
	#region ParagraphKeepLinesTogetherModifier
	/// <summary>
	/// Per-paragraph accessor pair for KeepLinesTogether.
	/// </summary>
	public class ParagraphKeepLinesTogetherModifier : ParagraphPropertyModifier<bool> {
		public ParagraphKeepLinesTogetherModifier(bool keepLinesTogether)
			: base(keepLinesTogether) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.KeepLinesTogether;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.KeepLinesTogether = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesWidowOrphanControl
	/// <summary>
	/// Range-level modifier for widow and orphan control. It follows the boolean pattern and
	/// produces ParagraphWidowOrphanControlModifier.
	/// </summary>
	public class ParagraphPropertiesWidowOrphanControl : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesWidowOrphanControl(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseWidowOrphanControl; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphWidowOrphanControlModifier(newValue);
		}
	}
	#endregion
	#region ParagraphWidowOrphanControlModifier
	/// <summary>
	/// Per-paragraph accessor pair for WidowOrphanControl.
	/// </summary>
	public class ParagraphWidowOrphanControlModifier : ParagraphPropertyModifier<bool> {
		public ParagraphWidowOrphanControlModifier(bool widowOrphanControl)
			: base(widowOrphanControl) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.WidowOrphanControl;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.WidowOrphanControl = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesOutlineLevelModifier
	/// <summary>
	/// Integer outline-level modifier. It derives from ParagraphPropertiesModifier&lt;int&gt;
	/// directly, so the incoming value must already be a boxed int for the default unboxing cast.
	/// </summary>
	public class ParagraphPropertiesOutlineLevelModifier : ParagraphPropertiesModifier<int> {
		public ParagraphPropertiesOutlineLevelModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseOutlineLevel; } }
		protected override ParagraphPropertyModifier<int> CreateModifier(int newValue) {
			return new ParagraphOutlineLevelModifier(newValue);
		}
	}
	#endregion
	#region ParagraphOutlineLevelModifier
	/// <summary>
	/// Per-paragraph accessor pair for OutlineLevel. Whatever integer arrives is stored without
	/// range checks.
	/// </summary>
	public class ParagraphOutlineLevelModifier : ParagraphPropertyModifier<int> {
		public ParagraphOutlineLevelModifier(int outlineLevel)
			: base(outlineLevel) {
		}
		public override int GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.OutlineLevel;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.OutlineLevel = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesBackColorModifier
	/// <summary>
	/// Background color modifier. Through ParagraphPropertiesColorModifier, it receives the color
	/// as a packed ARGB int, not as a Color.
	/// </summary>
	public class ParagraphPropertiesBackColorModifier : ParagraphPropertiesColorModifier {
		public ParagraphPropertiesBackColorModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseBackColor; } }
		protected override ParagraphPropertyModifier<System.Drawing.Color> CreateModifier(System.Drawing.Color newValue) {
			return new ParagraphBackColorModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesLeftBorderModifier
	/// <summary>
	/// Left border modifier. The client value arrives as a Hashtable and
	/// ParagraphPropertiesBorderInfoModifier turns it into a BorderInfo.
	/// </summary>
	public class ParagraphPropertiesLeftBorderModifier : ParagraphPropertiesBorderInfoModifier {
		public ParagraphPropertiesLeftBorderModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseLeftBorder; } }
		protected override ParagraphPropertyModifier<BorderInfo> CreateModifier(BorderInfo newValue) {
			return new ParagraphLeftBorderModifier(newValue);
		}
	}
	#endregion
	#region ParagraphLeftBorderModifier
	/// <summary>
	/// Per-paragraph accessor pair for LeftBorder. The same BorderInfo instance is assigned to each
	/// paragraph in the range.
	/// </summary>
	public class ParagraphLeftBorderModifier : ParagraphPropertyModifier<BorderInfo> {
		public ParagraphLeftBorderModifier(BorderInfo leftBorder)
			: base(leftBorder) {
		}
		public override BorderInfo GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.LeftBorder;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.LeftBorder = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesRightBorderModifier
	/// <summary>
	/// Right border modifier, converted from a Hashtable like the other borders.
	/// </summary>
	public class ParagraphPropertiesRightBorderModifier : ParagraphPropertiesBorderInfoModifier {
		public ParagraphPropertiesRightBorderModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseRightBorder; } }
		protected override ParagraphPropertyModifier<BorderInfo> CreateModifier(BorderInfo newValue) {
			return new ParagraphRightBorderModifier(newValue);
		}
	}
	#endregion
	#region ParagraphRightBorderModifier
	/// <summary>
	/// Per-paragraph accessor pair for RightBorder.
	/// </summary>
	public class ParagraphRightBorderModifier : ParagraphPropertyModifier<BorderInfo> {
		public ParagraphRightBorderModifier(BorderInfo rightBorder)
			: base(rightBorder) {
		}
		public override BorderInfo GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.RightBorder;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.RightBorder = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesTopBorderModifier
	/// <summary>
	/// Top border modifier, converted from a Hashtable like the other borders.
	/// </summary>
	public class ParagraphPropertiesTopBorderModifier : ParagraphPropertiesBorderInfoModifier {
		public ParagraphPropertiesTopBorderModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseTopBorder; } }
		protected override ParagraphPropertyModifier<BorderInfo> CreateModifier(BorderInfo newValue) {
			return new ParagraphTopBorderModifier(newValue);
		}
	}
	#endregion
	#region ParagraphTopBorderModifier
	/// <summary>
	/// Per-paragraph accessor pair for TopBorder.
	/// </summary>
	public class ParagraphTopBorderModifier : ParagraphPropertyModifier<BorderInfo> {
		public ParagraphTopBorderModifier(BorderInfo topBorder)
			: base(topBorder) {
		}
		public override BorderInfo GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.TopBorder;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.TopBorder = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesBottomBorderModifier
	/// <summary>
	/// Bottom border modifier, converted from a Hashtable like the other borders.
	/// </summary>
	public class ParagraphPropertiesBottomBorderModifier : ParagraphPropertiesBorderInfoModifier {
		public ParagraphPropertiesBottomBorderModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseBottomBorder; } }
		protected override ParagraphPropertyModifier<BorderInfo> CreateModifier(BorderInfo newValue) {
			return new ParagraphBottomBorderModifier(newValue);
		}
	}
	#endregion
	#region ParagraphBottomBorderModifier
	/// <summary>
	/// Per-paragraph accessor pair for BottomBorder.
	/// </summary>
	public class ParagraphBottomBorderModifier : ParagraphPropertyModifier<BorderInfo> {
		public ParagraphBottomBorderModifier(BorderInfo bottomBorder)
			: base(bottomBorder) {
		}
		public override BorderInfo GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.BottomBorder;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.BottomBorder = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesUseValueModifier
	/// <summary>
	/// Second pass of every paragraph Modify. It edits only the UseValue bit mask of each
	/// paragraph's properties, where NewValue holds the single bit of the property just written.
	/// </summary>
	public class ParagraphPropertiesUseValueModifier : ParagraphPropertyModifier<ParagraphFormattingOptions.Mask> {
		/// <summary>
		/// Direction of the edit: true turns the bit on and false turns it off. Bits not in
		/// NewValue are kept either way.
		/// </summary>
		bool useValue;
		/// <summary>
		/// The mask goes to the base class as NewValue, so GetNewMask can read it back through
		/// NewValue.
		/// </summary>
		public ParagraphPropertiesUseValueModifier(ParagraphFormattingOptions.Mask mask, bool useValue)
			: base(mask) {
			this.useValue = useValue;
		}
		/// <summary>
		/// Returns the whole mask, not just the bit this modifier touches.
		/// </summary>
		public override ParagraphFormattingOptions.Mask GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.ParagraphProperties.Info.UseValue;
		}
		/// <summary>
		/// Reads the current mask and writes back the combined result, so bits set earlier for
		/// other properties survive.
		/// </summary>
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.ParagraphProperties.Info.UseValue = GetNewMask(paragraph.ParagraphProperties.Info.UseValue);
		}
		/// <summary>
		/// Merges one bit into the old mask. If the old mask holds UseAlignment and UseLeftIndent
		/// and NewValue is UseLeftIndent, useValue true leaves it unchanged and useValue false
		/// leaves only UseAlignment. Clearing a bit that is not set has no effect.
		/// </summary>
		ParagraphFormattingOptions.Mask GetNewMask(ParagraphFormattingOptions.Mask oldMask) {
			if (useValue)
				return oldMask | NewValue;
			else
				return oldMask & ~NewValue;
		}
	}
	#endregion
	#region JSONParagraphModifiersTable
	/// <summary>
	/// Lookup from client paragraph property to a factory that builds a modifier for a given piece
	/// table.
	/// </summary>
	public class JSONParagraphModifiersTable : Dictionary<JSONParagraphFormattingProperty, JSONModelModifier> { }
	#endregion
	#region ChangeParagraphFormattingCommand
	/// <summary>
	/// Server command for paragraph property changes. The base class does the parameter handling
	/// and asks CreateModifier for one modifier per property.
	/// </summary>
	public class ChangeParagraphFormattingCommand : WebRichEditModifyPropertyCommandBase<JSONParagraphFormattingProperty> {
		/// <summary>
		/// Built once when the type is initialized and shared by all command instances. Entries are
		/// factories, not modifiers, so no modifier or piece table is kept between commands.
		/// </summary>
		static JSONParagraphModifiersTable modifiers = CreateModifiers();
		/// <summary>
		/// One entry per supported property, 24 in all. A property added to
		/// JSONParagraphFormattingProperty but not listed here makes CreateModifier return null.
		/// </summary>
		static JSONParagraphModifiersTable CreateModifiers() {
			return new JSONParagraphModifiersTable {
				{ JSONParagraphFormattingProperty.Alignment, new JSONModelModifier(pt => new ParagraphPropertiesAlignmentModifier(pt)) },
				{ JSONParagraphFormattingProperty.FirstLineIndent, new JSONModelModifier(pt => new ParagraphPropertiesFirstLineIndentModifier(pt)) },
				{ JSONParagraphFormattingProperty.FirstLineIndentType, new JSONModelModifier(pt => new ParagraphPropertiesFirstLineIndentTypeModifier(pt)) },
				{ JSONParagraphFormattingProperty.LeftIndent, new JSONModelModifier(pt => new ParagraphPropertiesLeftIndentModifier(pt)) },
				{ JSONParagraphFormattingProperty.LineSpacing, new JSONModelModifier(pt => new ParagraphPropertiesLineSpacingModifier(pt)) },
				{ JSONParagraphFormattingProperty.LineSpacingType, new JSONModelModifier(pt => new ParagraphPropertiesLineSpacingTypeModifier(pt)) },
				{ JSONParagraphFormattingProperty.RightIndent, new JSONModelModifier(pt => new ParagraphPropertiesRightIndentModifier(pt)) },
				{ JSONParagraphFormattingProperty.SpacingBefore, new JSONModelModifier(pt => new ParagraphPropertiesSpacingBeforeModifier(pt)) },
				{ JSONParagraphFormattingProperty.SpacingAfter, new JSONModelModifier(pt => new ParagraphPropertiesSpacingAfterModifier(pt)) },
				{ JSONParagraphFormattingProperty.SuppressHyphenation, new JSONModelModifier(pt => new ParagraphPropertiesSuppressHyphenationModifier(pt)) },
				{ JSONParagraphFormattingProperty.SuppressLineNumbers, new JSONModelModifier(pt => new ParagraphPropertiesSuppressLineNumbersModifier(pt)) },
				{ JSONParagraphFormattingProperty.ContextualSpacing, new JSONModelModifier(pt => new ParagraphPropertiesContextualSpacingModifier(pt)) },
				{ JSONParagraphFormattingProperty.PageBreakBefore, new JSONModelModifier(pt => new ParagraphPropertiesPageBreakBeforeModifier(pt)) },
				{ JSONParagraphFormattingProperty.BeforeAutoSpacing, new JSONModelModifier(pt => new ParagraphPropertiesBeforeAutoSpacingModifier(pt)) },
				{ JSONParagraphFormattingProperty.AfterAutoSpacing, new JSONModelModifier(pt => new ParagraphPropertiesAfterAutoSpacingModifier(pt)) },
				{ JSONParagraphFormattingProperty.KeepWithNext, new JSONModelModifier(pt => new ParagraphPropertiesKeepWithNextModifier(pt)) },
				{ JSONParagraphFormattingProperty.KeepLinesTogether, new JSONModelModifier(pt => new ParagraphPropertiesKeepLinesTogetherModifier(pt)) },
				{ JSONParagraphFormattingProperty.WidowOrphanControl, new JSONModelModifier(pt => new ParagraphPropertiesWidowOrphanControl(pt)) },
				{ JSONParagraphFormattingProperty.OutlineLevel, new JSONModelModifier(pt => new ParagraphPropertiesOutlineLevelModifier(pt)) },
				{ JSONParagraphFormattingProperty.BackColor, new JSONModelModifier(pt => new ParagraphPropertiesBackColorModifier(pt)) },
				{ JSONParagraphFormattingProperty.LeftBorder, new JSONModelModifier(pt => new ParagraphPropertiesLeftBorderModifier(pt)) },
				{ JSONParagraphFormattingProperty.RightBorder, new JSONModelModifier(pt => new ParagraphPropertiesRightBorderModifier(pt)) },
				{ JSONParagraphFormattingProperty.TopBorder, new JSONModelModifier(pt => new ParagraphPropertiesTopBorderModifier(pt)) },
				{ JSONParagraphFormattingProperty.BottomBorder, new JSONModelModifier(pt => new ParagraphPropertiesBottomBorderModifier(pt)) }
			};
		}
		/// <summary>
		/// The parameters table is passed unchanged to the base command.
		/// </summary>
		public ChangeParagraphFormattingCommand(Hashtable parameters) : base(parameters) { }
		/// <summary>
		/// Command kind reported for paragraph property changes.
		/// </summary>
		public override CommandType Type { get { return CommandType.ChangeParagraphProperties; } }
		/// <summary>
		/// Builds a fresh modifier bound to the piece table returned by GetPieceTable each time it
		/// is called.
		/// </summary>
		protected override IModelModifier CreateModifier(JSONParagraphFormattingProperty property) {
			JSONModelModifier modifier;
			// An unknown property is reported as null rather than thrown, so the caller decides
			// what to do with it.
			if (!modifiers.TryGetValue(property, out modifier))
				return null;
			return modifier(GetPieceTable());
		}
	}
	#endregion
	#region ParagraphPropertiesModifier<T>
	/// <summary>
	/// Shared range logic for every paragraph property. Subclasses supply only the mask bit, the
	/// setter factory and, when needed, how to convert the raw client value.
	/// </summary>
	public abstract class ParagraphPropertiesModifier<T> : ModelModifierBase {
		protected ParagraphPropertiesModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		/// <summary>
		/// Writes the value and then the use flag over the same start and length. When newUse is
		/// false the value is still written first, and its bit is then cleared.
		/// </summary>
		public override void Modify(int start, int length, object newValue, bool newUse) {
			// Converts the raw integer start into the model's logical position type expected by
			// ApplyParagraphFormatting.
			DocumentLogPosition startPos = new DocumentLogPosition(start);
			// The conversion happens once, so every paragraph in the range receives the same
			// value.
			ParagraphPropertyModifier<T> generalModifier = CreateModifier(GetNewValue(newValue));
			PieceTable.ApplyParagraphFormatting(startPos, length, generalModifier);
			ParagraphPropertiesUseValueModifier useValueModifier = new ParagraphPropertiesUseValueModifier(Mask, newUse);
			// Runs after the value pass, so the use bit is changed only once the value is in
			// place. It uses the Mask of the concrete subclass.
			PieceTable.ApplyParagraphFormatting(startPos, length, useValueModifier);
		}
		/// <summary>
		/// Single UseValue bit for this modifier's property.
		/// </summary>
		public abstract ParagraphFormattingOptions.Mask Mask { get; }
		/// <summary>
		/// Wraps the converted value in the per-paragraph setter for this property.
		/// </summary>
		protected abstract ParagraphPropertyModifier<T> CreateModifier(T newValue);
		/// <summary>
		/// Default conversion is an unboxing cast, so the object must be a boxed T of exactly that
		/// type. For example, a boxed long sent for an int property throws InvalidCastException.
		/// Subclasses override this when the client sends a different shape.
		/// </summary>
		protected virtual T GetNewValue(object obj) {
			return (T)obj;
		}
	}
	#endregion
	#region ParagraphPropertiesBooleanModifier
	/// <summary>
	/// Base for flag properties. It only fixes T to bool and relies on the default unboxing
	/// conversion.
	/// </summary>
	public abstract class ParagraphPropertiesBooleanModifier : ParagraphPropertiesModifier<bool> {
		protected ParagraphPropertiesBooleanModifier(PieceTable pieceTable) : base(pieceTable) { }
	}
	#endregion
	#region ParagraphPropertiesColorModifier
	/// <summary>
	/// Base for color properties sent as integers.
	/// </summary>
	public abstract class ParagraphPropertiesColorModifier : ParagraphPropertiesModifier<System.Drawing.Color> {
		protected ParagraphPropertiesColorModifier(PieceTable pieceTable) : base(pieceTable) { }
		/// <summary>
		/// Unboxes to int and treats it as 32-bit ARGB, with alpha in the top byte. A value whose
		/// top byte is zero therefore yields a fully transparent color.
		/// </summary>
		protected override System.Drawing.Color GetNewValue(object obj) {
			return System.Drawing.Color.FromArgb((int)obj);
		}
	}
	#endregion
	#region ParagraphPropertiesBorderInfoModifier
	/// <summary>
	/// Base for border properties sent as key/value tables.
	/// </summary>
	public abstract class ParagraphPropertiesBorderInfoModifier : ParagraphPropertiesModifier<BorderInfo> {
		protected ParagraphPropertiesBorderInfoModifier(PieceTable pieceTable) : base(pieceTable) { }
		/// <summary>
		/// The object must be a Hashtable. The field-by-field mapping is left to
		/// BorderInfoExporter.FromHashtable.
		/// </summary>
		protected override BorderInfo GetNewValue(object obj) {
			return BorderInfoExporter.FromHashtable((Hashtable)obj);
		}
	}
	#endregion
	#region ParagraphPropertiesAlignmentModifier
	/// <summary>
	/// Alignment modifier. The value is unboxed directly to ParagraphAlignment by the default
	/// GetNewValue.
	/// </summary>
	public class ParagraphPropertiesAlignmentModifier : ParagraphPropertiesModifier<ParagraphAlignment> {
		public ParagraphPropertiesAlignmentModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseAlignment; } }
		protected override ParagraphPropertyModifier<ParagraphAlignment> CreateModifier(ParagraphAlignment newValue) {
			return new ParagraphAlignmentModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesLeftIndentModifier
	/// <summary>
	/// Left indent modifier. The boxed int is passed through as is, with no unit conversion here.
	/// </summary>
	public class ParagraphPropertiesLeftIndentModifier : ParagraphPropertiesModifier<int> {
		public ParagraphPropertiesLeftIndentModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseLeftIndent; } }
		protected override ParagraphPropertyModifier<int> CreateModifier(int newValue) {
			return new ParagraphLeftIndentModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesRightIndentModifier
	/// <summary>
	/// Right indent modifier, with the same int pass-through as the left indent.
	/// </summary>
	public class ParagraphPropertiesRightIndentModifier : ParagraphPropertiesModifier<int> {
		public ParagraphPropertiesRightIndentModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseRightIndent; } }
		protected override ParagraphPropertyModifier<int> CreateModifier(int newValue) {
			return new ParagraphRightIndentModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesFirstLineIndentModifier
	/// <summary>
	/// First-line indent amount. The indent kind is a separate property, FirstLineIndentType, with
	/// its own mask bit.
	/// </summary>
	public class ParagraphPropertiesFirstLineIndentModifier : ParagraphPropertiesModifier<int> {
		public ParagraphPropertiesFirstLineIndentModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseFirstLineIndent; } }
		protected override ParagraphPropertyModifier<int> CreateModifier(int newValue) {
			return new ParagraphFirstLineIndentModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesFirstLineIndentTypeModifier
	/// <summary>
	/// First-line indent kind, kept apart from the indent amount so either can be changed alone.
	/// </summary>
	public class ParagraphPropertiesFirstLineIndentTypeModifier : ParagraphPropertiesModifier<ParagraphFirstLineIndent> {
		public ParagraphPropertiesFirstLineIndentTypeModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseFirstLineIndentType; } }
		protected override ParagraphPropertyModifier<ParagraphFirstLineIndent> CreateModifier(ParagraphFirstLineIndent newValue) {
			return new ParagraphFirstLineIndentTypeModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesSpacingBeforeModifier
	/// <summary>
	/// Spacing-before modifier. The int is stored as received.
	/// </summary>
	public class ParagraphPropertiesSpacingBeforeModifier : ParagraphPropertiesModifier<int> {
		public ParagraphPropertiesSpacingBeforeModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseSpacingBefore; } }
		protected override ParagraphPropertyModifier<int> CreateModifier(int newValue) {
			return new ParagraphSpacingBeforeModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesSpacingAfterModifier
	/// <summary>
	/// Spacing-after modifier. The int is stored as received.
	/// </summary>
	public class ParagraphPropertiesSpacingAfterModifier : ParagraphPropertiesModifier<int> {
		public ParagraphPropertiesSpacingAfterModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseSpacingAfter; } }
		protected override ParagraphPropertyModifier<int> CreateModifier(int newValue) {
			return new ParagraphSpacingAfterModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesLineSpacingModifier
	/// <summary>
	/// Line spacing modifier. This is the only paragraph property here that overrides conversion
	/// for a numeric value.
	/// </summary>
	public class ParagraphPropertiesLineSpacingModifier : ParagraphPropertiesModifier<float> {
		public ParagraphPropertiesLineSpacingModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseLineSpacing; } }
		protected override ParagraphPropertyModifier<float> CreateModifier(float newValue) {
			return new ParagraphLineSpacingModifier(newValue);
		}
		/// <summary>
		/// Convert.ToSingle accepts any convertible number, so both a boxed int 2 and a boxed
		/// double 1.5 work, where a plain unboxing cast to float would throw on either.
		/// </summary>
		protected override float GetNewValue(object obj) {
			return Convert.ToSingle(obj);
		}
	}
	#endregion
	#region ParagraphPropertiesLineSpacingTypeModifier
	/// <summary>
	/// Line spacing rule, kept apart from the numeric LineSpacing amount.
	/// </summary>
	public class ParagraphPropertiesLineSpacingTypeModifier : ParagraphPropertiesModifier<ParagraphLineSpacing> {
		public ParagraphPropertiesLineSpacingTypeModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseLineSpacingType; } }
		protected override ParagraphPropertyModifier<ParagraphLineSpacing> CreateModifier(ParagraphLineSpacing newValue) {
			return new ParagraphLineSpacingTypeModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesSuppressHyphenationModifier
	/// <summary>
	/// Suppress-hyphenation flag, using the boolean base.
	/// </summary>
	public class ParagraphPropertiesSuppressHyphenationModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesSuppressHyphenationModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseSuppressHyphenation; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphSuppressHyphenationModifier(newValue);
		}
	}
	#endregion
	#region ParagraphAlignmentModifier
	/// <summary>
	/// Per-paragraph accessor pair for Alignment, used by the alignment modifier above.
	/// </summary>
	public class ParagraphAlignmentModifier : ParagraphPropertyModifier<ParagraphAlignment> {
		public ParagraphAlignmentModifier(ParagraphAlignment alignment)
			: base(alignment) {
		}
		public override ParagraphAlignment GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.Alignment;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.Alignment = NewValue;
		}
	}
	#endregion
	#region ParagraphLeftIndentModifier
	/// <summary>
	/// Per-paragraph accessor pair for LeftIndent.
	/// </summary>
	public class ParagraphLeftIndentModifier : ParagraphPropertyModifier<int> {
		public ParagraphLeftIndentModifier(int leftIndent)
			: base(leftIndent) {
		}
		public override int GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.LeftIndent;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.LeftIndent = NewValue;
		}
	}
	#endregion
	#region ParagraphRightIndentModifier
	/// <summary>
	/// Per-paragraph accessor pair for RightIndent.
	/// </summary>
	public class ParagraphRightIndentModifier : ParagraphPropertyModifier<int> {
		public ParagraphRightIndentModifier(int rightIndent)
			: base(rightIndent) {
		}
		public override int GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.RightIndent;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.RightIndent = NewValue;
		}
	}
	#endregion
	#region ParagraphFirstLineIndentModifier
	/// <summary>
	/// Per-paragraph accessor pair for the FirstLineIndent amount.
	/// </summary>
	public class ParagraphFirstLineIndentModifier : ParagraphPropertyModifier<int> {
		public ParagraphFirstLineIndentModifier(int firstLineIndent)
			: base(firstLineIndent) {
		}
		public override int GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.FirstLineIndent;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.FirstLineIndent = NewValue;
		}
	}
	#endregion
	#region ParagraphFirstLineIndentTypeModifier
	/// <summary>
	/// Per-paragraph accessor pair for FirstLineIndentType.
	/// </summary>
	public class ParagraphFirstLineIndentTypeModifier : ParagraphPropertyModifier<ParagraphFirstLineIndent> {
		public ParagraphFirstLineIndentTypeModifier(ParagraphFirstLineIndent firstLineIndentType)
			: base(firstLineIndentType) {
		}
		public override ParagraphFirstLineIndent GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.FirstLineIndentType;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.FirstLineIndentType = NewValue;
		}
	}
	#endregion
	#region ParagraphSpacingBeforeModifier
	/// <summary>
	/// Per-paragraph accessor pair for SpacingBefore.
	/// </summary>
	public class ParagraphSpacingBeforeModifier : ParagraphPropertyModifier<int> {
		public ParagraphSpacingBeforeModifier(int spacingBefore)
			: base(spacingBefore) {
		}
		public override int GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.SpacingBefore;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.SpacingBefore = NewValue;
		}
	}
	#endregion
	#region ParagraphSpacingAfterModifier
	/// <summary>
	/// Per-paragraph accessor pair for SpacingAfter.
	/// </summary>
	public class ParagraphSpacingAfterModifier : ParagraphPropertyModifier<int> {
		public ParagraphSpacingAfterModifier(int spacingAfter)
			: base(spacingAfter) {
		}
		public override int GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.SpacingAfter;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.SpacingAfter = NewValue;
		}
	}
	#endregion
	#region ParagraphLineSpacingModifier
	/// <summary>
	/// Per-paragraph accessor pair for the float LineSpacing.
	/// </summary>
	public class ParagraphLineSpacingModifier : ParagraphPropertyModifier<float> {
		public ParagraphLineSpacingModifier(float lineSpacing)
			: base(lineSpacing) {
		}
		public override float GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.LineSpacing;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.LineSpacing = NewValue;
		}
	}
	#endregion
	#region ParagraphLineSpacingTypeModifier
	/// <summary>
	/// Per-paragraph accessor pair for LineSpacingType.
	/// </summary>
	public class ParagraphLineSpacingTypeModifier : ParagraphPropertyModifier<ParagraphLineSpacing> {
		public ParagraphLineSpacingTypeModifier(ParagraphLineSpacing lineSpacingType)
			: base(lineSpacingType) {
		}
		public override ParagraphLineSpacing GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.LineSpacingType;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.LineSpacingType = NewValue;
		}
	}
	#endregion
	#region ParagraphSuppressHyphenationModifier
	/// <summary>
	/// Per-paragraph accessor pair for SuppressHyphenation.
	/// </summary>
	public class ParagraphSuppressHyphenationModifier : ParagraphPropertyModifier<bool> {
		public ParagraphSuppressHyphenationModifier(bool suppressHyphenation)
			: base(suppressHyphenation) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.SuppressHyphenation;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.SuppressHyphenation = NewValue;
		}
	}
	#endregion
	#region ParagraphSuppressLineNumbersModifier
	/// <summary>
	/// Per-paragraph accessor pair for SuppressLineNumbers.
	/// </summary>
	public class ParagraphSuppressLineNumbersModifier : ParagraphPropertyModifier<bool> {
		public ParagraphSuppressLineNumbersModifier(bool suppressLineNumbers)
			: base(suppressLineNumbers) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.SuppressLineNumbers;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.SuppressLineNumbers = NewValue;
		}
	}
	#endregion
	#region ParagraphBackColorModifier
	/// <summary>
	/// Per-paragraph accessor pair for BackColor. It receives a Color already built from ARGB by
	/// ParagraphPropertiesColorModifier.
	/// </summary>
	public class ParagraphBackColorModifier : ParagraphPropertyModifier<System.Drawing.Color> {
		public ParagraphBackColorModifier(System.Drawing.Color backColor)
			: base(backColor) {
		}
		public override System.Drawing.Color GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.BackColor;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.BackColor = NewValue;
		}
	}
	#endregion
}
