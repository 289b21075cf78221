// Stand-in for the outside document library's HTML export: writes the document as one HTML page,
// paragraphs with their alignment, indents, spacing, line spacing, borders and shading, runs with
// their character formatting as CSS, and the page size and margins of the sections (model units
// are 1/300 inch; CSS lengths are written in points).
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Export.Html {
	public class HtmlExporter {
		readonly DocumentModel documentModel;
		public HtmlExporter(DocumentModel documentModel) {
			this.documentModel = documentModel;
		}
		static string Points(float modelUnits) {
			return (modelUnits * 72f / 300f).ToString("0.##", CultureInfo.InvariantCulture) + "pt";
		}
		static bool IsSet(Color color) {
			return color.A != 0;
		}
		static string Css(Color color) {
			return "#" + (color.ToArgb() & 0xFFFFFF).ToString("x6");
		}
		public string Export() {
			StringBuilder html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>Print</title>");
			SectionPage firstPage = documentModel.Sections[0].Page;
			html.AppendFormat("<style>@page {{ size: {0} {1}; margin: 0; }} body {{ margin: 0; }} p {{ margin: 0; }}</style></head><body>\n", Points(firstPage.Width), Points(firstPage.Height));
			foreach (Section section in documentModel.Sections) {
				SectionMargins margins = section.Margins;
				html.AppendFormat("<div class=\"section\" style=\"width: {0}; min-height: {1}; padding: {2} {3} {4} {5}; page-break-after: always;\">\n",
					Points(section.Page.Width - margins.Left - margins.Right), Points(section.Page.Height - margins.Top - margins.Bottom),
					Points(margins.Top), Points(margins.Right), Points(margins.Bottom), Points(margins.Left));
				// Only the section's paragraphs and their text runs are written here, so tables,
				// images and lists never reach the page in this stub, unlike the library's HTML
				// export, which writes tables and pictures as well.
				for (int i = section.FirstParagraphIndex.ToInt(); i <= section.LastParagraphIndex.ToInt(); i++)
					ExportParagraph(html, documentModel.MainPieceTable.Paragraphs[i]);
				html.Append("</div>\n");
			}
			return html.Append("</body></html>\n").ToString();
		}
		void ExportParagraph(StringBuilder html, Paragraph paragraph) {
			StringBuilder style = new StringBuilder();
			string[] alignments = { "left", "right", "center", "justify" };
			style.Append("text-align: " + alignments[(int)paragraph.Alignment] + ";");
			style.Append(" margin-left: " + Points(paragraph.LeftIndent) + "; margin-right: " + Points(paragraph.RightIndent) + ";");
			if (paragraph.FirstLineIndentType != ParagraphFirstLineIndent.None)
				style.Append(" text-indent: " + Points(paragraph.FirstLineIndentType == ParagraphFirstLineIndent.Hanging ? -paragraph.FirstLineIndent : paragraph.FirstLineIndent) + ";");
			style.Append(" margin-top: " + Points(paragraph.SpacingBefore) + "; margin-bottom: " + Points(paragraph.SpacingAfter) + ";");
			switch (paragraph.LineSpacingType) {
				case ParagraphLineSpacing.Sesquialteral: style.Append(" line-height: 1.5;"); break;
				case ParagraphLineSpacing.Double: style.Append(" line-height: 2;"); break;
				case ParagraphLineSpacing.Multiple: style.Append(" line-height: " + paragraph.LineSpacing.ToString(CultureInfo.InvariantCulture) + ";"); break;
				case ParagraphLineSpacing.Exactly: case ParagraphLineSpacing.AtLeast: style.Append(" line-height: " + Points(paragraph.LineSpacing) + ";"); break;
			}
			if (IsSet(paragraph.BackColor))
				style.Append(" background-color: " + Css(paragraph.BackColor) + ";");
			AppendBorder(style, "top", paragraph.TopBorder);
			AppendBorder(style, "right", paragraph.RightBorder);
			AppendBorder(style, "bottom", paragraph.BottomBorder);
			AppendBorder(style, "left", paragraph.LeftBorder);
			html.Append("<p style=\"" + style + "\">");
			for (int i = 0; i < paragraph.Runs.Count - 1; i++)
				ExportRun(html, paragraph.Runs[i]);
			if (paragraph.Runs.Count == 1)
				html.Append("<br>");
			html.Append("</p>\n");
		}
		static void AppendBorder(StringBuilder style, string side, BorderInfo border) {
			if (border.Style == BorderLineStyle.None)
				return;
			string[] lines = { "none", "solid", "solid", "double", "dotted", "dashed", "dashed", "dashed", "double" };
			style.AppendFormat(" border-{0}: {1} {2} {3};", side, Points(System.Math.Max(border.Width, 1)), lines[(int)border.Style], IsSet(border.Color) ? Css(border.Color) : "#000000");
		}
		static void ExportRun(StringBuilder html, TextRunBase run) {
			CharacterFormattingBase info = run.CharacterProperties.Info;
			StringBuilder style = new StringBuilder();
			style.Append("font-family: '" + info.FontName + "'; font-size: " + (info.DoubleFontSize / 2f).ToString(CultureInfo.InvariantCulture) + "pt;");
			if (info.FontBold)
				style.Append(" font-weight: bold;");
			if (info.FontItalic)
				style.Append(" font-style: italic;");
			string decoration = (info.FontUnderlineType != UnderlineType.None ? " underline" : "") + (info.FontStrikeoutType != StrikeoutType.None ? " line-through" : "");
			if (decoration.Length > 0)
				style.Append(" text-decoration:" + decoration + ";");
			if (info.FontUnderlineType != UnderlineType.None && IsSet(info.UnderlineColor))
				style.Append(" text-decoration-color: " + Css(info.UnderlineColor) + ";");
			else if (info.FontStrikeoutType != StrikeoutType.None && IsSet(info.StrikeoutColor))
				style.Append(" text-decoration-color: " + Css(info.StrikeoutColor) + ";");
			if (IsSet(info.ForeColor))
				style.Append(" color: " + Css(info.ForeColor) + ";");
			if (IsSet(info.BackColor))
				style.Append(" background-color: " + Css(info.BackColor) + ";");
			if (info.AllCaps)
				style.Append(" text-transform: uppercase;");
			if (info.Hidden)
				style.Append(" display: none;");
			if (info.Script != CharacterFormattingScript.Normal)
				style.Append(" vertical-align: " + (info.Script == CharacterFormattingScript.Superscript ? "super" : "sub") + "; font-size: smaller;");
			html.Append("<span style=\"" + style + "\">" + HttpUtility.HtmlEncode(run.Text) + "</span>");
		}
	}
}
