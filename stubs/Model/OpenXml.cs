// Stand-in for the outside document server library's Office Open XML (.docx) import and export,
// through the DocumentFormat.OpenXml package: the paragraphs with their runs, the run and paragraph
// properties whose use flags are set, the run and paragraph styles, the body's section (page size,
// orientation, margins) and the styles part (paragraph, character, table and numbering styles by
// name, kept beside the model's defaults). Lengths are twips in the file, model units in the model.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraRichEdit.Model;
using DocumentFormat.OpenXml.Packaging;
using OpenXml = DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;
using CharacterMask = DevExpress.XtraRichEdit.Model.CharacterFormattingOptions.Mask;
using ParagraphMask = DevExpress.XtraRichEdit.Model.ParagraphFormattingOptions.Mask;

namespace DevExpress.XtraRichEdit.Internal {
	class OpenXmlDocumentFormat {
		static readonly W.UnderlineValues[] underlines = {
			W.UnderlineValues.None, W.UnderlineValues.Single, W.UnderlineValues.Dotted, W.UnderlineValues.Dash, W.UnderlineValues.DotDash,
			W.UnderlineValues.DotDotDash, W.UnderlineValues.Double, W.UnderlineValues.WavyHeavy, W.UnderlineValues.DashLong, W.UnderlineValues.Thick,
			W.UnderlineValues.DottedHeavy, W.UnderlineValues.DashedHeavy, W.UnderlineValues.DashDotHeavy, W.UnderlineValues.DashDotDotHeavy,
			W.UnderlineValues.DashLongHeavy, W.UnderlineValues.WavyDouble, W.UnderlineValues.Wave, W.UnderlineValues.Dash };
		static readonly W.BorderValues[] borders = {
			W.BorderValues.None, W.BorderValues.Single, W.BorderValues.Thick, W.BorderValues.Double, W.BorderValues.Dotted,
			W.BorderValues.Dashed, W.BorderValues.DotDash, W.BorderValues.DotDotDash, W.BorderValues.Triple };
		static readonly W.JustificationValues[] alignments = { W.JustificationValues.Left, W.JustificationValues.Right, W.JustificationValues.Center, W.JustificationValues.Both };
		static readonly W.VerticalPositionValues[] scripts = { W.VerticalPositionValues.Baseline, W.VerticalPositionValues.Subscript, W.VerticalPositionValues.Superscript };
		/// The highlight color names with their RRGGBB values.
		static readonly Dictionary<string, string> highlights = new Dictionary<string, string> {
			{ "black", "000000" }, { "blue", "0000FF" }, { "cyan", "00FFFF" }, { "green", "00FF00" }, { "magenta", "FF00FF" }, { "red", "FF0000" },
			{ "yellow", "FFFF00" }, { "white", "FFFFFF" }, { "darkBlue", "000080" }, { "darkCyan", "008080" }, { "darkGreen", "008000" },
			{ "darkMagenta", "800080" }, { "darkRed", "800000" }, { "darkYellow", "808000" }, { "darkGray", "808080" }, { "lightGray", "C0C0C0" } };
		readonly DocumentModel model;
		public OpenXmlDocumentFormat(DocumentModel model) {
			this.model = model;
		}
		int ToModelUnits(string twips) { return model.UnitConverter.TwipsToModelUnits(int.Parse(twips, CultureInfo.InvariantCulture)); }
		int ToTwips(int modelUnits) { return model.UnitConverter.ModelUnitsToTwips(modelUnits); }
		static Color ToColor(string value) {
			int rgb;
			return int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb) ? Color.FromArgb(255, Color.FromArgb(rgb)) : Color.Empty;
		}
		static string ToHex(Color color) { return color.A == 0 ? "auto" : (color.ToArgb() & 0xFFFFFF).ToString("X6"); }
		static bool IsOn(W.OnOffType element) { return element.Val == null || element.Val.Value; }
		static void Read<T>(OpenXml.OpenXmlElement properties, Action<T> read) where T : OpenXml.OpenXmlElement {
			T element = properties == null ? null : properties.GetFirstChild<T>();
			if (element != null)
				read(element);
		}

		public void Load(Stream stream) {
			using (WordprocessingDocument document = WordprocessingDocument.Open(stream, false)) {
				MainDocumentPart main = document.MainDocumentPart;
				Dictionary<string, int> characterStyles = new Dictionary<string, int>();
				Dictionary<string, int> paragraphStyles = new Dictionary<string, int>();
				if (main.StyleDefinitionsPart != null)
					foreach (W.Style style in main.StyleDefinitionsPart.Styles.Elements<W.Style>())
						LoadStyle(style, characterStyles, paragraphStyles);
				W.Body body = main.Document.Body;
				// Only paragraphs that are direct children of the body are read, so the text
				// inside tables is dropped in this stub, unlike the library's importer, which
				// loads tables with their cell paragraphs.
				List<Paragraph> paragraphs = body.Elements<W.Paragraph>().Select(p => LoadParagraph(p, characterStyles, paragraphStyles)).ToList();
				if (paragraphs.Count == 0)
					paragraphs.Add(new Paragraph(model.MainPieceTable, string.Empty));
				model.SetParagraphs(paragraphs);
				// Only the body's last section properties are read, into the first model section;
				// section breaks held in paragraph properties are ignored in this stub, unlike the
				// library, which keeps a section for each.
				LoadSection(body.Elements<W.SectionProperties>().LastOrDefault(), model.Sections[0]);
			}
		}
		void LoadStyle(W.Style style, Dictionary<string, int> characterStyles, Dictionary<string, int> paragraphStyles) {
			string name = style.StyleName != null ? style.StyleName.Val.Value : style.StyleId.Value;
			W.StyleValues type = style.Type != null ? style.Type.Value : W.StyleValues.Paragraph;
			StyleBase modelStyle;
			if (type == W.StyleValues.Character)
				modelStyle = FindOrAdd(model.CharacterStyles, name, () => new CharacterStyle(model, name), characterStyles, style.StyleId);
			else if (type == W.StyleValues.Table)
				modelStyle = FindOrAdd(model.TableStyles, name, () => new TableStyle(model, name), null, null);
			else if (type == W.StyleValues.Numbering)
				modelStyle = FindOrAdd(model.NumberingListStyles, name, () => new NumberingListStyle(model, name), null, null);
			else
				modelStyle = FindOrAdd(model.ParagraphStyles, name, () => new ParagraphStyle(model, name), paragraphStyles, style.StyleId);
			LoadCharacterProperties(style.StyleRunProperties, modelStyle.CharacterProperties.Info);
			LoadParagraphProperties(style.StyleParagraphProperties, modelStyle.ParagraphProperties.Info);
		}
		/// The style of that name, added when the collection has none; its id is mapped to its index.
		static T FindOrAdd<T>(StyleCollectionBase<T> styles, string name, Func<T> create, Dictionary<string, int> ids, string id) where T : StyleBase {
			int index = styles.GetStyleIndexByName(name);
			if (index < 0) {
				styles.Add(create());
				index = styles.Count - 1;
			}
			if (ids != null && id != null)
				ids[id] = index;
			return styles[index];
		}
		static int StyleIndex(Dictionary<string, int> ids, OpenXml.StringValue id) {
			int index;
			return id != null && ids.TryGetValue(id.Value, out index) ? index : 0;
		}
		Paragraph LoadParagraph(W.Paragraph source, Dictionary<string, int> characterStyles, Dictionary<string, int> paragraphStyles) {
			Paragraph paragraph = new Paragraph(model.MainPieceTable, string.Empty);
			W.ParagraphProperties properties = source.ParagraphProperties;
			LoadParagraphProperties(properties, paragraph.ParagraphProperties.Info);
			if (properties != null && properties.ParagraphStyleId != null)
				paragraph.ParagraphStyleIndex = StyleIndex(paragraphStyles, properties.ParagraphStyleId.Val);
			foreach (W.Run sourceRun in source.Descendants<W.Run>()) {
				string text = string.Concat(sourceRun.Elements<W.Text>().Select(t => t.Text));
				if (text.Length == 0)
					continue;
				TextRun run = new TextRun(paragraph, text);
				W.RunProperties runProperties = sourceRun.RunProperties;
				LoadCharacterProperties(runProperties, run.CharacterProperties.Info);
				if (runProperties != null && runProperties.RunStyle != null)
					run.CharacterStyleIndex = StyleIndex(characterStyles, runProperties.RunStyle.Val);
				paragraph.Runs.Insert(paragraph.Runs.Count - 1, run);
			}
			return paragraph;
		}
		void LoadCharacterProperties(OpenXml.OpenXmlElement properties, CharacterFormattingBase info) {
			CharacterMask use = info.UseValue;
			Read<W.RunFonts>(properties, e => { if (e.Ascii != null) { info.FontName = e.Ascii.Value; use |= CharacterMask.UseFontName; } });
			Read<W.FontSize>(properties, e => { info.DoubleFontSize = int.Parse(e.Val.Value, CultureInfo.InvariantCulture); use |= CharacterMask.UseFontSize; });
			Read<W.Bold>(properties, e => { info.FontBold = IsOn(e); use |= CharacterMask.UseFontBold; });
			Read<W.Italic>(properties, e => { info.FontItalic = IsOn(e); use |= CharacterMask.UseFontItalic; });
			Read<W.Caps>(properties, e => { info.AllCaps = IsOn(e); use |= CharacterMask.UseAllCaps; });
			Read<W.Vanish>(properties, e => { info.Hidden = IsOn(e); use |= CharacterMask.UseHidden; });
			Read<W.Strike>(properties, e => { info.FontStrikeoutType = IsOn(e) ? StrikeoutType.Single : StrikeoutType.None; use |= CharacterMask.UseFontStrikeoutType; });
			Read<W.DoubleStrike>(properties, e => { if (IsOn(e)) { info.FontStrikeoutType = StrikeoutType.Double; use |= CharacterMask.UseFontStrikeoutType; } });
			Read<W.Underline>(properties, e => {
				int index = Array.IndexOf(underlines, e.Val.Value);
				info.FontUnderlineType = index < 0 ? UnderlineType.Single : (UnderlineType)index;
				use |= CharacterMask.UseFontUnderlineType;
			});
			Read<W.Color>(properties, e => { info.ForeColor = ToColor(e.Val); use |= CharacterMask.UseForeColor; });
			Read<W.Shading>(properties, e => { info.BackColor = ToColor(e.Fill); use |= CharacterMask.UseBackColor; });
			Read<W.Highlight>(properties, e => {
				string rgb;
				info.BackColor = highlights.TryGetValue(e.Val.InnerText, out rgb) ? ToColor(rgb) : Color.Empty;
				use |= CharacterMask.UseBackColor;
			});
			Read<W.VerticalTextAlignment>(properties, e => { info.Script = (CharacterFormattingScript)Math.Max(0, Array.IndexOf(scripts, e.Val.Value)); use |= CharacterMask.UseScript; });
			info.UseValue = use;
		}
		void LoadParagraphProperties(OpenXml.OpenXmlElement properties, ParagraphFormattingBase info) {
			ParagraphMask use = info.UseValue;
			Read<W.Justification>(properties, e => {
				W.JustificationValues value = e.Val.Value;
				int index = Array.IndexOf(alignments, value);
				info.Alignment = index >= 0 ? (ParagraphAlignment)index : value == W.JustificationValues.End ? ParagraphAlignment.Right : value == W.JustificationValues.Distribute ? ParagraphAlignment.Justify : ParagraphAlignment.Left;
				use |= ParagraphMask.UseAlignment;
			});
			Read<W.Indentation>(properties, e => {
				string left = e.Left ?? e.Start, right = e.Right ?? e.End;
				if (left != null) {
					info.LeftIndent = ToModelUnits(left);
					use |= ParagraphMask.UseLeftIndent;
				}
				if (right != null) {
					info.RightIndent = ToModelUnits(right);
					use |= ParagraphMask.UseRightIndent;
				}
				if (e.FirstLine != null || e.Hanging != null) {
					info.FirstLineIndentType = e.Hanging != null ? ParagraphFirstLineIndent.Hanging : ParagraphFirstLineIndent.Indented;
					info.FirstLineIndent = ToModelUnits(e.Hanging ?? e.FirstLine);
					use |= ParagraphMask.UseFirstLineIndent | ParagraphMask.UseFirstLineIndentType;
				}
			});
			Read<W.SpacingBetweenLines>(properties, e => {
				if (e.Before != null) {
					info.SpacingBefore = ToModelUnits(e.Before);
					use |= ParagraphMask.UseSpacingBefore;
				}
				if (e.After != null) {
					info.SpacingAfter = ToModelUnits(e.After);
					use |= ParagraphMask.UseSpacingAfter;
				}
				if (e.Line != null) {
					W.LineSpacingRuleValues rule = e.LineRule != null ? e.LineRule.Value : W.LineSpacingRuleValues.Auto;
					int line = int.Parse(e.Line.Value, CultureInfo.InvariantCulture);
					if (rule == W.LineSpacingRuleValues.Auto) {
						info.LineSpacingType = line == 240 ? ParagraphLineSpacing.Single : line == 360 ? ParagraphLineSpacing.Sesquialteral : line == 480 ? ParagraphLineSpacing.Double : ParagraphLineSpacing.Multiple;
						info.LineSpacing = line / 240f;
					}
					else {
						info.LineSpacingType = rule == W.LineSpacingRuleValues.Exact ? ParagraphLineSpacing.Exactly : ParagraphLineSpacing.AtLeast;
						info.LineSpacing = ToModelUnits(e.Line);
					}
					use |= ParagraphMask.UseLineSpacing | ParagraphMask.UseLineSpacingType;
				}
			});
			Read<W.Shading>(properties, e => { info.BackColor = ToColor(e.Fill); use |= ParagraphMask.UseBackColor; });
			Read<W.ParagraphBorders>(properties, e => {
				if (e.TopBorder != null) { info.TopBorder = LoadBorder(e.TopBorder); use |= ParagraphMask.UseTopBorder; }
				if (e.LeftBorder != null) { info.LeftBorder = LoadBorder(e.LeftBorder); use |= ParagraphMask.UseLeftBorder; }
				if (e.RightBorder != null) { info.RightBorder = LoadBorder(e.RightBorder); use |= ParagraphMask.UseRightBorder; }
				if (e.BottomBorder != null) { info.BottomBorder = LoadBorder(e.BottomBorder); use |= ParagraphMask.UseBottomBorder; }
			});
			info.UseValue = use;
		}
		/// A border's width is given in eighths of a point, 2.5 twips each.
		BorderInfo LoadBorder(W.BorderType border) {
			int index = Array.IndexOf(borders, border.Val.Value);
			return new BorderInfo {
				Style = index >= 0 ? (BorderLineStyle)index : border.Val.Value == W.BorderValues.Nil ? BorderLineStyle.None : BorderLineStyle.Single,
				Color = ToColor(border.Color),
				Width = border.Size == null ? 0 : model.UnitConverter.TwipsToModelUnits((int)Math.Round(border.Size.Value * 2.5))
			};
		}
		void LoadSection(W.SectionProperties properties, Section section) {
			Read<W.PageSize>(properties, e => {
				if (e.Width != null)
					section.Page.Width = ToModelUnits(e.Width.InnerText);
				if (e.Height != null)
					section.Page.Height = ToModelUnits(e.Height.InnerText);
				section.Page.Landscape = e.Orient != null && e.Orient.Value == W.PageOrientationValues.Landscape;
			});
			Read<W.PageMargin>(properties, e => {
				SectionMargins margins = section.Margins;
				if (e.Left != null) margins.Left = ToModelUnits(e.Left.InnerText);
				if (e.Right != null) margins.Right = ToModelUnits(e.Right.InnerText);
				if (e.Top != null) margins.Top = ToModelUnits(e.Top.InnerText);
				if (e.Bottom != null) margins.Bottom = ToModelUnits(e.Bottom.InnerText);
				if (e.Header != null) margins.HeaderOffset = ToModelUnits(e.Header.InnerText);
				if (e.Footer != null) margins.FooterOffset = ToModelUnits(e.Footer.InnerText);
			});
		}

		public void Save(Stream stream) {
			using (WordprocessingDocument document = WordprocessingDocument.Create(stream, OpenXml.WordprocessingDocumentType.Document)) {
				MainDocumentPart main = document.AddMainDocumentPart();
				W.Styles styles = new W.Styles();
				HashSet<string> usedIds = new HashSet<string>();
				string[] characterStyles = SaveStyles(model.CharacterStyles, W.StyleValues.Character, styles, usedIds);
				string[] paragraphStyles = SaveStyles(model.ParagraphStyles, W.StyleValues.Paragraph, styles, usedIds);
				SaveStyles(model.TableStyles, W.StyleValues.Table, styles, usedIds);
				SaveStyles(model.NumberingListStyles, W.StyleValues.Numbering, styles, usedIds);
				main.AddNewPart<StyleDefinitionsPart>().Styles = styles;
				W.Body body = new W.Body(model.MainPieceTable.Paragraphs.Select(p => SaveParagraph(p, characterStyles, paragraphStyles)));
				// Only the first model section is written, as the body's closing section
				// properties, so further sections are lost in this stub, unlike the library's
				// exporter, which writes every section.
				body.Append(SaveSection(model.Sections[0]));
				main.Document = new W.Document(body);
			}
		}
		/// Writes the styles of one collection, the first as the default, and answers their ids.
		string[] SaveStyles<T>(StyleCollectionBase<T> collection, W.StyleValues type, W.Styles styles, HashSet<string> usedIds) where T : StyleBase {
			string[] ids = new string[collection.Count];
			for (int i = 0; i < collection.Count; i++) {
				string name = collection[i].StyleName;
				string baseId = Regex.Replace(name, "[^A-Za-z0-9]", string.Empty);
				ids[i] = baseId;
				for (int n = 2; !usedIds.Add(ids[i]); n++)
					ids[i] = baseId + n;
				W.Style style = new W.Style(new W.StyleName { Val = name }) { Type = type, StyleId = ids[i] };
				if (i == 0)
					style.Default = true;
				W.StyleParagraphProperties paragraphProperties = new W.StyleParagraphProperties(SaveParagraphProperties(collection[i].ParagraphProperties.Info));
				if (paragraphProperties.HasChildren)
					style.Append(paragraphProperties);
				W.StyleRunProperties runProperties = new W.StyleRunProperties(SaveCharacterProperties(collection[i].CharacterProperties.Info));
				if (runProperties.HasChildren)
					style.Append(runProperties);
				styles.Append(style);
			}
			return ids;
		}
		W.Paragraph SaveParagraph(Paragraph paragraph, string[] characterStyles, string[] paragraphStyles) {
			W.ParagraphProperties properties = new W.ParagraphProperties();
			if (paragraph.ParagraphStyleIndex > 0)
				properties.Append(new W.ParagraphStyleId { Val = paragraphStyles[paragraph.ParagraphStyleIndex] });
			properties.Append(SaveParagraphProperties(paragraph.ParagraphProperties.Info));
			W.Paragraph result = new W.Paragraph();
			if (properties.HasChildren)
				result.Append(properties);
			for (int i = 0; i < paragraph.Runs.Count - 1; i++) {
				TextRunBase run = paragraph.Runs[i];
				W.RunProperties runProperties = new W.RunProperties();
				if (run.CharacterStyleIndex > 0)
					runProperties.Append(new W.RunStyle { Val = characterStyles[run.CharacterStyleIndex] });
				runProperties.Append(SaveCharacterProperties(run.CharacterProperties.Info));
				W.Run element = new W.Run();
				if (runProperties.HasChildren)
					element.Append(runProperties);
				element.Append(new W.Text(run.Text) { Space = OpenXml.SpaceProcessingModeValues.Preserve });
				result.Append(element);
			}
			return result;
		}
		/// The elements of the properties whose use flags are set, in the order the schema gives.
		IEnumerable<OpenXml.OpenXmlElement> SaveCharacterProperties(CharacterFormattingBase info) {
			CharacterMask use = info.UseValue;
			if ((use & CharacterMask.UseFontName) != 0)
				yield return new W.RunFonts { Ascii = info.FontName, HighAnsi = info.FontName };
			if ((use & CharacterMask.UseFontBold) != 0)
				yield return new W.Bold { Val = info.FontBold };
			if ((use & CharacterMask.UseFontItalic) != 0)
				yield return new W.Italic { Val = info.FontItalic };
			if ((use & CharacterMask.UseAllCaps) != 0)
				yield return new W.Caps { Val = info.AllCaps };
			if ((use & CharacterMask.UseFontStrikeoutType) != 0)
				yield return info.FontStrikeoutType == StrikeoutType.Double ? (OpenXml.OpenXmlElement)new W.DoubleStrike() : new W.Strike { Val = info.FontStrikeoutType == StrikeoutType.Single };
			if ((use & CharacterMask.UseHidden) != 0)
				yield return new W.Vanish { Val = info.Hidden };
			if ((use & CharacterMask.UseForeColor) != 0)
				yield return new W.Color { Val = ToHex(info.ForeColor) };
			if ((use & CharacterMask.UseFontSize) != 0)
				yield return new W.FontSize { Val = info.DoubleFontSize.ToString(CultureInfo.InvariantCulture) };
			if ((use & CharacterMask.UseFontUnderlineType) != 0)
				yield return new W.Underline { Val = underlines[(int)info.FontUnderlineType] };
			if ((use & CharacterMask.UseBackColor) != 0)
				yield return new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = ToHex(info.BackColor) };
			if ((use & CharacterMask.UseScript) != 0)
				yield return new W.VerticalTextAlignment { Val = scripts[(int)info.Script] };
		}
		IEnumerable<OpenXml.OpenXmlElement> SaveParagraphProperties(ParagraphFormattingBase info) {
			ParagraphMask use = info.UseValue;
			W.ParagraphBorders paragraphBorders = new W.ParagraphBorders();
			if ((use & ParagraphMask.UseTopBorder) != 0)
				paragraphBorders.TopBorder = SaveBorder(new W.TopBorder(), info.TopBorder);
			if ((use & ParagraphMask.UseLeftBorder) != 0)
				paragraphBorders.LeftBorder = SaveBorder(new W.LeftBorder(), info.LeftBorder);
			if ((use & ParagraphMask.UseBottomBorder) != 0)
				paragraphBorders.BottomBorder = SaveBorder(new W.BottomBorder(), info.BottomBorder);
			if ((use & ParagraphMask.UseRightBorder) != 0)
				paragraphBorders.RightBorder = SaveBorder(new W.RightBorder(), info.RightBorder);
			if (paragraphBorders.HasChildren)
				yield return paragraphBorders;
			if ((use & ParagraphMask.UseBackColor) != 0)
				yield return new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = ToHex(info.BackColor) };
			W.SpacingBetweenLines spacing = new W.SpacingBetweenLines();
			if ((use & ParagraphMask.UseSpacingBefore) != 0)
				spacing.Before = ToTwips(info.SpacingBefore).ToString(CultureInfo.InvariantCulture);
			if ((use & ParagraphMask.UseSpacingAfter) != 0)
				spacing.After = ToTwips(info.SpacingAfter).ToString(CultureInfo.InvariantCulture);
			if ((use & (ParagraphMask.UseLineSpacing | ParagraphMask.UseLineSpacingType)) != 0) {
				int[] autoLines = { 240, 360, 480, (int)Math.Round(info.LineSpacing * 240) };
				bool auto = info.LineSpacingType <= ParagraphLineSpacing.Multiple;
				spacing.Line = (auto ? autoLines[(int)info.LineSpacingType] : ToTwips((int)info.LineSpacing)).ToString(CultureInfo.InvariantCulture);
				spacing.LineRule = auto ? W.LineSpacingRuleValues.Auto : info.LineSpacingType == ParagraphLineSpacing.Exactly ? W.LineSpacingRuleValues.Exact : W.LineSpacingRuleValues.AtLeast;
			}
			if (spacing.HasAttributes)
				yield return spacing;
			W.Indentation indentation = new W.Indentation();
			if ((use & ParagraphMask.UseLeftIndent) != 0)
				indentation.Left = ToTwips(info.LeftIndent).ToString(CultureInfo.InvariantCulture);
			if ((use & ParagraphMask.UseRightIndent) != 0)
				indentation.Right = ToTwips(info.RightIndent).ToString(CultureInfo.InvariantCulture);
			if ((use & (ParagraphMask.UseFirstLineIndent | ParagraphMask.UseFirstLineIndentType)) != 0 && info.FirstLineIndentType != ParagraphFirstLineIndent.None) {
				string firstLineIndent = ToTwips(info.FirstLineIndent).ToString(CultureInfo.InvariantCulture);
				if (info.FirstLineIndentType == ParagraphFirstLineIndent.Hanging)
					indentation.Hanging = firstLineIndent;
				else
					indentation.FirstLine = firstLineIndent;
			}
			if (indentation.HasAttributes)
				yield return indentation;
			if ((use & ParagraphMask.UseAlignment) != 0)
				yield return new W.Justification { Val = alignments[(int)info.Alignment] };
		}
		T SaveBorder<T>(T element, BorderInfo border) where T : W.BorderType {
			element.Val = borders[(int)border.Style];
			element.Color = ToHex(border.Color);
			element.Size = (uint)Math.Round(ToTwips(border.Width) / 2.5);
			return element;
		}
		W.SectionProperties SaveSection(Section section) {
			SectionMargins margins = section.Margins;
			return new W.SectionProperties(
				new W.PageSize { Width = (uint)ToTwips(section.Page.Width), Height = (uint)ToTwips(section.Page.Height), Orient = section.Page.Landscape ? W.PageOrientationValues.Landscape : W.PageOrientationValues.Portrait },
				new W.PageMargin { Left = (uint)ToTwips(margins.Left), Right = (uint)ToTwips(margins.Right), Top = ToTwips(margins.Top), Bottom = ToTwips(margins.Bottom),
					Header = (uint)ToTwips(margins.HeaderOffset), Footer = (uint)ToTwips(margins.FooterOffset), Gutter = 0 });
		}
	}
}
