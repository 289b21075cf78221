/*
 * Swaps a custom document model into a rich-edit document server through a chain of factory
 * overrides. The outer server's CreateInnerServer builds the inner server, and the inner server's
 * CreateDocumentModelCore builds an ASPxDocumentModel. That model overrides CreateNew and
 * CreateImageCache so that it produces its own type and uses a PersistentImageCache.
 */
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office.Model;
using DevExpress.Office;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class ASPxInternalRichEditDocumentServer : InternalRichEditDocumentServer {
		protected internal override InnerRichEditDocumentServer CreateInnerServer(DevExpress.XtraRichEdit.Model.DocumentModel documentModel) {
			// When no model is passed, the one-argument constructor is used and model creation is
			// left to the base server; otherwise the given model is handed on as is.
			if (documentModel == null)
				return new ASPxInnerRichEditDocumentServer(this);
			return new ASPxInnerRichEditDocumentServer(this, documentModel);
		}
	}

	public class ASPxInnerRichEditDocumentServer : InnerRichEditDocumentServer {
		public ASPxInnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner)
			: base(owner) {
		}
		public ASPxInnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner, DevExpress.XtraRichEdit.Model.DocumentModel documentModel)
			: base(owner, documentModel) {
		}
		protected override DevExpress.XtraRichEdit.Model.DocumentModel CreateDocumentModelCore() {
			return new ASPxDocumentModel();
		}		
	}

	public class ASPxDocumentModel : DevExpress.XtraRichEdit.Model.DocumentModel {
		public ASPxDocumentModel()
			: base() {
		}
		protected internal ASPxDocumentModel(bool addDefaultsList, bool changeDefaultTableStyle)
			: base(addDefaultsList, changeDefaultTableStyle) {
		}
		/// <summary>
		/// Both CreateNew overloads are overridden so that new models made from this one stay of
		/// this type rather than reverting to the base model type.
		/// </summary>
		public override DevExpress.XtraRichEdit.Model.DocumentModel CreateNew() {
			return new ASPxDocumentModel();
		}
		public override DevExpress.XtraRichEdit.Model.DocumentModel CreateNew(bool addDefaultLists, bool changeDefaultTableStyle) {
			return new ASPxDocumentModel(addDefaultLists, changeDefaultTableStyle);
		}
		/// <summary>
		/// Each model gets its own PersistentImageCache, bound to this model instance.
		/// </summary>
		protected override ImageCacheBase CreateImageCache() {
			return new PersistentImageCache(this);
		}
	}
}
