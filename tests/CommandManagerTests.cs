using System;
using System.Collections;
using System.IO;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using Xunit;

namespace RichEdit.Tests {
	public class CommandManagerTests : IDisposable {
		readonly string workDirectory = Path.Combine(Path.GetTempPath(), "re-work-" + Guid.NewGuid().ToString("N"));
		readonly CommandManager manager;
		public CommandManagerTests() {
			Directory.CreateDirectory(workDirectory);
			manager = new CommandManager(workDirectory);
		}
		public void Dispose() {
			Directory.Delete(workDirectory, true);
		}
		Hashtable Run(string sid, params string[] commands) {
			string json = "{\"sid\":" + (sid == null ? "null" : "\"" + sid + "\"") + ",\"commands\":[" + string.Join(",", commands) + "]}";
			return (Hashtable)CommandManager.FromJSON(manager.ProcessCallback(json));
		}
		static string Command(CommandType type, int incId, int editIncId, string serverParams) {
			return "{\"type\":" + (int)type + ",\"incId\":" + incId + ",\"editIncId\":" + editIncId + ",\"serverParams\":" + serverParams + "}";
		}
		static Hashtable Result(Hashtable answer, int index) {
			return (Hashtable)((ArrayList)answer["results"])[index];
		}
		DocumentModel Model(Hashtable answer) {
			return RichEditWorkSession.Find((string)answer["sid"]).RichEdit.Model.DocumentModel;
		}
		Hashtable Open(string file) {
			return Run(null, Command(CommandType.OpenDocument, 1, 0, "{\"src\":\"" + file + "\"}"));
		}
		static string ChunkText(Hashtable result) {
			return (string)((Hashtable)((ArrayList)result["chunks"])[0])["text"];
		}

		[Fact]
		public void NewDocumentAnswersASessionWithAnEmptyDocument() {
			Hashtable answer = Run(null, Command(CommandType.NewDocument, 1, 0, "{}"));
			Hashtable result = Result(answer, 0);
			Assert.Equal(answer["sid"], result["sid"]);
			Assert.Equal(true, result["isNewDocument"]);
			Assert.Equal("\r", ChunkText(result));
			Assert.Single((ArrayList)((Hashtable)((ArrayList)result["chunks"])[0])["paragraphs"]);
		}
		[Fact]
		public void OpenDocumentAnswersTheTextOfATxtAndADocx() {
			File.WriteAllText(Path.Combine(workDirectory, "a.txt"), "First\nSecond\n");
			Assert.Equal("First\rSecond\r", ChunkText(Result(Open("a.txt"), 0)));
			var server = new ASPxInternalRichEditDocumentServer();
			server.Model.DocumentModel.SetParagraphs(new[] { "Word", "document" });
			Directory.CreateDirectory(Path.Combine(workDirectory, "sub"));
			server.SaveDocument(Path.Combine(workDirectory, "sub", "b.docx"), DocumentFormat.OpenXml);
			Assert.Equal("Word\rdocument\r", ChunkText(Result(Open("sub\\\\b.docx"), 0)));
		}
		[Fact]
		public void OpenDocumentRefusesAPathOutsideTheWorkDirectory() {
			File.WriteAllText(workDirectory + "2.txt", "outside");
			try {
				Assert.Throws<ArgumentException>(() => Open("..\\\\" + Path.GetFileName(workDirectory) + "2.txt"));
			}
			finally {
				File.Delete(workDirectory + "2.txt");
			}
		}
		[Fact]
		public void SaveDocumentWritesTheFileItWasOpenedFromInItsFormat() {
			string txt = Path.Combine(workDirectory, "a.txt");
			File.WriteAllText(txt, "One\nTwo");
			string sid = (string)Open("a.txt")["sid"];
			File.WriteAllText(txt, "changed on disk");
			Run(sid, Command(CommandType.SaveDocument, 2, 0, "{}"));
			Assert.Equal("One\r\nTwo", File.ReadAllText(txt));
		}
	}
}
