/*
 * The sections the client receives: each a log-position range with an index into a cache of
 * section properties, where sections with equal properties share one entry. The exporter writes a
 * section's margins, page, columns, start type and header/footer flags in twips under the keys the
 * change-section command uses for the same properties, and writes such a table back.
 */
using System.Collections;
using DevExpress.Office;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// A section's log-position range plus the index WebSectionPropertiesCache.AddItem returned for
	/// its properties.
	/// </summary>
	public class WebSection : IHashtableProvider {
		public DocumentLogPosition LogPosition { get; set; }
		public DocumentLogPosition EndLogPosition { get; set; }
		public int SectionPropertiesCacheIndex { get; set; }
		public void FillHashtable(Hashtable result) {
			// Positions are sent as plain ints.
			result["logPosition"] = LogPosition.ToInt();
			result["endLogPosition"] = EndLogPosition.ToInt();
			result["sectionPropertiesCacheIndex"] = SectionPropertiesCacheIndex;
		}
	}
	public class WebSectionCollection : HashtableCollection<WebSection> {
	}
	public class WebSectionProperties : IHashtableProvider {
		readonly Hashtable values = new Hashtable();
		/// <summary>
		/// The values are built once, at construction, so later changes to the section do not
		/// appear in them.
		/// </summary>
		public WebSectionProperties(Section section) {
			new WebSectionPropertiesExporter().FillHashtable(values, section);
		}
		/// <summary>
		/// The JSON text of the values serves as the identity in WebSectionPropertiesCache: two
		/// sections whose JSON is equal share one entry. It is recomputed on every read.
		/// </summary>
		internal string Key { get { return CommandManager.ToJSON(values); } }
		public void FillHashtable(Hashtable result) {
			foreach (DictionaryEntry entry in values)
				result[entry.Key] = entry.Value;
		}
	}
	public class WebSectionPropertiesCache {
		readonly ArrayList keys = new ArrayList();
		readonly ArrayList items = new ArrayList();
		/// <summary>
		/// Searches the keys linearly and returns the existing index for an equal key. Otherwise
		/// both lists grow together, so items.Add returns the new key's index too. Adding A, B, A
		/// gives 0, 1, 0.
		/// </summary>
		public int AddItem(WebSectionProperties properties) {
			int index = keys.IndexOf(properties.Key);
			if (index >= 0)
				return index;
			keys.Add(properties.Key);
			return items.Add(properties);
		}
		/// <summary>
		/// Writes entries under int keys from 0 to Count - 1, matching the indexes AddItem
		/// returned.
		/// </summary>
		public void FillHashtable(Hashtable result) {
			for (int i = 0; i < items.Count; i++) {
				Hashtable item = new Hashtable();
				((WebSectionProperties)items[i]).FillHashtable(item);
				result.Add(i, item);
			}
		}
	}
	public class WebSectionPropertiesExporter : FormattingExporterBase<Section> {
		/// <summary>
		/// Each key is the enum member's number as a string.
		/// </summary>
		static string Key(JSONSectionProperty property) {
			return ((int)property).ToString();
		}
		public override void FillHashtable(Hashtable result, Section info) {
			// Lengths are converted from model units to twips. Counts, flags and enum values are
			// written unchanged.
			DocumentModelUnitConverter converter = info.DocumentModel.UnitConverter;
			result.Add(Key(JSONSectionProperty.MarginLeft), converter.ModelUnitsToTwips(info.Margins.Left));
			result.Add(Key(JSONSectionProperty.MarginTop), converter.ModelUnitsToTwips(info.Margins.Top));
			result.Add(Key(JSONSectionProperty.MarginRight), converter.ModelUnitsToTwips(info.Margins.Right));
			result.Add(Key(JSONSectionProperty.MarginBottom), converter.ModelUnitsToTwips(info.Margins.Bottom));
			result.Add(Key(JSONSectionProperty.PageWidth), converter.ModelUnitsToTwips(info.Page.Width));
			result.Add(Key(JSONSectionProperty.PageHeight), converter.ModelUnitsToTwips(info.Page.Height));
			result.Add(Key(JSONSectionProperty.Landscape), info.Page.Landscape);
			result.Add(Key(JSONSectionProperty.ColumnCount), info.Columns.ColumnCount);
			result.Add(Key(JSONSectionProperty.Space), converter.ModelUnitsToTwips(info.Columns.Space));
			result.Add(Key(JSONSectionProperty.EqualWidthColumns), info.Columns.EqualWidthColumns);
			// Each column is written as a two-item list: its width, then its space, both in twips.
			ArrayList columns = new ArrayList();
			foreach (ColumnInfo column in info.Columns.Columns)
				columns.Add(new ArrayList { converter.ModelUnitsToTwips(column.Width), converter.ModelUnitsToTwips(column.Space) });
			result.Add(Key(JSONSectionProperty.ColumnsInfo), columns);
			result.Add(Key(JSONSectionProperty.StartType), (int)info.GeneralSettings.StartType);
			result.Add(Key(JSONSectionProperty.PaperKind), (int)info.Page.PaperKind);
			result.Add(Key(JSONSectionProperty.DifferentFirstPage), info.GeneralSettings.DifferentFirstPage);
			result.Add(Key(JSONSectionProperty.DifferentOddAndEvenPages), info.GeneralSettings.OddAndEvenPagesHeaderFooter);
		}
		public override void RestoreInfo(Hashtable source, Section info) {
			// Converts twips back to model units with the section's own document converter.
			DocumentModelUnitConverter converter = info.DocumentModel.UnitConverter;
			info.Margins.Left = converter.TwipsToModelUnits((int)source[Key(JSONSectionProperty.MarginLeft)]);
			info.Margins.Top = converter.TwipsToModelUnits((int)source[Key(JSONSectionProperty.MarginTop)]);
			info.Margins.Right = converter.TwipsToModelUnits((int)source[Key(JSONSectionProperty.MarginRight)]);
			info.Margins.Bottom = converter.TwipsToModelUnits((int)source[Key(JSONSectionProperty.MarginBottom)]);
			info.Page.Width = converter.TwipsToModelUnits((int)source[Key(JSONSectionProperty.PageWidth)]);
			info.Page.Height = converter.TwipsToModelUnits((int)source[Key(JSONSectionProperty.PageHeight)]);
			info.Page.Landscape = (bool)source[Key(JSONSectionProperty.Landscape)];
			info.Columns.ColumnCount = (int)source[Key(JSONSectionProperty.ColumnCount)];
			info.Columns.Space = converter.TwipsToModelUnits((int)source[Key(JSONSectionProperty.Space)]);
			info.Columns.EqualWidthColumns = (bool)source[Key(JSONSectionProperty.EqualWidthColumns)];
			// The existing columns are cleared first, so the section ends up holding exactly the
			// columns in the list.
			info.Columns.Columns.Clear();
			foreach (ArrayList column in (ArrayList)source[Key(JSONSectionProperty.ColumnsInfo)])
				info.Columns.Columns.Add(new ColumnInfo { Width = converter.TwipsToModelUnits((int)column[0]), Space = converter.TwipsToModelUnits((int)column[1]) });
			info.GeneralSettings.StartType = (SectionStartType)source[Key(JSONSectionProperty.StartType)];
			info.Page.PaperKind = (System.Drawing.Printing.PaperKind)source[Key(JSONSectionProperty.PaperKind)];
			info.GeneralSettings.DifferentFirstPage = (bool)source[Key(JSONSectionProperty.DifferentFirstPage)];
			info.GeneralSettings.OddAndEvenPagesHeaderFooter = (bool)source[Key(JSONSectionProperty.DifferentOddAndEvenPages)];
		}
	}
}
