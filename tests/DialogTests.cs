/*
 * These tests post dialog and file-manager callbacks through the shared Site fixture to an editor
 * page whose work directory is ~/Documents. Callback answers start with "0|". Dialog markup is
 * checked as text, and file-manager answers are parsed as JSON after that prefix. Each file
 * operation is checked against the disk. Page-level event handlers can cancel an operation and
 * return its error text to the client. An image upload goes through a separate form post and lands
 * in the host's image cache.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.IO;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Localization;
using Xunit;

namespace RichEdit.Tests {
	public class DialogTests : IClassFixture<Site> {
		readonly Site site;
		public DialogTests(Site site) {
			this.site = site;
		}
		/// <summary>
		/// Tabs and line breaks are removed so that the Contains checks do not depend on how the
		/// markup is indented.
		/// </summary>
		string Dialog(string name) {
			string answer = site.Callback("Default.aspx", "{\"dialog\":\"" + name + "\"}");
			Assert.StartsWith("0|", answer);
			return answer.Replace("\r", "").Replace("\n", "").Replace("\t", "");
		}
		/// <summary>
		/// The fileManager command is a pipe-separated string: an action name followed by its
		/// arguments.
		/// </summary>
		Hashtable FileManager(string page, string dialog, string command) {
			string answer = site.Callback(page, "{\"dialog\":\"" + dialog + "\",\"fileManager\":\"" + command + "\"}");
			// Substring(2) removes the "0|" prefix before parsing the JSON.
			return (Hashtable)CommandManager.FromJSON(answer.Substring(2));
		}
		[Fact]
		public void EachDialogOpensWithItsLocalizedTextsAndChoices() {
			Assert.Contains("dxpcHeader\" style=\"font-weight:bold;\">Open</div>", Dialog("OpenFileDialog"));
			string saveAs = Dialog("SaveFileDialog");
			Assert.Contains("Save As", saveAs);
			Assert.Contains("Text Files (*.txt)", saveAs);
			Assert.Contains("Insert Image", Dialog("InsertImageDialog"));
			string pageSetup = Dialog("PageSetupDialog");
			Assert.Contains("Page Setup", pageSetup);
			// Every PaperKind value must appear as an option, HTML-encoded the same way the page
			// encodes it.
			foreach (PaperKind kind in Enum.GetValues(typeof(PaperKind)))
				Assert.Contains(">" + System.Web.HttpUtility.HtmlEncode(RichEditLocalization.GetPaperKindDisplayName(kind)) + "</option>", pageSetup);
			foreach (ASPxRichEditStringId id in new[] { ASPxRichEditStringId.Portrait, ASPxRichEditStringId.Landscape, ASPxRichEditStringId.Continuous, ASPxRichEditStringId.NewPage,
				ASPxRichEditStringId.EvenPage, ASPxRichEditStringId.OddPage, ASPxRichEditStringId.WholeDocument, ASPxRichEditStringId.CurrentSection,
				ASPxRichEditStringId.SelectedSections, ASPxRichEditStringId.ThisPointForward })
				Assert.Contains(ASPxRichEditLocalizer.GetString(id), pageSetup);
			// A zero measurement is shown as 0.00 followed by an HTML-encoded double quote.
			Assert.Contains("value=\"0.00&quot;\"", pageSetup);
			string paragraph = Dialog("ParagraphDialog");
			Assert.Contains("Paragraph", paragraph);
			foreach (string text in new[] { "Left", "Right", "Centered", "Justified", "Body Text", "Level 1", "Level 9", "(none)", "First line", "Hanging",
				"Single", "1.5 lines", "Double", "Multiple", "Exactly", "At least" })
				Assert.Contains(">" + text + "</option>", paragraph);
		}
		[Fact]
		public void OpenFormFileManagerListsDocumentsAndRenamesAndCreatesFoldersOnDisk() {
			// The .png file is in the work directory but is not a document type, so the listing
			// must omit it.
			File.WriteAllText(Path.Combine(site.Folder, "Documents", "picture.png"), "not a document");
			Hashtable listing = FileManager("Default.aspx", "OpenFileDialog", "Refresh");
			ArrayList items = (ArrayList)listing["items"];
			Assert.Contains(items.ToArray(), item => (string)((Hashtable)item)["name"] == "Welcome.txt");
			Assert.DoesNotContain(items.ToArray(), item => (string)((Hashtable)item)["name"] == "picture.png");
			// "Create||Letters" leaves the middle field empty, so the folder is created at the
			// root of the work directory.
			FileManager("Default.aspx", "OpenFileDialog", "Create||Letters");
			Assert.True(Directory.Exists(Path.Combine(site.Folder, "Documents", "Letters")));
			File.WriteAllText(Path.Combine(site.Folder, "Documents", "draft.txt"), "draft");
			FileManager("Default.aspx", "OpenFileDialog", "Rename|draft.txt|final.txt");
			Assert.True(File.Exists(Path.Combine(site.Folder, "Documents", "final.txt")));
			// The path climbs out of Documents toward the site's web.config. The answer reports
			// failure and the file is left in place.
			Hashtable refused = (Hashtable)FileManager("Default.aspx", "OpenFileDialog", "Delete|../web.config")["result"];
			Assert.Equal(false, refused["success"]);
			Assert.True(File.Exists(Path.Combine(site.Folder, "web.config")));
		}
		/// <summary>
		/// This sends a multipart post that carries the callback fields plus one file in the file
		/// manager's upload field.
		/// </summary>
		string UploadDocument(string page, string fileName) {
			string[] fields = { "__CALLBACKID", Site.EditorId, "__CALLBACKPARAM", "{\"dialog\":\"OpenFileDialog\",\"fileManager\":\"Upload|\"}", "__VIEWSTATE", "" };
			string answer = site.Host.Post(page, fields, "RichEdit$OpenFileDialog$FileManager", fileName, new byte[] { 65, 66 });
			// The answer's "error" is an empty string on success and the handler's error text when
			// the upload is cancelled.
			return (string)((Hashtable)((Hashtable)CommandManager.FromJSON(answer.Substring(2)))["result"])["error"];
		}
		[Fact]
		public void AnUploadedDocumentLandsInTheWorkDirectory() {
			// The two uploaded bytes 65 and 66 are ASCII and read back as "AB".
			Assert.Equal("", UploadDocument("Default.aspx", "uploaded.txt"));
			Assert.Equal("AB", File.ReadAllText(Path.Combine(site.Folder, "Documents", "uploaded.txt")));
		}
		[Fact]
		public void PageHandlersOfTheDocumentSelectorEventsCanCancelEachCommandWithAnErrorText() {
			// A single handler refuses every operation and puts its event args type name into the
			// error text, so each assertion shows which event fired.
			string page = site.AddPage("Guarded.aspx", "<script runat=\"server\">void Refuse(object sender, DevExpress.Web.FileManagerActionEventArgsBase e) { e.Cancel = true; e.ErrorText = \"Refused \" + e.GetType().Name; }</script>"
				+ "<dxre:ASPxRichEdit ID=\"RichEdit\" runat=\"server\" WorkDirectory=\"~/Documents\" OnDocumentSelectorItemDeleting=\"Refuse\" OnDocumentSelectorFolderCreating=\"Refuse\""
				+ " OnDocumentSelectorItemMoving=\"Refuse\" OnDocumentSelectorItemRenaming=\"Refuse\" OnDocumentSelectorFileUploading=\"Refuse\" />");
			string documents = Path.Combine(site.Folder, "Documents");
			File.WriteAllText(Path.Combine(documents, "keep.txt"), "keep");
			Directory.CreateDirectory(Path.Combine(documents, "Kept"));
			Assert.Equal("Refused FileManagerItemDeleteEventArgs", ((Hashtable)FileManager(page, "OpenFileDialog", "Delete|keep.txt")["result"])["error"]);
			Assert.Equal("Refused FileManagerFolderCreateEventArgs", ((Hashtable)FileManager(page, "OpenFileDialog", "Create||New")["result"])["error"]);
			Assert.Equal("Refused FileManagerItemMoveEventArgs", ((Hashtable)FileManager(page, "OpenFileDialog", "Move|keep.txt|Kept")["result"])["error"]);
			Assert.Equal("Refused FileManagerItemRenameEventArgs", ((Hashtable)FileManager(page, "OpenFileDialog", "Rename|keep.txt|other.txt")["result"])["error"]);
			// An upload can also be cancelled, and it reports its own event args type.
			Assert.Equal("Refused FileManagerFileUploadEventArgs", UploadDocument(page, "refused.txt"));
			// Nothing changed on disk: the file is still there, and no folder and no upload were
			// created.
			Assert.True(File.Exists(Path.Combine(documents, "keep.txt")));
			Assert.False(Directory.Exists(Path.Combine(documents, "New")));
			Assert.False(File.Exists(Path.Combine(documents, "refused.txt")));
		}
		[Fact]
		public void AnUploadedImageGoesIntoTheImageCacheAndAnotherFileIsRefused() {
			string[] fields = { "__VIEWSTATE", "", "RichEdit$Dialog", "InsertImageDialog" };
			byte[] image = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
			// This is a plain form post to the image uploader, not a callback, so the answer is
			// JSON without the "0|" prefix.
			Hashtable answer = (Hashtable)CommandManager.FromJSON(site.Host.Post("Default.aspx", fields, "RichEdit$InsertImageDialog$uplImage", "photo.png", image));
			Assert.Equal(true, answer["isValid"]);
			// callbackData holds the integer key under which the uploaded bytes are cached. They
			// come back unchanged.
			Assert.Equal(image, site.Host.GetCachedImage(int.Parse((string)answer["callbackData"])));
			// A .txt file is refused by the image uploader, and its name appears in the error
			// text.
			answer = (Hashtable)CommandManager.FromJSON(site.Host.Post("Default.aspx", fields, "RichEdit$InsertImageDialog$uplImage", "notes.txt", new byte[] { 65 }));
			Assert.Equal(false, answer["isValid"]);
			Assert.Contains("notes.txt", (string)answer["errorText"]);
		}
	}
}
