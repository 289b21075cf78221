/*
 * A stretch of the main piece table for the client: where it starts, its text, its runs (length,
 * character style and an index into the character properties cache) and its paragraphs (length,
 * paragraph style and an index into the paragraph properties cache). The exporters it is given
 * collect the cache entries that the indexes refer to.
 */
using System.Collections;
using System.Text;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public class Chunk : IHashtableProvider {
		readonly int start;
		readonly StringBuilder text = new StringBuilder();
		readonly ArrayList runs = new ArrayList();
		readonly ArrayList paragraphs = new ArrayList();
		public Chunk(PieceTable pieceTable, CharacterFormattingInfoExporter characterExporter, ParagraphFormattingInfoExporter paragraphExporter) {
			this.start = 0;
			foreach (Paragraph paragraph in pieceTable.Paragraphs) {
				int paragraphPropertiesIndex = paragraph.ParagraphProperties.Index;
				paragraphExporter.RegisterItem(paragraphPropertiesIndex, paragraph.ParagraphProperties.Info);
				paragraphs.Add(new Hashtable {
					{ "length", paragraph.Length },
					{ "paragraphPropertiesIndex", paragraphPropertiesIndex },
					{ "paragraphStyleIndex", paragraph.ParagraphStyleIndex }
				});
				foreach (TextRunBase run in paragraph.Runs) {
					int characterPropertiesIndex = run.CharacterProperties.Index;
					characterExporter.RegisterItem(characterPropertiesIndex, run.CharacterProperties.Info);
					runs.Add(new Hashtable {
						{ "length", run.Length },
						{ "characterPropertiesIndex", characterPropertiesIndex },
						{ "characterStyleIndex", run.CharacterStyleIndex }
					});
					text.Append(run.Text);
				}
			}
		}
		public void FillHashtable(Hashtable result) {
			result["start"] = start;
			result["text"] = text.ToString();
			result["runs"] = runs;
			result["paragraphs"] = paragraphs;
		}
	}
}
