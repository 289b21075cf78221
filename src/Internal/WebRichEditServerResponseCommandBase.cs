/*
 * Commands that answer with data. The response commands fill their result and, unless they say
 * otherwise, add the font names the client does not hold yet. The session-starting commands
 * switch the manager to a session and answer its id and the document's content as chunks with
 * their character and paragraph property caches.
 */
using System.Collections;
using DevExpress.Web.ASPxRichEdit.Export;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public abstract class WebRichEditServerResponseCommandBase : WebRichEditCommandBase {
		protected WebRichEditServerResponseCommandBase() { }
		protected WebRichEditServerResponseCommandBase(Hashtable parameters) : base(parameters) { }
		protected abstract void FillHashtable(Hashtable result);
		protected virtual bool CanHaveFontInfoCache { get { return true; } }
		protected override void ExecuteInternal(Hashtable result) {
			FillHashtable(result);
			if (CanHaveFontInfoCache)
				result.Add("fontInfoCache", WorkSession.FontInfoCache.GetNames(ClientFontInfoCacheLength ?? 0));
		}
	}
	public abstract class InitSessionCommand : WebRichEditServerResponseCommandBase {
		protected InitSessionCommand(Hashtable parameters) : base(parameters) { }
		public abstract void SwitchSession();
		public abstract bool IsNewDocument { get; }
		protected virtual bool AllowedExecute { get { return true; } }
		protected string GetWorkDirectory() {
			return Manager.WorkDirectory;
		}
		protected override void FillHashtable(Hashtable result) {
			if (!AllowedExecute)
				return;
			SwitchSession();
			result.Add("sid", WorkSession.ID);
			result.Add("isNewDocument", IsNewDocument);
			CharacterFormattingInfoExporter characterExporter = new CharacterFormattingInfoExporter(WorkSession.FontInfoCache);
			ParagraphFormattingInfoExporter paragraphExporter = new ParagraphFormattingInfoExporter();
			ChunkHashtableCollection chunks = new ChunkHashtableCollection { new Chunk(DocumentModel.MainPieceTable, characterExporter, paragraphExporter) };
			result.Add("chunks", chunks.ToHashtableCollection());
			result.Add("characterPropertiesCache", characterExporter.Cache);
			result.Add("paragraphPropertiesCache", paragraphExporter.Cache);
		}
	}
}
