/*
 * Applies section settings sent by the client as JSON to every section touched by a document
 * range. ChangeSectionFormattingCommand maps the property identifier to a factory for a
 * SectionPropertiesModifier<T>. Its Modify finds the first and last section of the range and calls
 * ModifySectionCore for each section in between. All properties but Landscape override
 * ModifySectionCore to write directly to one settings group inside BeginUpdate/EndUpdate,
 * converting lengths from twips to model units. Landscape uses the base path through a
 * SectionPropertyModifier. Unlike the paragraph modifiers, no use flag is kept, and newUse is
 * ignored.
 */
namespace DevExpress.Web.ASPxRichEdit.Internal {
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using DevExpress.XtraRichEdit.Model;
	using DevExpress.Office;
	using DevExpress.Office.Model;
	using DevExpress.XtraRichEdit;
	#region JSONSectionModifiersTable
	/// <summary>
	/// Lookup from client section property to a factory that builds a modifier for a piece table.
	/// </summary>
	public class JSONSectionModifiersTable : Dictionary<JSONSectionProperty, JSONModelModifier> {
		public JSONSectionModifiersTable() {
		}
	}
	#endregion
	#region ChangeSectionFormattingCommand
	public class ChangeSectionFormattingCommand : WebRichEditModifyPropertyCommandBase<JSONSectionProperty> {
		/// <summary>
		/// Registers the 12 supported section properties. Add throws on a duplicate key, so each
		/// property may be listed only once.
		/// </summary>
		static JSONSectionModifiersTable CreateModifiers() {
			JSONSectionModifiersTable result = new JSONSectionModifiersTable();
			result.Add(JSONSectionProperty.Landscape, delegate(PieceTable pieceTable) { return new SectionPropertiesLandscapeModifier(pieceTable); });
			result.Add(JSONSectionProperty.ColumnCount, delegate(PieceTable pieceTable) { return new SectionPropertiesColumnCountModifier(pieceTable); });
			result.Add(JSONSectionProperty.ColumnsInfo, delegate(PieceTable pieceTable) { return new SectionPropertiesColumnsInfoModifier(pieceTable); });
			result.Add(JSONSectionProperty.EqualWidthColumns, delegate(PieceTable pieceTable) { return new SectionPropertiesEqualWidthColumnsModifier(pieceTable); });
			result.Add(JSONSectionProperty.MarginBottom, delegate(PieceTable pieceTable) { return new SectionPropertiesMarginBottomModifier(pieceTable); });
			result.Add(JSONSectionProperty.MarginLeft, delegate(PieceTable pieceTable) { return new SectionPropertiesMarginLeftModifier(pieceTable); });
			result.Add(JSONSectionProperty.MarginRight, delegate(PieceTable pieceTable) { return new SectionPropertiesMarginRightModifier(pieceTable); });
			result.Add(JSONSectionProperty.MarginTop, delegate(PieceTable pieceTable) { return new SectionPropertiesMarginTopModifier(pieceTable); });
			result.Add(JSONSectionProperty.PageHeight, delegate(PieceTable pieceTable) { return new SectionPropertiesPageHeightModifier(pieceTable); });
			result.Add(JSONSectionProperty.PageWidth, delegate(PieceTable pieceTable) { return new SectionPropertiesPageWidthModifier(pieceTable); });
			result.Add(JSONSectionProperty.Space, delegate(PieceTable pieceTable) { return new SectionPropertiesSpaceModifier(pieceTable); });
			result.Add(JSONSectionProperty.StartType, delegate(PieceTable pieceTable) { return new SectionPropertiesStartTypeModifier(pieceTable); });
			return result;
		}
		/// <summary>
		/// Initialized once when the type is initialized and shared by every command instance. Its
		/// place after CreateModifiers does not affect when the table is built.
		/// </summary>
		static JSONSectionModifiersTable modifiers = CreateModifiers();
		public ChangeSectionFormattingCommand(Hashtable parameters)
			: base(parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeSectionProperties; } }
		/// <summary>
		/// Returns null for a property with no registered factory. Otherwise it creates a new
		/// modifier bound to the current piece table.
		/// </summary>
		protected override IModelModifier CreateModifier(JSONSectionProperty property) {
			JSONModelModifier modifier;
			if (!modifiers.TryGetValue(property, out modifier))
				return null;
			return modifier(GetPieceTable());
		}
	}
	#endregion
	#region SectionPropertiesModifier<T>
	/// <summary>
	/// Range-to-sections walker for section properties. Subclasses either supply CreateModifier or
	/// override ModifySectionCore entirely.
	/// </summary>
	public abstract class SectionPropertiesModifier<T> : ModelModifierBase {
		protected SectionPropertiesModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected abstract SectionPropertyModifier<T> CreateModifier(T newValue);
		/// <summary>
		/// newUse is not read, so sections have no per-property use mask to update.
		/// </summary>
		public override void Modify(int start, int length, object newValue, bool newUse) {
			DocumentModel documentModel = PieceTable.DocumentModel;
			SectionIndex sectionIndexStart = documentModel.FindSectionIndex(new DocumentLogPosition(start));
			// The last character of the range picks the end section. For start 10 and length 5
			// that is position 14.
			SectionIndex sectionIndexEnd = documentModel.FindSectionIndex(new DocumentLogPosition(start + length - 1));
			// A do-while runs at least once, so the start section is modified even when length is
			// zero and the end lookup lands at or before it.
			do {
				Section section = documentModel.Sections[sectionIndexStart];
				ModifySectionCore(section, sectionIndexStart, newValue);
				sectionIndexStart++;
			} while (sectionIndexStart <= sectionIndexEnd && sectionIndexStart < SectionIndex.MaxValue);
		}
		/// <summary>
		/// Default path: converts the value and delegates to a SectionPropertyModifier. Every
		/// subclass that overrides this returns null from CreateModifier and never reaches this
		/// path.
		/// </summary>
		public virtual void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			// Conversion runs once per section, so a bad value fails on the first section before
			// any change is made to it.
			SectionPropertyModifier<T> modifier = CreateModifier(GetNewValue(newValue));
			modifier.ModifySection(section, index);
		}
		/// <summary>
		/// Default conversion is an exact unboxing cast to T.
		/// </summary>
		protected virtual T GetNewValue(object obj) {
			return (T)obj;
		}
		/// <summary>
		/// Used by subclasses to turn client twip values into the document's internal units.
		/// </summary>
		protected DocumentModelUnitConverter UnitConverter { get { return PieceTable.DocumentModel.UnitConverter; } }
	}
	#endregion
	#region SectionPropertiesLandscapeModifier
	/// <summary>
	/// Page orientation is the one section property that still goes through CreateModifier and
	/// SectionPageOrientationLandscapeModifier.
	/// </summary>
	public class SectionPropertiesLandscapeModifier : SectionPropertiesModifier<bool> {
		public SectionPropertiesLandscapeModifier(PieceTable pieceTable) : base(pieceTable) { }
		protected override SectionPropertyModifier<bool> CreateModifier(bool newValue) {
			return new SectionPageOrientationLandscapeModifier(newValue);
		}
	}
	#endregion
	#region SectionPropertiesStartTypeModifier
	/// <summary>
	/// Start type is written directly to GeneralSettings.
	/// </summary>
	public class SectionPropertiesStartTypeModifier : SectionPropertiesModifier<SectionStartType> {
		public SectionPropertiesStartTypeModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			// EndUpdate sits in finally so the update batch is closed even if the assignment
			// throws.
			section.GeneralSettings.BeginUpdate();
			try {
				section.GeneralSettings.StartType = GetNewValue(newValue);
			} finally {
				section.GeneralSettings.EndUpdate();
			}
		}
		/// <summary>
		/// Never called, because ModifySectionCore above does not use it.
		/// </summary>
		protected override SectionPropertyModifier<SectionStartType> CreateModifier(SectionStartType newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesMarginBottomModifier
	/// <summary>
	/// Bottom margin is received in twips.
	/// </summary>
	public class SectionPropertiesMarginBottomModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesMarginBottomModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Margins.BeginUpdate();
			try {
				// Twips are converted before storing. For example, 1440 twips (one inch) becomes
				// the unit converter's model-unit equivalent.
				section.Margins.Bottom = UnitConverter.TwipsToModelUnits(GetNewValue(newValue));
			} finally {
				section.Margins.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<int> CreateModifier(int newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesColumnCountModifier
	/// <summary>
	/// Column count is a plain int. Unlike the margins and spacing, it is not unit-converted.
	/// </summary>
	public class SectionPropertiesColumnCountModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesColumnCountModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Columns.BeginUpdate();
			try {
				// Only the count is changed here. Per-column widths are set through the
				// ColumnsInfo property.
				section.Columns.ColumnCount = GetNewValue(newValue);
			} finally {
				section.Columns.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<int> CreateModifier(int newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesEqualWidthColumnsModifier
	/// <summary>
	/// Flag for equal-width columns, written inside a Columns update batch.
	/// </summary>
	public class SectionPropertiesEqualWidthColumnsModifier : SectionPropertiesModifier<bool> {
		public SectionPropertiesEqualWidthColumnsModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Columns.BeginUpdate();
			try {
				section.Columns.EqualWidthColumns = GetNewValue(newValue);
			} finally {
				section.Columns.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<bool> CreateModifier(bool newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesSpaceModifier
	/// <summary>
	/// Gap between columns, converted from twips.
	/// </summary>
	public class SectionPropertiesSpaceModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesSpaceModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Columns.BeginUpdate();
			try {
				section.Columns.Space = UnitConverter.TwipsToModelUnits(GetNewValue(newValue));
			} finally {
				section.Columns.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<int> CreateModifier(int newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesMarginLeftModifier
	/// <summary>
	/// Left margin in twips.
	/// </summary>
	public class SectionPropertiesMarginLeftModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesMarginLeftModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Margins.BeginUpdate();
			try {
				section.Margins.Left = UnitConverter.TwipsToModelUnits(GetNewValue(newValue));
			} finally {
				section.Margins.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<int> CreateModifier(int newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesMarginRightModifier
	/// <summary>
	/// Right margin in twips.
	/// </summary>
	public class SectionPropertiesMarginRightModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesMarginRightModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Margins.BeginUpdate();
			try {
				section.Margins.Right = UnitConverter.TwipsToModelUnits(GetNewValue(newValue));
			} finally {
				section.Margins.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<int> CreateModifier(int newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesMarginTopModifier
	/// <summary>
	/// Top margin in twips.
	/// </summary>
	public class SectionPropertiesMarginTopModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesMarginTopModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Margins.BeginUpdate();
			try {
				section.Margins.Top = UnitConverter.TwipsToModelUnits(GetNewValue(newValue));
			} finally {
				section.Margins.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<int> CreateModifier(int newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesPageHeightModifier
	/// <summary>
	/// Page height in twips, written inside a Page update batch.
	/// </summary>
	public class SectionPropertiesPageHeightModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesPageHeightModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Page.BeginUpdate();
			try {
				section.Page.Height = UnitConverter.TwipsToModelUnits(GetNewValue(newValue));
			} finally {
				section.Page.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<int> CreateModifier(int newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesPageWidthModifier
	/// <summary>
	/// Page width in twips, written inside a Page update batch.
	/// </summary>
	public class SectionPropertiesPageWidthModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesPageWidthModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Page.BeginUpdate();
			try {
				section.Page.Width = UnitConverter.TwipsToModelUnits(GetNewValue(newValue));
			} finally {
				section.Page.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<int> CreateModifier(int newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesColumnsInfoModifier
	/// <summary>
	/// Replaces the whole list of column definitions. The value is an ArrayList whose items are
	/// two-element ArrayLists of width and space in twips.
	/// </summary>
	public class SectionPropertiesColumnsInfoModifier : SectionPropertiesModifier<ArrayList> {
		public SectionPropertiesColumnsInfoModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Columns.BeginUpdate();
			try {
				// Clearing first means the result is exactly the client list and is never appended
				// to existing columns. An empty list leaves the section with no column entries.
				section.Columns.Columns.Clear();
				// Each item must hold boxed ints at index 0 (width) and index 1 (space). A shorter
				// item or a non-int element throws, but EndUpdate still runs.
				foreach (ArrayList column in GetNewValue(newValue))
					section.Columns.Columns.Add(new ColumnInfo { Width = UnitConverter.TwipsToModelUnits((int)column[0]), Space = UnitConverter.TwipsToModelUnits((int)column[1]) });
			} finally {
				section.Columns.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<ArrayList> CreateModifier(ArrayList newValue) {
			return null;
		}
	}
	#endregion
}
