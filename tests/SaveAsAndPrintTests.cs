/*
 * These tests cover Save As, Save, Download and Print through callbacks and page requests to
 * Default.aspx via the shared Site fixture. Commands are written as raw JSON with numeric types.
 * The sid returned when a file is opened is carried into later callbacks, or into the query string
 * as the editor's Session field for Download and Print. Each test checks the files written under
 * Documents or the text of the response.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;
using DevExpress.Web.ASPxRichEdit.Internal;
using Xunit;

namespace RichEdit.Tests {
	public class SaveAsAndPrintTests : IClassFixture<Site> {
		readonly Site site;
		public SaveAsAndPrintTests(Site site) {
			this.site = site;
		}
		Hashtable Commands(string sid, string commands) {
			// An empty sid string is sent when opening, and the server answers with a new session
			// id.
			string answer = site.Callback("Default.aspx", "{\"sid\":\"" + sid + "\",\"commands\":[" + commands + "]}");
			Assert.StartsWith("0|", answer);
			return (Hashtable)CommandManager.FromJSON(answer.Substring(2));
		}
		string Open(string file) {
			// Type 2 with a "src" parameter opens a file relative to the work directory.
			return (string)Commands("", "{\"type\":2,\"incId\":1,\"serverParams\":{\"src\":\"" + file + "\"}}")["sid"];
		}
		static string SaveAs(string folderPath, string fileName, string fileExtension) {
			return "{\"type\":12,\"incId\":2,\"serverParams\":{\"folderPath\":\"" + folderPath + "\",\"fileName\":\"" + fileName + "\",\"fileExtension\":\"" + fileExtension + "\"}}";
		}
		string Query(string sid) {
			// The field name is the editor id followed by "$Session", URL-encoded because it
			// contains "$".
			return HttpUtility.UrlEncode(Site.EditorId + "$Session") + "=" + sid;
		}
		[Fact]
		public void SaveAsWritesTheNewFileAndMakesItTheOneSaveWritesTo() {
			string documents = Path.Combine(site.Folder, "Documents");
			Directory.CreateDirectory(Path.Combine(documents, "Letters"));
			File.WriteAllText(Path.Combine(documents, "source.txt"), "Dear reader\nYours");
			string sid = Open("source.txt");
			// After JSON decoding, the folder path is \Letters\ inside the work directory. The
			// extension picks the .docx format.
			Commands(sid, SaveAs("\\\\Letters\\\\", "first", ".docx"));
			string saved = Path.Combine(documents, "Letters", "first.docx");
			Assert.True(File.Exists(saved));
			// Opening the saved file in a new session shows the text made it into the .docx.
			Hashtable opened = (Hashtable)((ArrayList)Commands("", "{\"type\":2,\"incId\":1,\"serverParams\":{\"src\":\"Letters\\\\first.docx\"}}")["results"])[0];
			Assert.Equal("Dear reader\rYours\r", ((Hashtable)((ArrayList)opened["chunks"])[0])["text"]);
			// The file is deleted first, so its return after the type 3 command shows that Save
			// now writes to first.docx and not to source.txt.
			File.Delete(saved);
			Commands(sid, "{\"type\":3,\"incId\":3}");
			Assert.True(File.Exists(saved));
			// "..\\.." climbs above the work directory. The error text comes back in the callback
			// answer and no file is written.
			string refused = site.Callback("Default.aspx", "{\"sid\":\"" + sid + "\",\"commands\":[" + SaveAs("..\\\\..", "escaped", ".txt") + "]}");
			Assert.Contains("outside the work directory", refused);
			Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(site.Folder), "escaped.txt")));
			// The .rtf extension maps to a format that saving rejects with this message, and no
			// file is created.
			Assert.Contains("The 'Rtf' document format is not supported.", site.Callback("Default.aspx", "{\"sid\":\"" + sid + "\",\"commands\":[" + SaveAs("\\\\", "odd", ".rtf") + "]}"));
			Assert.False(File.Exists(Path.Combine(documents, "odd.rtf")));
		}
		[Fact]
		public void DownloadAnswersTheDocumentAsAnAttachmentOfTheType() {
			File.WriteAllText(Path.Combine(site.Folder, "Documents", "notes.txt"), "Line one\nLine two");
			// The Download field carries the extension that picks the format, and the attachment
			// name is built from the opened file's name with that extension.
			string answer = site.Host.GetWithHeaders("Default.aspx", Query(Open("notes.txt")) + "&" + HttpUtility.UrlEncode(Site.EditorId + "$Download") + "=.txt");
			Assert.Contains("Content-Disposition: attachment; filename=\"notes.txt\"", answer);
			// The headers end with a blank line. After it comes the text body, whose paragraphs
			// are joined by "\r\n".
			Assert.EndsWith("\n\nLine one\r\nLine two", answer);
			string html = site.Host.GetWithHeaders("Default.aspx", Query(Open("notes.txt")) + "&" + HttpUtility.UrlEncode(Site.EditorId + "$Download") + "=.html");
			Assert.Contains("Content-Disposition: attachment; filename=\"notes.html\"", html);
			Assert.Contains(">Line two</span></p>", html);
		}
		[Fact]
		public void PrintAnswersTheFormattedDocumentAsHtml() {
			File.WriteAllText(Path.Combine(site.Folder, "Documents", "print.txt"), "Bold words\nPlain");
			string sid = Open("print.txt");
			// [0,4] makes "Bold" bold. The paragraph change on [0,1] centers the first paragraph.
			Commands(sid, "{\"type\":7,\"incId\":2,\"editIncId\":1,\"serverParams\":{\"property\":2,\"state\":[[0,4,true]]}},"
				+ "{\"type\":8,\"incId\":3,\"editIncId\":2,\"serverParams\":{\"property\":0,\"state\":[[0,1,2]]}},{\"type\":4,\"incId\":4}");
			// Requesting the page with only the session field in the query returns the printable
			// HTML of that session's document.
			string html = site.Host.Get("Default.aspx", Query(sid));
			Assert.Contains("<p style=\"text-align: center;", html);
			Assert.Contains("font-weight: bold;\">Bold</span><span style=\"font-family: 'Times New Roman'; font-size: 12pt;\"> words</span>", html);
			Assert.Contains("<p style=\"text-align: left;", html);
			Assert.Contains("@page { size: 612pt 792pt;", html);
		}
	}
}
