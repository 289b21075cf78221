namespace DevExpress.Web.ASPxRichEdit.Internal {
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using DevExpress.XtraRichEdit.Commands.Internal;
	using DevExpress.XtraRichEdit.Model;
	using DevExpress.XtraRichEdit.Utils;
	using DevExpress.Office;
	using DevExpress.Office.Model;
	using DevExpress.Office.History;
	using DevExpress.XtraRichEdit.Commands;
	using DevExpress.XtraRichEdit;
	#region JSONSectionModifiersTable
	public class JSONSectionModifiersTable : Dictionary<JSONSectionProperty, JSONModelModifier> {
		public JSONSectionModifiersTable() {
		}
	}
	#endregion
	#region ChangeSectionFormattingCommand
	public class ChangeSectionFormattingCommand : WebRichEditModifyPropertyCommandBase<JSONSectionProperty> {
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
		static JSONSectionModifiersTable modifiers = CreateModifiers();
		public ChangeSectionFormattingCommand(Hashtable parameters)
			: base(parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeSectionProperties; } }
		protected override IModelModifier CreateModifier(JSONSectionProperty property) {
			JSONModelModifier modifier;
			if (!modifiers.TryGetValue(property, out modifier))
				return null;
			return modifier(GetPieceTable());
		}
	}
	#endregion
	#region SectionPropertiesModifier<T>
	public abstract class SectionPropertiesModifier<T> : ModelModifierBase {
		protected SectionPropertiesModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected abstract SectionPropertyModifier<T> CreateModifier(T newValue);
		public override void Modify(int start, int length, object newValue, bool newUse) {
			DocumentModel documentModel = PieceTable.DocumentModel;
			SectionIndex sectionIndexStart = documentModel.FindSectionIndex(new DocumentLogPosition(start));
			SectionIndex sectionIndexEnd = documentModel.FindSectionIndex(new DocumentLogPosition(start + length));
			do {
				Section section = documentModel.Sections[sectionIndexStart];
				ModifySectionCore(section, sectionIndexStart, newValue);
				sectionIndexStart++;
			} while (sectionIndexStart < sectionIndexEnd && sectionIndexStart < SectionIndex.MaxValue);
		}
		public virtual void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			SectionPropertyModifier<T> modifier = CreateModifier(GetNewValue(newValue));
			modifier.ModifySection(section, index);
		}
		protected virtual T GetNewValue(object obj) {
			return (T)obj;
		}
		protected DocumentModelUnitConverter UnitConverter { get { return PieceTable.DocumentModel.UnitConverter; } }
	}
	#endregion
	#region SectionPropertiesLandscapeModifier
	public class SectionPropertiesLandscapeModifier : SectionPropertiesModifier<bool> {
		public SectionPropertiesLandscapeModifier(PieceTable pieceTable) : base(pieceTable) { }
		protected override SectionPropertyModifier<bool> CreateModifier(bool newValue) {
			return new SectionPageOrientationLandscapeModifier(newValue);
		}
	}
	#endregion
	#region SectionPropertiesStartTypeModifier
	public class SectionPropertiesStartTypeModifier : SectionPropertiesModifier<SectionStartType> {
		public SectionPropertiesStartTypeModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.GeneralSettings.BeginUpdate();
			try {
				section.GeneralSettings.StartType = GetNewValue(newValue);
			} finally {
				section.GeneralSettings.EndUpdate();
			}
		}
		protected override SectionPropertyModifier<SectionStartType> CreateModifier(SectionStartType newValue) {
			return null;
		}
	}
	#endregion
	#region SectionPropertiesMarginBottomModifier
	public class SectionPropertiesMarginBottomModifier : SectionPropertiesModifier<int> {
		public SectionPropertiesMarginBottomModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override void ModifySectionCore(Section section, SectionIndex index, object newValue) {
			section.Margins.BeginUpdate();
			try {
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
}
