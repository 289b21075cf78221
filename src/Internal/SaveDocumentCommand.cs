/*
 * Saves the document back to its current file and format, but only when a file name is set, the
 * format is known and the save options allow writing there. Otherwise it does nothing and adds
 * nothing to the result.
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class SaveDocumentCommand : WebRichEditCommandBase {
		public SaveDocumentCommand(Hashtable parameters) : base(parameters) { }
		protected override void ExecuteInternal(Hashtable result) {
			DocumentSaveOptions options = DocumentModel.DocumentSaveOptions;
			if (!string.IsNullOrEmpty(options.CurrentFileName) && options.CurrentFormat != DocumentFormat.Undefined && options.CanSaveToCurrentFileName)
				WorkSession.RichEdit.SaveDocument(options.CurrentFileName, options.CurrentFormat);
		}
		public override CommandType Type { get { return CommandType.SaveDocument; } }
	}
}
