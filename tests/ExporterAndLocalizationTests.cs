/*
 * These tests push formatting objects through an exporter's FillHashtable, then through ToJSON and
 * FromJSON as the client would, and rebuild them with RestoreInfo. Character, paragraph and
 * section properties must come back equal to the originals. A section properties cache must hand
 * out one index per distinct value. The localizer must give English texts and a name for every
 * paper kind.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.XtraRichEdit.Model;
using Xunit;

namespace RichEdit.Tests {
	public class ExporterAndLocalizationTests {
		/// Sends the table through JSON, as the client sends it back.
		static Hashtable ThroughJSON(Hashtable table) {
			return (Hashtable)CommandManager.FromJSON(CommandManager.ToJSON(table));
		}
		[Fact]
		public void CharacterAndParagraphFormattingSurviveTheRoundTripThroughTheClient() {
			// Font names are kept in the cache that the character exporter is built with.
			var fonts = new WebFontInfoCache();
			var character = new CharacterFormattingBase { FontName = "Arial", DoubleFontSize = 25, FontBold = true, ForeColor = Color.FromArgb(255, 1, 2, 3), Script = CharacterFormattingScript.Superscript, UseValue = CharacterFormattingOptions.Mask.UseFontBold };
			var exporter = new CharacterFormattingBaseExporter(fonts);
			Hashtable table = new Hashtable();
			// FillHashtable and RestoreInfo use the same exporter instance, so both see the same
			// font cache.
			exporter.FillHashtable(table, character);
			var restored = new CharacterFormattingBase();
			exporter.RestoreInfo(ThroughJSON(table), restored);
			// Equality covers every field, including the use flags, so any field lost on the way
			// fails the test.
			Assert.Equal(character, restored);

			var paragraph = new ParagraphFormattingBase { Alignment = ParagraphAlignment.Justify, LineSpacing = 1.5f, LeftIndent = 120, KeepWithNext = true, UseValue = ParagraphFormattingOptions.Mask.UseLineSpacing };
			// A nested border object is included, so the test also covers values that are objects
			// of their own.
			paragraph.BottomBorder = new BorderInfo { Style = BorderLineStyle.Double, Color = Color.FromArgb(255, 9, 9, 9), Width = 5 };
			var paragraphExporter = new ParagraphFormattingBaseExporter();
			table = new Hashtable();
			paragraphExporter.FillHashtable(table, paragraph);
			var restoredParagraph = new ParagraphFormattingBase();
			paragraphExporter.RestoreInfo(ThroughJSON(table), restoredParagraph);
			Assert.Equal(paragraph, restoredParagraph);
		}
		[Fact]
		public void SectionPropertiesSurviveTheRoundTripAndEqualSectionsShareACacheEntry() {
			var model = new ASPxDocumentModel();
			Section section = model.Sections[0];
			section.Margins.Left = 150;
			section.Columns.Columns.Add(new ColumnInfo { Width = 900, Space = 60 });
			section.GeneralSettings.StartType = SectionStartType.OddPage;
			var exporter = new WebSectionPropertiesExporter();
			Hashtable table = new Hashtable();
			// Margins, an added column and the start type are changed before export, so each kind
			// of value makes the round trip.
			exporter.FillHashtable(table, section);
			Section restored = new Section(model, 0, 0);
			exporter.RestoreInfo(ThroughJSON(table), restored);
			Assert.Equal(150, restored.Margins.Left);
			Assert.Equal(900, restored.Columns.Columns[0].Width);
			Assert.Equal(SectionStartType.OddPage, restored.GeneralSettings.StartType);
			var cache = new WebSectionPropertiesCache();
			Assert.Equal(0, cache.AddItem(new WebSectionProperties(section)));
			// A section with default settings differs from the changed one and gets the next
			// index, 1.
			Assert.Equal(1, cache.AddItem(new WebSectionProperties(new Section(model, 0, 0))));
			// The restored section equals the original, so AddItem returns its existing index 0
			// instead of adding a new entry.
			Assert.Equal(0, cache.AddItem(new WebSectionProperties(restored)));
		}
		[Fact]
		public void LocalizerGivesEnglishTextsAndPaperKindsHaveNames() {
			Assert.Equal("Open", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OpenFileTitle));
			Assert.Equal("Page Setup", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.PageSetupTitle));
			Assert.Equal("A4", RichEditLocalization.GetPaperKindDisplayName(PaperKind.A4));
			// Every value of the enum must have a non-empty name.
			foreach (PaperKind kind in Enum.GetValues(typeof(PaperKind)))
				Assert.False(string.IsNullOrEmpty(RichEditLocalization.GetPaperKindDisplayName(kind)));
		}
	}
}
