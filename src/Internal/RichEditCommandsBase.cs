/*
 * Turns one client command's request into an edit of the document model and an answer for the
 * client. CommandManager builds the command from its request table and then passes itself to
 * Execute. Execute stores the manager, because the work session and document model are reached
 * through it, and returns a table holding the command's type and incId, which ExecuteInternal
 * fills. Model-changing commands apply their edit only when their editIncId is newer than the id
 * the document last recorded, and do it inside one update batch. State commands take a position,
 * length and value from the first entry of "state" and apply a character or paragraph style over
 * that range.
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web;
using DevExpress.XtraRichEdit.Internal;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region DocumentCommands
	#region WebRichEditCommandBase
	/// <summary>
	/// Subclasses supply Type and ExecuteInternal. Manager stays null until Execute runs, so
	/// WorkSession and DocumentModel cannot be used from a constructor.
	/// </summary>
	public abstract class WebRichEditCommandBase {
		protected CommandManager Manager { get; private set; }
		protected RichEditWorkSession WorkSession { get { return Manager.WorkSession; } set { Manager.WorkSession = value; } }
		protected DocumentModel DocumentModel { get { return WorkSession.RichEdit.Model.DocumentModel; } }
		protected Hashtable Parameters { get; set; }
		protected internal int IncrementalId { get; set; }
		protected internal int EditIncrementalId { get; set; }
		protected internal int? ClientFontInfoCacheLength { get; set; }
		public abstract CommandType Type { get; }
		protected abstract void ExecuteInternal(Hashtable result);
		protected WebRichEditCommandBase(Hashtable parameters) {
			// serverParams holds the command's own arguments. A request without it gets an empty
			// table, so later lookups give null instead of failing.
			Parameters = (Hashtable)parameters["serverParams"] ?? new Hashtable();
			// A missing incId converts from null to 0.
			IncrementalId = Convert.ToInt32(parameters["incId"]);
			// -1 marks a command that carries no edit id; the synchronize base compares it with
			// the document's last executed edit id.
			EditIncrementalId = parameters.ContainsKey("editIncId") ? Convert.ToInt32(parameters["editIncId"]) : -1;
			// Without fiIndex this stays null, and response commands then pass 0 to the font name
			// cache.
			if (parameters.ContainsKey("fiIndex")) {
				ClientFontInfoCacheLength = Convert.ToInt32(parameters["fiIndex"]);
			}
		}
		/// <summary>
		/// Gives empty Parameters, incId 0, editIncId -1 and no font cache length.
		/// </summary>
		protected WebRichEditCommandBase() : this(new Hashtable()) { }
		protected internal Hashtable Execute(CommandManager manager) {
			// Must come first, because WorkSession and DocumentModel are both read through
			// Manager.
			Manager = manager;
			Hashtable result = CreateHashtable();
			ExecuteInternal(result);
			return result;
		}
		/// <summary>
		/// Echoing type and incId lets the client match each result to its request. An override can
		/// add keys before ExecuteInternal fills the table.
		/// </summary>
		protected virtual Hashtable CreateHashtable() {
			Hashtable result = new Hashtable() {
			{ "type", (int)Type },
			{ "incId", IncrementalId }
		};
			return result;
		}
	}
	#endregion
	#region WebRichEditSynchronizeModelCommandBase
	public abstract class WebRichEditSynchronizeModelCommandBase : WebRichEditCommandBase {
		#region MULTI
		protected WebRichEditSynchronizeModelCommandBase(Hashtable parameters)
			: base(parameters) {
		}
		#endregion
		protected override void ExecuteInternal(Hashtable result) {
			// Skips stale or repeated edits. With LastExecutedEditCommandId at 5, an editIncId of
			// 6 runs and records 6, while a resent 6 or a 4 changes nothing. The default -1 runs
			// only if the recorded id is below -1.
			if (EditIncrementalId > DocumentModel.LastExecutedEditCommandId) {
				DocumentModel.BeginUpdate();
				// The finally keeps BeginUpdate and EndUpdate paired when the edit throws. In that
				// case the id below is not recorded and the exception goes on to the caller.
				try {
					PerformModifyModel();
				}
				finally {
					DocumentModel.EndUpdate();
				}
				DocumentModel.LastExecutedEditCommandId = EditIncrementalId;
			}
		}
		protected abstract void PerformModifyModel();
		protected PieceTable GetPieceTable() {
			return DocumentModel.MainPieceTable;
		}
		protected void ApplyParagraphStyle(Paragraph paragraph) {
			string paragraphStyle = (string)Parameters["paragraphStyle"];
			if (paragraphStyle != null)
				paragraph.ParagraphStyleIndex = DocumentModel.ParagraphStyles.GetStyleIndexByName(paragraphStyle);
		}
		protected void ApplyParagraphFormatting(Paragraph paragraph) {
			Hashtable paragraphFormattingInfo = (Hashtable)Parameters["paragraphProperties"];
			// An explicit property table wins over a cache index when a request sends both.
			if (paragraphFormattingInfo != null) {
				CopyParagraphPropertiesFromHashtable(paragraph.ParagraphProperties.Info, paragraphFormattingInfo);
				return;
			}
			// Whole JSON numbers arrive as boxed int, so this unboxing works. A missing key gives
			// null and leaves the paragraph's formatting unchanged.
			int? paragraphFormattingIndex = (int?)Parameters["paragraphPropertiesIndex"];
			if (paragraphFormattingIndex.HasValue)
				paragraph.ParagraphProperties.CopyFrom(DocumentModel.Cache.ParagraphFormattingCache[paragraphFormattingIndex.Value]);
		}
		protected void CopyParagraphPropertiesFromHashtable(ParagraphFormattingBase formatting, Hashtable ht) {
			ParagraphFormattingBaseExporter exporter = new ParagraphFormattingBaseExporter();
			exporter.RestoreInfo(ht, formatting);
		}
		protected void ApplySectionProperties(Section section) {
			// The as cast ignores a value that is not a table instead of throwing.
			Hashtable sectionPropertyInfo = Parameters["sectionProperties"] as Hashtable;
			if (sectionPropertyInfo != null) {
				CopySectionPropertiesFromHashtable(section, sectionPropertyInfo);
			}
		}
		protected void CopySectionPropertiesFromHashtable(Section section, Hashtable ht) {
			WebSectionPropertiesExporter exporter = new WebSectionPropertiesExporter();
			exporter.RestoreInfo(ht, section);
		}
		protected ArrayList ToArrayList() {
			// "state" must be a list whose first item is itself a list, and the command state is
			// built from that inner list.
			return (ArrayList)((ArrayList)Parameters["state"])[0];
		}
	}
	#endregion
	#region WebRichEditStateCommandBase<T>
	public abstract class WebRichEditStateCommandBase<T> : WebRichEditSynchronizeModelCommandBase {
		#region MULTI
		protected WebRichEditStateCommandBase(Hashtable parameters)
			: base(parameters) {
		}
		#endregion
		protected override void PerformModifyModel() {
			PieceTable pieceTable = GetPieceTable();
			CommandState<T> state = GetState();
			PerformModifyModelCore(pieceTable, state);
		}
		protected abstract void PerformModifyModelCore(PieceTable pieceTable, CommandState<T> state);
		CommandState<T> GetState() {
			return new CommandState<T>(ToArrayList());
		}
	}
	#endregion
	#region ApplyCharacterStyleCommand
	public class ApplyCharacterStyleCommand : WebRichEditStateCommandBase<string> {
		#region MULTI
		public ApplyCharacterStyleCommand(Hashtable parameters) : base(parameters) { }
		#endregion
		public override CommandType Type { get { return CommandType.ApplyCharacterStyle; } }
		protected override void PerformModifyModelCore(PieceTable pieceTable, CommandState<string> state) {
			// A zero-length range applies no character style. ApplyParagraphStyleCommand below
			// applies its style without this check.
			if (state.Length > 0) {
				pieceTable.ApplyCharacterStyle(state.Position, state.Length, DocumentModel.CharacterStyles.GetStyleIndexByName(state.Value));
			}
		}
	}
	#endregion
	#region ApplyParagraphStyleCommand
	public class ApplyParagraphStyleCommand : WebRichEditStateCommandBase<string> {
		#region MULTI
		public ApplyParagraphStyleCommand(Hashtable parameters) : base(parameters) { }
		#endregion
		public override CommandType Type { get { return CommandType.ApplyParagraphStyle; } }
		protected override void PerformModifyModelCore(PieceTable pieceTable, CommandState<string> state) {
			pieceTable.ApplyParagraphStyle(state.Position, state.Length, DocumentModel.ParagraphStyles.GetStyleIndexByName(state.Value));
		}
	}
	#endregion
	#endregion
}
