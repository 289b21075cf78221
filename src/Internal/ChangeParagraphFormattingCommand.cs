using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.XtraRichEdit;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region ParagraphPropertiesSuppressLineNumbersModifier
	public class ParagraphPropertiesSuppressLineNumbersModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesSuppressLineNumbersModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseSuppressLineNumbers; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphSuppressLineNumbersModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesContextualSpacingModifier
	public class ParagraphPropertiesContextualSpacingModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesContextualSpacingModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseContextualSpacing; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphContextualSpacingModifier(newValue);
		}
	}
	#endregion
	#region ParagraphContextualSpacingModifier
	public class ParagraphContextualSpacingModifier : ParagraphPropertyModifier<bool> {
		public ParagraphContextualSpacingModifier(bool contextualSpacing)
			: base(contextualSpacing) {
		}
		public override bool GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.ContextualSpacing;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.ContextualSpacing = NewValue;
		}
	}
	#endregion
	#region ParagraphPropertiesPageBreakBeforeModifier
	public class ParagraphPropertiesPageBreakBeforeModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesPageBreakBeforeModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UsePageBreakBefore; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphPageBreakBeforeModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPageBreakBeforeModifier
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
	public class ParagraphPropertiesBeforeAutoSpacingModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesBeforeAutoSpacingModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseBeforeAutospacing; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphBeforeAutoSpacingModifier(newValue);
		}
	}
	#endregion
	#region ParagraphBeforeAutoSpacingModifier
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
	public class ParagraphPropertiesAfterAutoSpacingModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesAfterAutoSpacingModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseAfterAutospacing; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphAfterAutoSpacingModifier(newValue);
		}
	}
	#endregion
	#region ParagraphAfterAutoSpacingModifier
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
	public class ParagraphPropertiesKeepWithNextModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesKeepWithNextModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseKeepWithNext; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphKeepWithNextModifier(newValue);
		}
	}
	#endregion
	#region ParagraphKeepWithNextModifier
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
	public class ParagraphPropertiesKeepLinesTogetherModifier : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesKeepLinesTogetherModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseKeepLinesTogether; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphKeepLinesTogetherModifier(newValue);
		}
	}
	#endregion
	#region ParagraphKeepLinesTogetherModifier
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
	public class ParagraphPropertiesWidowOrphanControl : ParagraphPropertiesBooleanModifier {
		public ParagraphPropertiesWidowOrphanControl(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseWidowOrphanControl; } }
		protected override ParagraphPropertyModifier<bool> CreateModifier(bool newValue) {
			return new ParagraphWidowOrphaControlModifier(newValue);
		}
	}
	#endregion
	#region ParagraphWidowOrphaControlModifier
	public class ParagraphWidowOrphaControlModifier : ParagraphPropertyModifier<bool> {
		public ParagraphWidowOrphaControlModifier(bool widowOrphanControl)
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
	public class ParagraphPropertiesOutlineLevelModifier : ParagraphPropertiesModifier<int> {
		public ParagraphPropertiesOutlineLevelModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseOutlineLevel; } }
		protected override ParagraphPropertyModifier<int> CreateModifier(int newValue) {
			return new ParagraphOutlineLevelModifier(newValue);
		}
	}
	#endregion
	#region ParagraphOutlineLevelModifier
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
	public class ParagraphPropertiesBackColorModifier : ParagraphPropertiesColorModifier {
		public ParagraphPropertiesBackColorModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseBackColor; } }
		protected override ParagraphPropertyModifier<System.Drawing.Color> CreateModifier(System.Drawing.Color newValue) {
			return new ParagraphBackColorModifier(newValue);
		}
	}
	#endregion
	#region ParagraphPropertiesLeftBorderModifier
	public class ParagraphPropertiesLeftBorderModifier : ParagraphPropertiesBorderInfoModifier {
		public ParagraphPropertiesLeftBorderModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseLeftBorder; } }
		protected override ParagraphPropertyModifier<BorderInfo> CreateModifier(BorderInfo newValue) {
			return new ParagraphLeftBorderModifier(newValue);
		}
	}
	#endregion
	#region ParagraphLeftBorderModifier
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
	public class ParagraphPropertiesRightBorderModifier : ParagraphPropertiesBorderInfoModifier {
		public ParagraphPropertiesRightBorderModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseRightBorder; } }
		protected override ParagraphPropertyModifier<BorderInfo> CreateModifier(BorderInfo newValue) {
			return new ParagraphRightBorderModifier(newValue);
		}
	}
	#endregion
	#region ParagraphRightBorderModifier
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
	public class ParagraphPropertiesTopBorderModifier : ParagraphPropertiesBorderInfoModifier {
		public ParagraphPropertiesTopBorderModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseTopBorder; } }
		protected override ParagraphPropertyModifier<BorderInfo> CreateModifier(BorderInfo newValue) {
			return new ParagraphTopBorderModifier(newValue);
		}
	}
	#endregion
	#region ParagraphTopBorderModifier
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
	public class ParagraphPropertiesBottomBorderModifier : ParagraphPropertiesBorderInfoModifier {
		public ParagraphPropertiesBottomBorderModifier(PieceTable pieceTable) : base(pieceTable) { }
		public override ParagraphFormattingOptions.Mask Mask { get { return ParagraphFormattingOptions.Mask.UseBottomBorder; } }
		protected override ParagraphPropertyModifier<BorderInfo> CreateModifier(BorderInfo newValue) {
			return new ParagraphBottomBorderModifier(newValue);
		}
	}
	#endregion
	#region ParagraphBottomBorderModifier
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
	public class ParagraphPropertiesUseValueModifier : ParagraphPropertyModifier<ParagraphFormattingOptions.Mask> {
		bool useValue;
		public ParagraphPropertiesUseValueModifier(ParagraphFormattingOptions.Mask mask, bool useValue)
			: base(mask) {
			this.useValue = useValue;
		}
		public override ParagraphFormattingOptions.Mask GetParagraphPropertyValue(Paragraph paragraph) {
			return paragraph.ParagraphProperties.Info.UseValue;
		}
		public override void ModifyParagraph(Paragraph paragraph, ParagraphIndex paragraphIndex) {
			paragraph.ParagraphProperties.Info.UseValue = GetNewMask(paragraph.ParagraphProperties.Info.UseValue);
		}
		ParagraphFormattingOptions.Mask GetNewMask(ParagraphFormattingOptions.Mask oldMask) {
			if (useValue)
				return oldMask | NewValue;
			else
				return oldMask & ~NewValue;
		}
	}
	#endregion
}
