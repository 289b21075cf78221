/*
 * Stand-in for an outside web controls library: its upload control. It renders a file input named
 * by its UniqueID. When the page is posted with a file under that name, the control (on load) checks
 * the file's extension against ValidationSettings.AllowedFileExtensions, raises FileUploadComplete
 * for an allowed file, and answers the post itself with JSON {"isValid":…,"callbackData":…,
 * "errorText":…} in place of the page. No client-side script is written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum UploadControlUploadMode { Auto, Standard, Advanced }

	public class UploadControlClientSideEvents : ClientSideEvents {
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "FileUploadStart", "FileUploadComplete", "FilesUploadComplete" });
		}
		public string FileUploadStart { get { return GetEventHandler("FileUploadStart"); } set { SetEventHandler("FileUploadStart", value); } }
		public string FileUploadComplete { get { return GetEventHandler("FileUploadComplete"); } set { SetEventHandler("FileUploadComplete", value); } }
		public string FilesUploadComplete { get { return GetEventHandler("FilesUploadComplete"); } set { SetEventHandler("FilesUploadComplete", value); } }
	}
	public class UploadControlValidationSettings : PropertiesBase {
		public UploadControlValidationSettings(IPropertiesOwner owner) : base(owner) { }
		// Extensions with or without the dot, any case; none means every file is allowed.
		[TypeConverter(typeof(StringArrayConverter))]
		public string[] AllowedFileExtensions { get { return (string[])GetObjectProperty("AllowedFileExtensions", new string[0]); } set { SetObjectProperty("AllowedFileExtensions", null, value); } }
		internal bool IsAllowed(string fileName) { return FileNames.HasExtension(fileName, AllowedFileExtensions); }
	}

	public class UploadedFile {
		readonly HttpPostedFile file;
		byte[] bytes;
		internal UploadedFile(HttpPostedFile file) { this.file = file; }
		public string FileName { get { return Path.GetFileName(file.FileName ?? ""); } }
		public string ContentType { get { return file.ContentType; } }
		public long ContentLength { get { return file.ContentLength; } }
		public bool IsValid { get; internal set; }
		public Stream FileContent { get { return file.InputStream; } }
		public byte[] FileBytes {
			get {
				if (bytes == null) {
					bytes = new byte[file.ContentLength];
					file.InputStream.Position = 0;
					int read = 0, n;
					while (read < bytes.Length && (n = file.InputStream.Read(bytes, read, bytes.Length - read)) > 0)
						read += n;
				}
				return bytes;
			}
		}
		public void SaveAs(string fileName) { file.SaveAs(fileName); }
	}
	public class FileUploadCompleteEventArgs : EventArgs {
		public FileUploadCompleteEventArgs(UploadedFile uploadedFile) {
			UploadedFile = uploadedFile;
			IsValid = true;
			CallbackData = ErrorText = "";
		}
		public UploadedFile UploadedFile { get; private set; }
		public string CallbackData { get; set; }
		public bool IsValid { get; set; }
		public string ErrorText { get; set; }
	}
	public delegate void FileUploadCompleteEventHandler(object sender, FileUploadCompleteEventArgs e);

	public class ASPxUploadControl : ASPxWebControl {
		readonly UploadControlValidationSettings validationSettings;
		readonly UploadControlClientSideEvents clientSideEvents = new UploadControlClientSideEvents();
		UploadedFile[] uploadedFiles;
		public ASPxUploadControl() { validationSettings = new UploadControlValidationSettings(this); }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UploadControlValidationSettings ValidationSettings { get { return validationSettings; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UploadControlClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		/// <summary>
		/// UploadMode and ShowClearFileSelectionButton are stored, but rendering ignores them and
		/// always writes one plain file input with no clear button. In the library they choose the
		/// upload technique and show a button that clears the selection.
		/// </summary>
		public UploadControlUploadMode UploadMode { get { return (UploadControlUploadMode)(ViewState["UploadMode"] ?? UploadControlUploadMode.Auto); } set { ViewState["UploadMode"] = value; } }
		public bool ShowClearFileSelectionButton { get { return (bool)(ViewState["ShowClearFileSelectionButton"] ?? true); } set { ViewState["ShowClearFileSelectionButton"] = value; } }
		public event FileUploadCompleteEventHandler FileUploadComplete;
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { validationSettings }; }

		// The files posted in this request under the control's UniqueID (empty when none).
		public UploadedFile[] UploadedFiles {
			get {
				if (uploadedFiles == null) {
					List<HttpPostedFile> posted = FileNames.GetPostedFiles(Context, UniqueID);
					uploadedFiles = new UploadedFile[posted.Count];
					for (int i = 0; i < posted.Count; i++)
						uploadedFiles[i] = new UploadedFile(posted[i]);
				}
				return uploadedFiles;
			}
		}
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (UploadedFiles.Length == 0 || UploadedFiles[0].FileName.Length == 0)
				return;
			// Only the first posted file is checked and reported. The library raises
			// FileUploadComplete once for each uploaded file.
			FileUploadCompleteEventArgs args = ProcessUpload(UploadedFiles[0]);
			Hashtable answer = new Hashtable();
			answer["isValid"] = args.IsValid;
			answer["callbackData"] = args.CallbackData;
			answer["errorText"] = args.ErrorText;
			HttpResponse response = Context.Response;
			response.Clear();
			response.ContentType = "application/json";
			response.Write(JsonText.Write(answer));
			response.End();
		}
		// A form that posts files must be sent as multipart.
		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			if (Page != null && Page.Form != null)
				Page.Form.Enctype = "multipart/form-data";
		}
		FileUploadCompleteEventArgs ProcessUpload(UploadedFile file) {
			FileUploadCompleteEventArgs args = new FileUploadCompleteEventArgs(file);
			// Only the extension is checked. The library's validation settings also enforce a
			// maximum file size, which this stub has no setting for.
			file.IsValid = validationSettings.IsAllowed(file.FileName);
			if (!file.IsValid) {
				args.IsValid = false;
				args.ErrorText = "The file type is not allowed: " + file.FileName;
			} else if (FileUploadComplete != null)
				FileUploadComplete(this, args);
			return args;
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			if (validationSettings.AllowedFileExtensions.Length > 0)
				writer.AddAttribute("accept", string.Join(",", Array.ConvertAll(validationSettings.AllowedFileExtensions, FileNames.NormalizeExtension)));
			if (!ClientEnabled || !IsEnabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}
}
