/*
 * These xUnit tests drive CommandManager directly. Each test writes a file into a private temp
 * work directory, opens it through an OpenDocument command, then sends JSON command batches to
 * ProcessCallback and parses the JSON answer back into Hashtables. Sessions are identified by the
 * "sid" string in each answer. The document model is reached through RichEditWorkSession.Find, so
 * assertions can inspect runs, paragraphs, sections and styles after each batch. Most edit
 * commands take a state array whose first two numbers select a range of log positions, and the
 * tests trace which runs, paragraphs or sections that range covers.
 */
using System;
using System.Collections;
using System.IO;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace RichEdit.Tests {
	/// <summary>
	/// xUnit creates a new instance for every test, so each test gets its own work directory and
	/// CommandManager; Dispose removes the directory afterwards.
	/// </summary>
	public class CommandManagerTests : IDisposable {
		/// <summary>
		/// A fresh GUID in the name keeps test instances from sharing files in the temp folder.
		/// </summary>
		readonly string workDirectory = Path.Combine(Path.GetTempPath(), "re-work-" + Guid.NewGuid().ToString("N"));
		readonly CommandManager manager;
		public CommandManagerTests() {
			Directory.CreateDirectory(workDirectory);
			manager = new CommandManager(workDirectory);
		}
		/// <summary>
		/// The recursive delete also removes subfolders and files that tests create, such as "sub"
		/// and the saved .docx.
		/// </summary>
		public void Dispose() {
			Directory.Delete(workDirectory, true);
		}
		/// <summary>
		/// Builds the request body {"sid":...,"commands":[...]}. A null sid becomes the JSON
		/// literal null rather than a quoted string, so the server starts a new session.
		/// </summary>
		Hashtable Run(string sid, params string[] commands) {
			string json = "{\"sid\":" + (sid == null ? "null" : "\"" + sid + "\"") + ",\"commands\":[" + string.Join(",", commands) + "]}";
			// ProcessCallback answers a JSON string. FromJSON turns it into nested Hashtable and
			// ArrayList objects, and the top-level object is cast to Hashtable.
			return (Hashtable)CommandManager.FromJSON(manager.ProcessCallback(json));
		}
		/// <summary>
		/// The type is written as its integer value. serverParams is spliced in raw, so callers
		/// must pass valid JSON text.
		/// </summary>
		static string Command(CommandType type, int incId, int editIncId, string serverParams) {
			return "{\"type\":" + (int)type + ",\"incId\":" + incId + ",\"editIncId\":" + editIncId + ",\"serverParams\":" + serverParams + "}";
		}
		/// <summary>
		/// Picks the answer for one command from the "results" array by its position in that array.
		/// </summary>
		static Hashtable Result(Hashtable answer, int index) {
			return (Hashtable)((ArrayList)answer["results"])[index];
		}
		/// <summary>
		/// The sid from an answer leads to the live session, so tests see the server's model and
		/// not a copy from the JSON.
		/// </summary>
		DocumentModel Model(Hashtable answer) {
			return RichEditWorkSession.Find((string)answer["sid"]).RichEdit.Model.DocumentModel;
		}
		Hashtable Open(string file) {
			return Run(null, Command(CommandType.OpenDocument, 1, 0, "{\"src\":\"" + file + "\"}"));
		}
		/// <summary>
		/// Returns the text of the first chunk only. That is the whole text for the small documents
		/// used here.
		/// </summary>
		static string ChunkText(Hashtable result) {
			return (string)((Hashtable)((ArrayList)result["chunks"])[0])["text"];
		}

		/// <summary>
		/// Every call overwrites the same doc.txt and opens it as a new session.
		/// </summary>
		string NewSession(string text) {
			File.WriteAllText(Path.Combine(workDirectory, "doc.txt"), text);
			return (string)Open("doc.txt")["sid"];
		}
		DocumentModel Model(string sid) {
			return RichEditWorkSession.Find(sid).RichEdit.Model.DocumentModel;
		}
		/// <summary>
		/// Wraps a property id and one [start, length, value...] state entry into a change command.
		/// Convert.ToInt32 lets any of the property enums be passed as object.
		/// </summary>
		static string Change(CommandType type, int incId, int editIncId, object property, string state) {
			return Command(type, incId, editIncId, "{\"property\":" + Convert.ToInt32(property) + ",\"state\":[" + state + "]}");
		}

		[Fact]
		public void ChangeCharacterPropertiesSplitsTheRunAndSetsTheValueWithItsUseFlag() {
			string sid = NewSession("Hello world");
			// State [6,5,true] covers positions 6 through 10 of "Hello world", which is "world".
			// The run is split there.
			Run(sid, Change(CommandType.ChangeCharacterProperties, 2, 1, JSONCharacterFormattingProperty.FontBold, "[6,5,true]"));
			var runs = Model(sid).MainPieceTable.Paragraphs[0].Runs;
			// The .txt loader adds a trailing paragraph mark "\r" as its own run.
			Assert.Equal(new[] { "Hello ", "world", "\r" }, runs.ConvertAll(r => r.Text));
			Assert.False(runs[0].CharacterProperties.Info.FontBold);
			Assert.True(runs[1].CharacterProperties.Info.FontBold);
			// Besides the value, the change sets the matching use flag, so the run's own
			// formatting overrides its style.
			Assert.Equal(CharacterFormattingOptions.Mask.UseFontBold, runs[1].CharacterProperties.Info.UseValue);
			// A fourth element of false resets the value and also clears the use flag.
			Run(sid, Change(CommandType.ChangeCharacterProperties, 3, 2, JSONCharacterFormattingProperty.FontBold, "[6,5,false,false]"));
			Assert.False(runs[1].CharacterProperties.Info.FontBold);
			Assert.Equal(CharacterFormattingOptions.Mask.UseNone, runs[1].CharacterProperties.Info.UseValue);
		}
		[Fact]
		public void AChangeWhoseEditIncIdIsNotAboveTheLastExecutedChangesNothing() {
			string sid = NewSession("Hello");
			// Both commands carry editIncId 5. The first runs, and the second is not above the
			// last executed 5, so the bold change is skipped.
			Run(sid, Change(CommandType.ChangeCharacterProperties, 2, 5, JSONCharacterFormattingProperty.FontItalic, "[0,5,true]"),
				Change(CommandType.ChangeCharacterProperties, 3, 5, JSONCharacterFormattingProperty.FontBold, "[0,5,true]"));
			// editIncId 4 is below 5, so the font size change in this later batch is ignored too.
			Run(sid, Change(CommandType.ChangeCharacterProperties, 4, 4, JSONCharacterFormattingProperty.FontSize, "[0,5,20]"));
			CharacterFormattingBase info = Model(sid).MainPieceTable.Paragraphs[0].Runs[0].CharacterProperties.Info;
			Assert.True(info.FontItalic);
			Assert.False(info.FontBold);
			// 24 half-points, the unchanged default of 12 pt.
			Assert.Equal(24, info.DoubleFontSize);
		}
		[Fact]
		public void ChangeParagraphPropertiesSetsAlignmentAndBorderOfTheParagraphsInTheRange() {
			string sid = NewSession("One\nTwo\nThree");
			string border = "{\"0\":1,\"1\":-16777216,\"2\":10,\"3\":0,\"4\":false,\"5\":true}";
			// "One\rTwo\rThree\r" has its paragraphs at positions 0-3, 4-7 and 8-13. Alignment
			// [5,0,...] has length 0 but still touches the paragraph that holds position 5, the
			// second. The border range [0,5] reaches positions 0-4, so it covers the first two
			// paragraphs.
			Run(sid, Change(CommandType.ChangeParagraphProperties, 2, 1, JSONParagraphFormattingProperty.Alignment, "[5,0,2]"),
				Change(CommandType.ChangeParagraphProperties, 3, 2, JSONParagraphFormattingProperty.TopBorder, "[0,5," + border + "]"));
			var paragraphs = Model(sid).MainPieceTable.Paragraphs;
			Assert.Equal(ParagraphAlignment.Left, paragraphs[0].Alignment);
			Assert.Equal(ParagraphAlignment.Center, paragraphs[1].Alignment);
			// Each of the two changes adds its own use flag, so the second paragraph carries both.
			Assert.Equal(ParagraphFormattingOptions.Mask.UseAlignment | ParagraphFormattingOptions.Mask.UseTopBorder, paragraphs[1].ParagraphProperties.Info.UseValue);
			Assert.Equal(BorderLineStyle.Single, paragraphs[0].TopBorder.Style);
			Assert.True(paragraphs[1].TopBorder.Shadow);
			// The third paragraph lies outside [0,5] and keeps no border.
			Assert.Equal(BorderLineStyle.None, paragraphs[2].TopBorder.Style);
		}
		[Fact]
		public void ChangeSectionPropertiesTurnsThePageAndSetsAMarginInTwipsOnEachSectionOfTheRange() {
			string sid = NewSession("One\nTwo");
			DocumentModel model = Model(sid);
			// The sections are rebuilt so that each of the two paragraphs gets its own section,
			// and the range tests can tell them apart.
			model.Sections.Clear();
			model.Sections.Add(new Section(model, 0, 0));
			model.Sections.Add(new Section(model, 1, 1));
			// Landscape [0,4] covers positions 0-3, the first section only. MarginBottom [2,3]
			// covers positions 2-4 and crosses into the second section, so both get the margin.
			Run(sid, Change(CommandType.ChangeSectionProperties, 2, 1, JSONSectionProperty.Landscape, "[0,4,true]"),
				Change(CommandType.ChangeSectionProperties, 3, 2, JSONSectionProperty.MarginBottom, "[2,3,720]"));
			Section section = model.Sections[0];
			Assert.True(section.Page.Landscape);
			Assert.False(model.Sections[1].Page.Landscape);
			// The landscape page ends up 3300 model units wide, the same width a 15840-twip
			// landscape page loads with in the .docx test.
			Assert.Equal(3300, section.Page.Width);
			// The command sends 720 twips and the model stores 150, so one model unit here equals
			// 4.8 twips.
			Assert.Equal(150, section.Margins.Bottom);
			Assert.Equal(150, model.Sections[1].Margins.Bottom);
			// The Sections answer converts the margin back, and its cache holds 720 again.
			Hashtable properties = (Hashtable)Result(Run(sid, Command(CommandType.Sections, 4, 0, "{}")), 0)["sectionPropertiesCache"];
			Assert.Equal(720, ((Hashtable)properties["0"])["3"]);
		}
		[Fact]
		public void ApplyStyleCommandsSetTheStyleIndexOfRunsAndParagraphs() {
			string sid = NewSession("Plain text\nSecond");
			DocumentModel model = Model(sid);
			model.CharacterStyles.Add(new CharacterStyle(model, "Strong"));
			model.ParagraphStyles.Add(new ParagraphStyle(model, "Heading 1"));
			// [6,4] covers "text" in "Plain text\r". Position 12 lies inside "Second", which
			// starts at 11, so only the second paragraph takes the style.
			Run(sid, Command(CommandType.ApplyCharacterStyle, 2, 1, "{\"state\":[[6,4,\"Strong\"]]}"),
				Command(CommandType.ApplyParagraphStyle, 3, 2, "{\"state\":[[12,1,\"Heading 1\"]]}"));
			var paragraphs = model.MainPieceTable.Paragraphs;
			// The character style splits the first paragraph into "Plain ", "text" and "\r", and
			// only the middle run gets index 1, the newly added "Strong".
			Assert.Equal(new[] { 0, 1, 0 }, paragraphs[0].Runs.ConvertAll(r => r.CharacterStyleIndex));
			Assert.Equal(0, paragraphs[0].ParagraphStyleIndex);
			Assert.Equal(1, paragraphs[1].ParagraphStyleIndex);
		}
		[Fact]
		public void SectionsAndStylesAnswerTheirCollectionsWithPropertyCachesInIncIdOrder() {
			string sid = NewSession("One\nTwo");
			// Styles is sent first with incId 7 and Sections second with incId 3. The answer lists
			// Sections at index 0, so results follow incId order, not send order.
			Hashtable answer = Run(sid, Command(CommandType.Styles, 7, 0, "{}"), Command(CommandType.Sections, 3, 0, "{}"));
			Hashtable sections = Result(answer, 0);
			Assert.Equal((int)CommandType.Sections, sections["type"]);
			Hashtable section = (Hashtable)((ArrayList)sections["sections"])[0];
			Assert.Equal(0, section["logPosition"]);
			// The loaded text is "One\rTwo\r", and its single section reports 7 as its end log
			// position.
			Assert.Equal(7, section["endLogPosition"]);
			// Each section refers to its properties by a cache index, and that index must exist as
			// a key in the returned cache.
			Assert.True(((Hashtable)sections["sectionPropertiesCache"]).ContainsKey(section["sectionPropertiesCacheIndex"].ToString()));
			Hashtable styles = Result(answer, 1);
			// The first entry of every style collection must be flagged as the default.
			foreach (string kind in new[] { "characterStyles", "paragraphStyles", "tableStyles", "tableCellStyles", "numberingListStyles" }) {
				Hashtable style = (Hashtable)((ArrayList)((Hashtable)styles[kind])[kind])[0];
				Assert.Equal(true, style["isDefault"]);
			}
			Hashtable paragraphStyles = (Hashtable)styles["paragraphStyles"];
			Hashtable normal = (Hashtable)((ArrayList)paragraphStyles["paragraphStyles"])[0];
			Assert.Equal("Normal", normal["name"]);
			Hashtable cached = (Hashtable)((Hashtable)paragraphStyles["paragraphPropertiesCache"])[normal["paragraphPropertiesCacheIndex"].ToString()];
			Assert.Equal(true, cached["17"]);
			// The table style collection carries exactly one row properties entry in its cache.
			Assert.True(((Hashtable)((Hashtable)styles["tableStyles"])["tableRowPropertiesCache"]).Count == 1);
		}

		[Fact]
		public void NewDocumentAnswersASessionWithAnEmptyDocument() {
			// A null sid with NewDocument creates the session without any file.
			Hashtable answer = Run(null, Command(CommandType.NewDocument, 1, 0, "{}"));
			Hashtable result = Result(answer, 0);
			Assert.Equal(answer["sid"], result["sid"]);
			Assert.Equal(true, result["isNewDocument"]);
			// An empty document still holds one paragraph mark, so the text is "\r" with a single
			// paragraph.
			Assert.Equal("\r", ChunkText(result));
			Assert.Single((ArrayList)((Hashtable)((ArrayList)result["chunks"])[0])["paragraphs"]);
		}
		const string WordNamespace = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"";
		/// A .docx as a word processor writes it: styles, run, paragraph and section formatting.
		static void WriteDocx(string path) {
			using (WordprocessingDocument document = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document)) {
				MainDocumentPart main = document.AddMainDocumentPart();
				// Heading1 is stored with the display name "heading 1", and the model keeps that
				// name. Strong sets bold in its run properties, so the run's own bold also has a
				// style value to compare against.
				main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles("<w:styles " + WordNamespace + ">"
					+ "<w:style w:type=\"paragraph\" w:default=\"1\" w:styleId=\"Normal\"><w:name w:val=\"Normal\"/></w:style>"
					+ "<w:style w:type=\"paragraph\" w:styleId=\"Heading1\"><w:name w:val=\"heading 1\"/><w:pPr><w:jc w:val=\"center\"/></w:pPr></w:style>"
					+ "<w:style w:type=\"character\" w:styleId=\"Strong\"><w:name w:val=\"Strong\"/><w:rPr><w:b/></w:rPr></w:style></w:styles>");
				main.Document = new W.Document("<w:document " + WordNamespace + "><w:body>"
					+ "<w:p><w:pPr><w:pStyle w:val=\"Heading1\"/><w:pBdr><w:top w:val=\"double\" w:sz=\"4\" w:color=\"0000FF\"/></w:pBdr>"
					+ "<w:spacing w:line=\"360\" w:lineRule=\"auto\"/><w:ind w:left=\"720\" w:hanging=\"360\"/><w:jc w:val=\"center\"/></w:pPr>"
					+ "<w:r><w:rPr><w:rStyle w:val=\"Strong\"/><w:b/><w:color w:val=\"FF0000\"/><w:sz w:val=\"32\"/></w:rPr><w:t>Bold</w:t></w:r>"
					+ "<w:r><w:t xml:space=\"preserve\"> plain</w:t></w:r></w:p><w:p><w:r><w:t>Second</w:t></w:r></w:p>"
					+ "<w:sectPr><w:pgSz w:w=\"15840\" w:h=\"12240\" w:orient=\"landscape\"/><w:pgMar w:top=\"1440\" w:right=\"1440\" w:bottom=\"1440\" w:left=\"2880\" w:header=\"720\" w:footer=\"720\" w:gutter=\"0\"/></w:sectPr>"
					+ "</w:body></w:document>");
			}
		}
		/// <summary>
		/// Used both on first load and after a save and reopen, so every checked value has to
		/// survive the save unchanged.
		/// </summary>
		static void AssertDocxFormatting(DocumentModel model) {
			Assert.Equal(new[] { "Normal", "heading 1" }, model.ParagraphStyles.ConvertAll(s => s.StyleName));
			Paragraph first = model.MainPieceTable.Paragraphs[0];
			Assert.Equal(1, first.ParagraphStyleIndex);
			// Twips become model units by dividing by 4.8, so the 720 left indent becomes 150 and
			// the 360 hanging indent becomes 75. A line value of 360 with the auto rule is 1.5
			// lines. The color is masked with 0xFFFFFF to drop alpha, which leaves 0xFF for
			// 0000FF.
			Assert.Equal(new object[] { ParagraphAlignment.Center, 150, ParagraphFirstLineIndent.Hanging, 75, ParagraphLineSpacing.Sesquialteral, BorderLineStyle.Double, 0xFF },
				new object[] { first.Alignment, first.LeftIndent, first.FirstLineIndentType, first.FirstLineIndent, first.LineSpacingType, first.TopBorder.Style, first.TopBorder.Color.ToArgb() & 0xFFFFFF });
			CharacterFormattingBase bold = first.Runs[0].CharacterProperties.Info;
			Assert.Equal(model.CharacterStyles.GetStyleIndexByName("Strong"), first.Runs[0].CharacterStyleIndex);
			Assert.True(bold.FontBold && model.CharacterStyles[first.Runs[0].CharacterStyleIndex].CharacterProperties.Info.FontBold);
			// sz 32 stays 32 because both sides count half-points. Only the three properties set
			// directly on the run carry use flags. The rStyle reference does not add one.
			Assert.Equal(new object[] { 32, 0xFF0000, CharacterFormattingOptions.Mask.UseFontBold | CharacterFormattingOptions.Mask.UseForeColor | CharacterFormattingOptions.Mask.UseFontSize },
				new object[] { bold.DoubleFontSize, bold.ForeColor.ToArgb() & 0xFFFFFF, bold.UseValue });
			// The run " plain" has no direct formatting at all.
			Assert.Equal(CharacterFormattingOptions.Mask.UseNone, first.Runs[1].CharacterProperties.Info.UseValue);
			Section section = model.Sections[0];
			Assert.True(section.Page.Landscape);
			// Converted from twips: 15840→3300, 12240→2550, left margin 2880→600, right margin
			// 1440→300.
			Assert.Equal(new[] { 3300, 2550, 600, 300 }, new[] { section.Page.Width, section.Page.Height, section.Margins.Left, section.Margins.Right });
		}
		[Fact]
		public void OpenDocumentAnswersATxtAndADocxWhoseFormattingAndStylesSaveKeeps() {
			File.WriteAllText(Path.Combine(workDirectory, "a.txt"), "First\nSecond\n");
			// The "\n" line breaks become paragraph marks "\r". A trailing newline does not add an
			// empty paragraph.
			Assert.Equal("First\rSecond\r", ChunkText(Result(Open("a.txt"), 0)));
			Directory.CreateDirectory(Path.Combine(workDirectory, "sub"));
			WriteDocx(Path.Combine(workDirectory, "sub", "b.docx"));
			// The C# literal yields the JSON text sub\\b.docx, which decodes to the relative path
			// sub\b.docx.
			Hashtable answer = Open("sub\\\\b.docx");
			Assert.Equal("Bold plain\rSecond\r", ChunkText(Result(answer, 0)));
			AssertDocxFormatting(Model(answer));
			// "Bold plain\r" takes positions 0-10, so position 11 starts the second paragraph.
			// Save writes the .docx back in place.
			Run((string)answer["sid"], Command(CommandType.ApplyParagraphStyle, 2, 1, "{\"state\":[[11,1,\"heading 1\"]]}"), Command(CommandType.SaveDocument, 3, 0, "{}"));
			// Reopening the file makes a new session, so the model is read from disk again.
			DocumentModel reopened = Model(Open("sub\\\\b.docx"));
			AssertDocxFormatting(reopened);
			Assert.Equal(1, reopened.MainPieceTable.Paragraphs[1].ParagraphStyleIndex);
		}
		[Fact]
		public void OpenDocumentRefusesAPathOutsideTheWorkDirectory() {
			// The file sits next to the work directory, and its name begins with the directory's
			// own name. Its full path therefore starts with the work directory's path text, yet it
			// lies outside the folder.
			File.WriteAllText(workDirectory + "2.txt", "outside");
			try {
				// The path leaves through ".." and comes back by name, so it resolves to the
				// sibling file.
				Assert.Throws<ArgumentException>(() => Open("..\\\\" + Path.GetFileName(workDirectory) + "2.txt"));
			}
			finally {
				// The file is outside the work directory, so Dispose would not remove it. The
				// finally block removes it here.
				File.Delete(workDirectory + "2.txt");
			}
		}
		[Fact]
		public void SaveDocumentWritesTheFileItWasOpenedFromInItsFormat() {
			string txt = Path.Combine(workDirectory, "a.txt");
			File.WriteAllText(txt, "One\nTwo");
			string sid = (string)Open("a.txt")["sid"];
			// Changing the file after opening shows that save writes the session's model and not
			// the disk contents.
			File.WriteAllText(txt, "changed on disk");
			Run(sid, Command(CommandType.SaveDocument, 2, 0, "{}"));
			// The text format writes "\r\n" between paragraphs and nothing after the last one.
			Assert.Equal("One\r\nTwo", File.ReadAllText(txt));
		}
	}
}
