/*
 * Saves the document under the folder, name and extension the save form gathered, in the format
 * the extension names, and makes that file the document's current one, so that a later save
 * writes there. A path that leads outside the work directory is refused.
 */
using System;
using System.Collections;
using System.IO;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class SaveAsDocumentCommand : WebRichEditCommandBase {
		public SaveAsDocumentCommand(Hashtable parameters) : base(parameters) { }
		protected override void ExecuteInternal(Hashtable result) {
			string workDirectory = Manager.WorkDirectory;
			string file = Parameters["folderPath"] + "\\" + Parameters["fileName"] + Parameters["fileExtension"];
			string filePath = Path.GetFullPath(UrlUtils.ResolvePhysicalPath(workDirectory + "\\" + file));
			if (!OpenDocumentCommand.IsInsideDirectory(filePath, UrlUtils.ResolvePhysicalPath(workDirectory)))
				throw new ArgumentException("The specified file is outside the work directory.");
			DocumentFormat format = InternalRichEditDocumentServer.GetDocumentFormat(filePath);
			WorkSession.RichEdit.SaveDocument(filePath, format);
			DocumentSaveOptions options = DocumentModel.DocumentSaveOptions;
			options.CurrentFileName = filePath;
			options.CurrentFormat = format;
			options.CanSaveToCurrentFileName = true;
		}
		public override CommandType Type { get { return CommandType.SaveAsDocument; } }
	}
}
