/*
 * Serialises the document's style sheets for the client. StylesCommand runs five style commands
 * against the same Manager and nests each one's hashtable under its own key. Every style command
 * walks one style collection and adds a web element per style. It registers that style's
 * formatting under the cache index the element chose, then returns the elements together with the
 * property caches they index into.
 */
using System;
using System.Collections;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class StylesCommand : WebRichEditServerResponseCommandBase {
		public StylesCommand() { }
		public StylesCommand(Hashtable parameters)
			: base(parameters) {
		}
		public override CommandType Type { get { return CommandType.Styles; } }
		protected override void FillHashtable(Hashtable result) {
			// Each sub-command builds its own exporters, so the character and paragraph caches are
			// separate for each style kind. Their indices are only meaningful within the
			// sub-result they came with.
			CharacterStylesCommand characterStylesCommand = new CharacterStylesCommand();
			result.Add("characterStyles", characterStylesCommand.Execute(Manager));
			ParagraphStylesCommand paragraphStylesCommand = new ParagraphStylesCommand();
			result.Add("paragraphStyles", paragraphStylesCommand.Execute(Manager));
			TableStylesCommand tableStylesCommand = new TableStylesCommand();
			result.Add("tableStyles", tableStylesCommand.Execute(Manager));
			TableCellStylesCommand tableCellStylesCommand = new TableCellStylesCommand();
			result.Add("tableCellStyles", tableCellStylesCommand.Execute(Manager));
			NumberingListStylesCommand numberingListStylesCommand = new NumberingListStylesCommand();
			// Hashtable does not preserve insertion order, so the order of these calls does not
			// fix the order of keys in the result.
			result.Add("numberingListStyles", numberingListStylesCommand.Execute(Manager));
		}
		protected override bool CanHaveFontInfoCache { get { return false; } }
	}
	public class CharacterStylesCommand : WebRichEditServerResponseCommandBase {
		protected override void FillHashtable(Hashtable result) {
			WebCharacterStyleCollection characterStyles = new WebCharacterStyleCollection();
			// Character properties are exported with the session's FontInfoCache, while the
			// paragraph and table cell exporters are built without it.
			CharacterFormattingBaseExporter exporter = new CharacterFormattingBaseExporter(WorkSession.FontInfoCache);
			foreach (CharacterStyle characterStyle in DocumentModel.CharacterStyles) {
				WebCharacterStyle element = new WebCharacterStyle(characterStyle);
				characterStyles.Add(element);
#pragma warning disable 0618
				// RegisterItem pairs the index the element picked with the style's character
				// properties, which ties each style to its entry in characterPropertiesCache.
				exporter.RegisterItem(element.CharacterPropertiesCacheIndex, characterStyle.CharacterProperties.Info);
#pragma warning restore 0618
			}
			result.Add("characterStyles", characterStyles.ToHashtableCollection());
			result.Add("characterPropertiesCache", exporter.Cache);
		}
		/// <summary>
		/// All sub-commands report the Styles type, the same as the composite command.
		/// </summary>
		public override CommandType Type { get { return CommandType.Styles; } }
		protected override bool CanHaveFontInfoCache { get { return false; } }
	}
	public class ParagraphStylesCommand : WebRichEditServerResponseCommandBase {
		protected override void FillHashtable(Hashtable result) {
			WebParagraphStyleCollection paragraphStyles = new WebParagraphStyleCollection();
			CharacterFormattingBaseExporter characterExporter = new CharacterFormattingBaseExporter(WorkSession.FontInfoCache);
			ParagraphFormattingBaseExporter paragraphExporter = new ParagraphFormattingBaseExporter();
			foreach (ParagraphStyle paragraphStyle in DocumentModel.ParagraphStyles) {
				WebParagraphStyle element = new WebParagraphStyle(paragraphStyle);
				paragraphStyles.Add(element);
#pragma warning disable 0618
				// A paragraph style carries both character and paragraph formatting, so each is
				// registered in its own cache under the index the element holds for it.
				characterExporter.RegisterItem(element.CharacterPropertiesCacheIndex, paragraphStyle.CharacterProperties.Info);
				paragraphExporter.RegisterItem(element.ParagraphPropertiesCacheIndex, paragraphStyle.ParagraphProperties.Info);
#pragma warning restore 0618
			}
			result.Add("paragraphStyles", paragraphStyles.ToHashtableCollection());
			result.Add("characterPropertiesCache", characterExporter.Cache);
			result.Add("paragraphPropertiesCache", paragraphExporter.Cache);
		}
		public override CommandType Type { get { return CommandType.Styles; } }
		protected override bool CanHaveFontInfoCache { get { return false; } }
	}
	public class TableCellStylesCommand : WebRichEditServerResponseCommandBase {
		protected override void FillHashtable(Hashtable result) {
			WebTableCellStyleCollection tableStyles = new WebTableCellStyleCollection();
			CharacterFormattingBaseExporter characterExporter = new CharacterFormattingBaseExporter(WorkSession.FontInfoCache);
			ParagraphFormattingBaseExporter paragraphExporter = new ParagraphFormattingBaseExporter();
			TableCellPropertiesExporter tableCellPropertiesExporter = new TableCellPropertiesExporter();
			foreach (TableCellStyle tableCellStyle in DocumentModel.TableCellStyles) {
				WebTableCellStyle element = new WebTableCellStyle(tableCellStyle);
				tableStyles.Add(element);
#pragma warning disable 0618
				characterExporter.RegisterItem(element.CharacterPropertiesCacheIndex, tableCellStyle.CharacterProperties.Info);
				paragraphExporter.RegisterItem(element.ParagraphPropertiesCacheIndex, tableCellStyle.ParagraphProperties.Info);
				// Table cell properties are registered as the whole properties object, not its
				// Info as for character and paragraph formatting.
				tableCellPropertiesExporter.RegisterItem(element.TableCellPropertiesCacheIndex, tableCellStyle.TableCellProperties);
#pragma warning restore 0618
			}
			// Despite the local name tableStyles, this collection holds only table cell style
			// elements and is stored under "tableCellStyles".
			result.Add("tableCellStyles", tableStyles.ToHashtableCollection());
			result.Add("characterPropertiesCache", characterExporter.Cache);
			result.Add("paragraphPropertiesCache", paragraphExporter.Cache);
			result.Add("tableCellPropertiesCache", tableCellPropertiesExporter.Cache);
		}
		public override CommandType Type { get { return CommandType.Styles; } }
		protected override bool CanHaveFontInfoCache { get { return false; } }
	}
	public class NumberingListStylesCommand : WebRichEditServerResponseCommandBase {
		protected override void FillHashtable(Hashtable result) {
			WebNumberingListStyleCollection numberingListStyles = new WebNumberingListStyleCollection();
			// Only the style elements are sent; no property cache is built for numbering list
			// styles.
			foreach (NumberingListStyle style in DocumentModel.NumberingListStyles) {
				WebNumberingListStyle element = new WebNumberingListStyle(style);
				numberingListStyles.Add(element);
			}
			result.Add("numberingListStyles", numberingListStyles.ToHashtableCollection());
		}
		public override CommandType Type { get { return CommandType.Styles; } }
		protected override bool CanHaveFontInfoCache { get { return false; } }
	}
	public class TableStylesCommand : WebRichEditServerResponseCommandBase {
		protected override void FillHashtable(Hashtable result) {
			WebTableStyleCollection tableStyles = new WebTableStyleCollection();
			CharacterFormattingBaseExporter characterExporter = new CharacterFormattingBaseExporter(WorkSession.FontInfoCache);
			ParagraphFormattingBaseExporter paragraphExporter = new ParagraphFormattingBaseExporter();
			TablePropertiesExporter tablePropertiesExporter = new TablePropertiesExporter();
			TableRowPropertiesExporter tableRowPropertiesExporter = new TableRowPropertiesExporter();
			TableCellPropertiesExporter tableCellPropertiesExporter = new TableCellPropertiesExporter();
			foreach (TableStyle tableStyle in DocumentModel.TableStyles) {
				WebTableStyle element = new WebTableStyle(tableStyle);
				tableStyles.Add(element);
				characterExporter.RegisterItem(element.CharacterPropertiesCacheIndex, tableStyle.CharacterProperties.Info);
				paragraphExporter.RegisterItem(element.ParagraphPropertiesCacheIndex, tableStyle.ParagraphProperties.Info);
				tablePropertiesExporter.RegisterItem(element.TablePropertiesCacheIndex, tableStyle.TableProperties);
				tableRowPropertiesExporter.RegisterItem(element.TableRowPropertiesCacheIndex, tableStyle.TableRowProperties);
				tableCellPropertiesExporter.RegisterItem(element.TableCellPropertiesCacheIndex, tableStyle.TableCellProperties);
			}
			result.Add("tableStyles", tableStyles.ToHashtableCollection());
			result.Add("characterPropertiesCache", characterExporter.Cache);
			result.Add("paragraphPropertiesCache", paragraphExporter.Cache);
			result.Add("tablePropertiesCache", tablePropertiesExporter.Cache);
			result.Add("tableRowPropertiesCache", tableRowPropertiesExporter.Cache);
			result.Add("tableCellPropertiesCache", tableCellPropertiesExporter.Cache);
		}
		public override CommandType Type { get { return CommandType.Styles; } }
		protected override bool CanHaveFontInfoCache { get { return false; } }
	}
}
