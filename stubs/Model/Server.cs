// Stand-in for the outside document server library: it creates the document model through
// overridable factories, opens and saves plain text (.txt) and Office Open XML (.docx, see
// OpenXml.cs), saves HTML (.html, the print export) and refuses every other format before a file
// is written. It also holds the image caches: the persistent one is shared by the whole application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Office.Model;
using DevExpress.XtraRichEdit.Export.Html;
using DevExpress.XtraRichEdit.Model;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DevExpress.Web.ASPxRichEdit.v14.2")]

namespace DevExpress.XtraRichEdit {
	public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc, ePub }
	public class DocumentSaveOptions {
		public string CurrentFileName { get; set; }
		public DocumentFormat CurrentFormat { get; set; }
		public bool CanSaveToCurrentFileName { get; set; }
	}
}
namespace DevExpress.Office.Model {
	public class ImageCacheBase {
		readonly Dictionary<int, byte[]> images = new Dictionary<int, byte[]>();
		protected virtual Dictionary<int, byte[]> Images { get { return images; } }
		public int AddImage(byte[] data) {
			lock (Images) {
				int id = Images.Count + 1;
				Images.Add(id, data);
				return id;
			}
		}
		public byte[] GetImage(int id) {
			lock (Images) {
				byte[] data;
				return Images.TryGetValue(id, out data) ? data : null;
			}
		}
	}
	/// Keeps its images beyond one document model: every instance shares one store.
	public class PersistentImageCache : ImageCacheBase {
		static readonly Dictionary<int, byte[]> sharedImages = new Dictionary<int, byte[]>();
		public PersistentImageCache(DocumentModel documentModel) { }
		protected override Dictionary<int, byte[]> Images { get { return sharedImages; } }
	}
}
namespace DevExpress.XtraRichEdit.Internal {
	public interface IInnerRichEditDocumentServerOwner { }
	public class InnerRichEditDocumentServer {
		public InnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner) {
			DocumentModel = CreateDocumentModelCore();
		}
		public InnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner, DocumentModel documentModel) {
			DocumentModel = documentModel;
		}
		protected virtual DocumentModel CreateDocumentModelCore() { return new DocumentModel(); }
		public DocumentModel DocumentModel { get; private set; }
	}
	public class InternalRichEditDocumentServer : IInnerRichEditDocumentServerOwner {
		public InternalRichEditDocumentServer() {
			Model = CreateInnerServer(null);
		}
		protected internal virtual InnerRichEditDocumentServer CreateInnerServer(DocumentModel documentModel) {
			return documentModel == null ? new InnerRichEditDocumentServer(this) : new InnerRichEditDocumentServer(this, documentModel);
		}
		public InnerRichEditDocumentServer Model { get; private set; }
		public static DocumentFormat GetDocumentFormat(string fileName) {
			switch (Path.GetExtension(fileName).ToLowerInvariant()) {
				case ".txt": return DocumentFormat.PlainText;
				case ".docx": return DocumentFormat.OpenXml;
				case ".rtf": return DocumentFormat.Rtf;
				case ".htm": case ".html": return DocumentFormat.Html;
				case ".mht": return DocumentFormat.Mht;
				case ".xml": return DocumentFormat.WordML;
				case ".odt": return DocumentFormat.OpenDocument;
				case ".doc": return DocumentFormat.Doc;
				case ".epub": return DocumentFormat.ePub;
				default: return DocumentFormat.Undefined;
			}
		}
		static NotSupportedException FormatNotSupported(DocumentFormat format) {
			return new NotSupportedException(string.Format("The '{0}' document format is not supported.", format));
		}
		public void LoadDocument(string fileName) {
			DocumentFormat format = GetDocumentFormat(fileName);
			using (FileStream stream = File.OpenRead(fileName))
				LoadDocument(stream, format);
			DocumentSaveOptions options = Model.DocumentModel.DocumentSaveOptions;
			options.CurrentFileName = fileName;
			options.CurrentFormat = format;
			options.CanSaveToCurrentFileName = true;
		}
		/// <summary>
		/// Only plain text and Office Open XML load in this stub. RTF, HTML and every other format
		/// throw NotSupportedException before the model is touched, unlike the library's document
		/// server, which also loads RTF and HTML.
		/// </summary>
		public void LoadDocument(Stream stream, DocumentFormat format) {
			List<string> paragraphs;
			if (format == DocumentFormat.PlainText) {
				string text = new StreamReader(stream, Encoding.UTF8, true).ReadToEnd();
				paragraphs = text.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None).ToList();
				if (paragraphs.Count > 1 && paragraphs[paragraphs.Count - 1].Length == 0)
					paragraphs.RemoveAt(paragraphs.Count - 1);
			}
			else if (format == DocumentFormat.OpenXml) {
				new OpenXmlDocumentFormat(Model.DocumentModel).Load(stream);
				return;
			}
			else
				throw FormatNotSupported(format);
			Model.DocumentModel.SetParagraphs(paragraphs);
		}
		/// The document is written whole before the file is created, so a refused format leaves no file.
		public void SaveDocument(string fileName, DocumentFormat format) {
			using (MemoryStream stream = new MemoryStream()) {
				SaveDocument(stream, format);
				File.WriteAllBytes(fileName, stream.ToArray());
			}
		}
		/// <summary>
		/// Saving covers only Office Open XML, plain text (paragraphs joined with CRLF) and HTML,
		/// all as UTF-8 without a byte order mark. An RTF target throws NotSupportedException in
		/// this stub, unlike the library's document server, which writes RTF.
		/// </summary>
		public void SaveDocument(Stream stream, DocumentFormat format) {
			DocumentModel documentModel = Model.DocumentModel;
			if (format == DocumentFormat.OpenXml) {
				new OpenXmlDocumentFormat(documentModel).Save(stream);
				return;
			}
			string text;
			if (format == DocumentFormat.PlainText)
				text = string.Join("\r\n", documentModel.MainPieceTable.Paragraphs.Select(p => p.Text));
			else if (format == DocumentFormat.Html)
				text = new HtmlExporter(documentModel).Export();
			else
				throw FormatNotSupported(format);
			byte[] bytes = new UTF8Encoding(false).GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
