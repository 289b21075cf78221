/*
 * Supplies the default English texts for the rich edit control, keyed by ASPxRichEditStringId
 * members. ASPxRichEditLocalizer fills its table in PopulateStringTable. Its static constructor
 * registers a provider whose factory builds an ASPxRichEditResourcesLocalizer. That object wraps a
 * fresh ASPxRichEditLocalizer and names a resx and a resource assembly. GetString always reads
 * through Active, so callers get the text of whichever localizer the framework currently holds as
 * active, not necessarily this table.
 */
using System;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Localization.Internal;
using DevExpress.Web.Localization;

namespace DevExpress.Web.ASPxRichEdit.Localization {
	/// <summary>
	/// A resource-backed localizer for the same ids. It passes a new ASPxRichEditLocalizer instance
	/// to its base constructor and overrides only the two resource names below. All lookup
	/// behaviour comes from ASPxResLocalizerBase.
	/// </summary>
	public class ASPxRichEditResourcesLocalizer : ASPxResLocalizerBase<ASPxRichEditStringId> {
		public ASPxRichEditResourcesLocalizer()
			: base(new ASPxRichEditLocalizer()) {
		}
		/// <summary>
		/// The assembly name is a fixed string that includes the version suffix. It must change
		/// whenever the assembly is renamed or re-versioned.
		/// </summary>
		protected override string GlobalResourceAssemblyName { get { return "DevExpress.Web.ASPxRichEdit.v14.2"; } }
		/// <summary>
		/// This is the resx base name, namespace included, under which the localized texts are
		/// looked up.
		/// </summary>
		protected override string ResxName { get { return "DevExpress.Web.ASPxRichEdit.LocalizationRes"; } }
	}
	/// <summary>
	/// The built-in localizer. Its string table holds the English defaults added in
	/// PopulateStringTable, and its static members route lookups through the active localizer for
	/// ASPxRichEditStringId.
	/// </summary>
	public class ASPxRichEditLocalizer : XtraLocalizer<ASPxRichEditStringId> {
		/// <summary>
		/// The static constructor runs before the first call to any static member of this class,
		/// such as GetString. So the provider is registered before Active is read there. It passes
		/// CreateResLocalizerInstance as a factory delegate, not an instance.
		/// </summary>
		static ASPxRichEditLocalizer() {
			SetActiveLocalizerProvider(new ASPxActiveLocalizerProvider<ASPxRichEditStringId>(CreateResLocalizerInstance));
		}
		/// <summary>
		/// This single factory serves both the provider registered above and CreateResXLocalizer.
		/// Both paths therefore produce the same kind of resource localizer.
		/// </summary>
		static XtraLocalizer<ASPxRichEditStringId> CreateResLocalizerInstance() {
			return new ASPxRichEditResourcesLocalizer();
		}
		/// <summary>
		/// The lookup goes to Active, not to this class's own table. The result therefore follows
		/// whichever localizer is active at the time of the call.
		/// </summary>
		public static string GetString(ASPxRichEditStringId id) { return Active.GetLocalizedString(id); }
		/// <summary>
		/// This override returns a fresh resource localizer on each call by reusing the static
		/// factory.
		/// </summary>
		public override XtraLocalizer<ASPxRichEditStringId> CreateResXLocalizer() {
			return CreateResLocalizerInstance();
		}
		#region PopulateStringTable
		/// <summary>
		/// Each AddString call pairs one enum member with one literal. Several ids share the same
		/// text but keep separate entries: Font, GroupFont and FontTitle are all "Font", and
		/// PageMailings and GroupMailMerge are both "Mail Merge". As a result, a translation can
		/// word them differently. For example, the table maps GroupPageSetup and PageSetupTitle to
		/// "Page Setup".
		/// </summary>
		protected override void PopulateStringTable() {
			// These are labels and choices for the font dialog. Note that BoldItalic's text is the
			// single word "BoldItalic", as written here.
			AddString(ASPxRichEditStringId.Font, "Font");
			AddString(ASPxRichEditStringId.FontStyle, "Font style");
			AddString(ASPxRichEditStringId.Normal, "Normal");
			AddString(ASPxRichEditStringId.Bold, "Bold");
			AddString(ASPxRichEditStringId.Italic, "Italic");
			AddString(ASPxRichEditStringId.BoldItalic, "BoldItalic");
			AddString(ASPxRichEditStringId.FontSize, "Font size");
			AddString(ASPxRichEditStringId.FontColor, "Font color");
			AddString(ASPxRichEditStringId.UnderlineStyle, "Underline style");
			AddString(ASPxRichEditStringId.UnderlineColor, "Underline color");
			AddString(ASPxRichEditStringId.Effects, "Effect");
			AddString(ASPxRichEditStringId.AllCaps, "All caps");
			AddString(ASPxRichEditStringId.Hidden, "Hidden");
			AddString(ASPxRichEditStringId.UnderlineWordsOnly, "Underline words only");
			
			// These are captions for the paragraph dialog: its two tabs, alignment, outline level,
			// indentation, spacing and pagination.
			AddString(ASPxRichEditStringId.ParagraphTab0, "Indents And Spacing");
			AddString(ASPxRichEditStringId.ParagraphTab1, "Line And Page Breaks");
			AddString(ASPxRichEditStringId.General, "General");
			AddString(ASPxRichEditStringId.Alignment, "Alignment");
			AddString(ASPxRichEditStringId.Left, "Left");
			AddString(ASPxRichEditStringId.Right, "Right");
			AddString(ASPxRichEditStringId.Centered, "Centered");
			AddString(ASPxRichEditStringId.Justified, "Justified");
			AddString(ASPxRichEditStringId.OutlineLevel, "Outline level");
			AddString(ASPxRichEditStringId.BodyText, "Body Text");
			AddString(ASPxRichEditStringId.Level, "Level");
			AddString(ASPxRichEditStringId.Indentation, "Indentation");
			AddString(ASPxRichEditStringId.Special, "Special");
			AddString(ASPxRichEditStringId.By, "By");
			// This id's text includes the parentheses, "(none)", so it reads as a placeholder
			// choice rather than a word.
			AddString(ASPxRichEditStringId.none, "(none)");
			AddString(ASPxRichEditStringId.FirstLine, "First line");
			AddString(ASPxRichEditStringId.Hanging, "Hanging");
			AddString(ASPxRichEditStringId.Spacing, "Spacing");
			AddString(ASPxRichEditStringId.Before, "Before");
			AddString(ASPxRichEditStringId.LineSpacing, "Line spacing");
			AddString(ASPxRichEditStringId.At, "At");
			AddString(ASPxRichEditStringId.After, "After");
			AddString(ASPxRichEditStringId.Single, "Single");
			// The text here is a fixed literal, "1.5 lines", with a period as the decimal
			// separator whatever the current culture.
			AddString(ASPxRichEditStringId.spacing_1_5_lines, "1.5 lines");
			AddString(ASPxRichEditStringId.Double, "Double");
			AddString(ASPxRichEditStringId.Multiple, "Multiple");
			AddString(ASPxRichEditStringId.Exactly, "Exactly");
			AddString(ASPxRichEditStringId.AtLeast, "At least");
			AddString(ASPxRichEditStringId.NoSpace, "Don't add space between paragraph of the same style");
			AddString(ASPxRichEditStringId.Pagination, "Pagination");
			AddString(ASPxRichEditStringId.KLT, "Keep lines together");
			AddString(ASPxRichEditStringId.PBB, "Page break before");
			
			// These are labels for the save and download dialog.
			AddString(ASPxRichEditStringId.SaveToServer, "Save file to the server");
			AddString(ASPxRichEditStringId.DownloadCopy, "Download a copy");
			AddString(ASPxRichEditStringId.FolderPath, "Folder path");
			AddString(ASPxRichEditStringId.FileType, "File type");
			AddString(ASPxRichEditStringId.FileName, "File name");
			AddString(ASPxRichEditStringId.ChooseType, "Choose download file type");
			AddString(ASPxRichEditStringId.SaveFileAs, "Save file as");

			// These are texts for the page setup dialog: orientation, section start kinds,
			// apply-to scopes and tab captions. CancelButton is added at the end of this block.
			AddString(ASPxRichEditStringId.Portrait, "Portrait");
			AddString(ASPxRichEditStringId.Landscape, "Landscape");
			AddString(ASPxRichEditStringId.Continuous, "Continuous");
			AddString(ASPxRichEditStringId.NewPage, "New page");
			AddString(ASPxRichEditStringId.EvenPage, "Even page");
			AddString(ASPxRichEditStringId.OddPage, "Odd page");
			AddString(ASPxRichEditStringId.WholeDocument, "Whole document");
			AddString(ASPxRichEditStringId.CurrentSection, "Current section");
			AddString(ASPxRichEditStringId.SelectedSections, "Selected sections");
			AddString(ASPxRichEditStringId.ThisPointForward, "This point forward");
			AddString(ASPxRichEditStringId.Margins, "Margins");
			AddString(ASPxRichEditStringId.Paper, "Paper");
			AddString(ASPxRichEditStringId.Layout, "Layout");
			AddString(ASPxRichEditStringId.Top, "Top");
			AddString(ASPxRichEditStringId.Bottom, "Bottom");
			AddString(ASPxRichEditStringId.Orientation, "Orientation");
			AddString(ASPxRichEditStringId.PaperSize, "Paper size");
			AddString(ASPxRichEditStringId.Width, "Width");
			AddString(ASPxRichEditStringId.Height, "Height");
			AddString(ASPxRichEditStringId.Section, "Section");
			AddString(ASPxRichEditStringId.SectionStart, "Section start");
			AddString(ASPxRichEditStringId.HeadersAndFooters, "Headers and footers");
			AddString(ASPxRichEditStringId.DifferentOddAndEven, "Different odd and even");
			AddString(ASPxRichEditStringId.DifferentFirstPage, "Different first page");
			AddString(ASPxRichEditStringId.ApplyTo, "Apply to");
			AddString(ASPxRichEditStringId.CancelButton, "Cancel");
			
			// These are shared dialog button captions. SaveAsButton's text is "Save", and
			// InsertButton and PageInsert both read "Insert".
			AddString(ASPxRichEditStringId.OkButton, "OK");
			AddString(ASPxRichEditStringId.OpenButton, "Open");
			AddString(ASPxRichEditStringId.SaveAsButton, "Save");
			AddString(ASPxRichEditStringId.DownloadButton, "Download");
			AddString(ASPxRichEditStringId.SelectButton, "Select");
			AddString(ASPxRichEditStringId.InsertButton, "Insert");
			AddString(ASPxRichEditStringId.ChangeButton, "Change");

			// These are texts for the insert image dialog, covering both the web address and the
			// local upload paths.
			AddString(ASPxRichEditStringId.InsertImage_FromWeb, "From the web (URL)");
			AddString(ASPxRichEditStringId.InsertImage_FromLocal, "From your computer");
			AddString(ASPxRichEditStringId.InsertImage_EnterUrl, "Enter image web address");
			AddString(ASPxRichEditStringId.InsertImage_UploadInstructions, "Browse your computer for the image file to upload");
			AddString(ASPxRichEditStringId.InsertImage_ImagePreview, "Image preview");
			
			// These are ribbon tab captions. This one is written with a single ampersand, "Header
			// & Footer".
			AddString(ASPxRichEditStringId.PageFile, "File");
			AddString(ASPxRichEditStringId.PageHome, "Home");
			AddString(ASPxRichEditStringId.PageInsert, "Insert");
			AddString(ASPxRichEditStringId.PagePageLayout, "Page Layout");
			AddString(ASPxRichEditStringId.PageReferences, "References");
			AddString(ASPxRichEditStringId.PageMailings, "Mail Merge");
			AddString(ASPxRichEditStringId.PageReview, "Review");
			AddString(ASPxRichEditStringId.PageView, "View");
			AddString(ASPxRichEditStringId.PageHeaderAndFooter, "Header & Footer");
			AddString(ASPxRichEditStringId.PageTable, "Table");
			AddString(ASPxRichEditStringId.PagePicture, "Picture");

			// These are ribbon group captions. Some match a tab caption, such as "View" and "Mail
			// Merge", but they remain separate ids.
			AddString(ASPxRichEditStringId.GroupUndo, "Undo");
			AddString(ASPxRichEditStringId.GroupFont, "Font");
			AddString(ASPxRichEditStringId.GroupParagraph, "Paragraph");
			AddString(ASPxRichEditStringId.GroupClipboard, "Clipboard");
			AddString(ASPxRichEditStringId.GroupEditing, "Editing");
			AddString(ASPxRichEditStringId.GroupCommon, "Common");
			AddString(ASPxRichEditStringId.GroupStyles, "Styles");
			AddString(ASPxRichEditStringId.GroupZoom, "Zoom");
			AddString(ASPxRichEditStringId.GroupShow, "Show");
			AddString(ASPxRichEditStringId.GroupIllustrations, "Illustrations");
			AddString(ASPxRichEditStringId.GroupText, "Text");
			AddString(ASPxRichEditStringId.GroupTables, "Tables");
			AddString(ASPxRichEditStringId.GroupSymbols, "Symbols");
			AddString(ASPxRichEditStringId.GroupLinks, "Links");
			AddString(ASPxRichEditStringId.GroupPages, "Pages");
			// The text is stored with two ampersands, "Header && Footer", while the tab caption
			// above and the table groups below use one. Any treatment of the ampersand is left to
			// the code that renders the caption.
			AddString(ASPxRichEditStringId.GroupHeaderFooter, "Header && Footer");
			AddString(ASPxRichEditStringId.GroupHeaderFooterToolsDesignClose, "Close");
			AddString(ASPxRichEditStringId.GroupHeaderFooterToolsDesignNavigation, "Navigation");
			AddString(ASPxRichEditStringId.GroupHeaderFooterToolsDesignOptions, "Options");
			AddString(ASPxRichEditStringId.GroupMailMerge, "Mail Merge");
			AddString(ASPxRichEditStringId.GroupDocumentViews, "Document Views");
			AddString(ASPxRichEditStringId.GroupPageSetup, "Page Setup");
			AddString(ASPxRichEditStringId.GroupDocumentProtection, "Protect");
			AddString(ASPxRichEditStringId.GroupDocumentProofing, "Proofing");
			AddString(ASPxRichEditStringId.GroupDocumentComment, "Comment");
			AddString(ASPxRichEditStringId.GroupDocumentTracking, "Tracking");
			AddString(ASPxRichEditStringId.GroupTableOfContents, "Table of Contents");
			AddString(ASPxRichEditStringId.GroupFloatingPictureToolsArrange, "Arrange");
			AddString(ASPxRichEditStringId.GroupFloatingPictureToolsShapeStyles, "Shape Styles");
			AddString(ASPxRichEditStringId.GroupCaptions, "Captions");
			AddString(ASPxRichEditStringId.GroupPageBackground, "Background");
			AddString(ASPxRichEditStringId.GroupDocumentLanguage, "Language");
			AddString(ASPxRichEditStringId.GroupView, "View");
			AddString(ASPxRichEditStringId.GroupTableToolsDesignTableStyleOptions, "Table Style Options");
			AddString(ASPxRichEditStringId.GroupTableToolsDesignTableStyles, "Table Styles");
			AddString(ASPxRichEditStringId.GroupTableToolsDesignBordersAndShadings, "Borders & Shadings");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutTable, "Table");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutRowsAndColumns, "Rows & Columns");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutMerge, "Merge");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutCellSize, "Cell Size");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutAlignment, "Alignment");

			// These cover a validation message, the full screen command and its description, and
			// the titles of the dialogs and the error window.
			AddString(ASPxRichEditStringId.RequiredFieldError, "This field is required");
			AddString(ASPxRichEditStringId.MenuCmd_ToggleFullScreen, "Full Screen");
			AddString(ASPxRichEditStringId.MenuCmd_ToggleFullScreenDescription, "Enable / disable the full screen mode.");
			AddString(ASPxRichEditStringId.SaveAsFileTitle, "Save As");
			AddString(ASPxRichEditStringId.OpenFileTitle, "Open");
			AddString(ASPxRichEditStringId.FontTitle, "Font");
			AddString(ASPxRichEditStringId.ParagraphTitle, "Paragraph");
			AddString(ASPxRichEditStringId.PageSetupTitle, "Page Setup");
			AddString(ASPxRichEditStringId.ColumnsTitle, "Columns");
			AddString(ASPxRichEditStringId.InsertImageTitle, "Insert Image");
			AddString(ASPxRichEditStringId.ErrorTitle, "Error");

			//ruler
			AddString(ASPxRichEditStringId.RulerMarginLeftTitle, "Margin Left");
			// These are tooltip titles for the ruler's margin and indent handles.
			AddString(ASPxRichEditStringId.RulerMarginRightTitle, "Margin Right");
			AddString(ASPxRichEditStringId.RulerFirstLineIdentTitle, "First Line Ident");
			AddString(ASPxRichEditStringId.RulerHangingIdentTitle, "Hanging Ident");
			AddString(ASPxRichEditStringId.RulerLeftIdentTitle, "Left Ident");
			AddString(ASPxRichEditStringId.RulerRightIdentTitle, "Right Ident");

			// These are names of margin presets. MarginsNormal has its own id, although its text
			// is the same "Normal" used in the font style list.
			AddString(ASPxRichEditStringId.MarginsNormal, "Normal");
			AddString(ASPxRichEditStringId.MarginsNarrow, "Narrow");
			AddString(ASPxRichEditStringId.MarginsModerate, "Moderate");
			AddString(ASPxRichEditStringId.MarginsWide, "Wide");

			#region OnCommandExectution
			// This is the only confirmation text in the table. It asks before an action that would
			// discard unsaved document data.
			AddString(ASPxRichEditStringId.ConfirmOnLosingChanges, "Are you sure you want to perform the action? All unsaved document data will be lost.");
			#endregion
		}
		#endregion
	}
}
