/*
 * Turns document model styles and tab stops into hashtables for the client script. Each style
 * wrapper copies what it needs from the model style in Initialize and writes it out in
 * FillHashtableCore, the hooks it overrides from WebStyleBase. HashtableCollection converts a list
 * of providers into one new hashtable per item, in list order, and the style, tab and chunk
 * collections all reuse it. Table and table cell styles nest their tab stops as a list of
 * hashtables and send property cache indexes rather than the property values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Utils;

namespace DevExpress.Web.ASPxRichEdit.Export {
	#region WebNumberingListStyle
	public class WebNumberingListStyle : WebStyleBase<NumberingListStyle> {
		int numberingListIndex;
		public WebNumberingListStyle(NumberingListStyle modelStyle)
			: base(modelStyle) {
		}
		protected override void Initialize(NumberingListStyle modelStyle) {
			// The index is turned into a plain int through IConvertToInt so the hashtable holds a
			// number.
			this.numberingListIndex = ((IConvertToInt<NumberingListIndex>)modelStyle.NumberingListIndex).ToInt();
		}
		protected override void FillHashtableCore(Hashtable result) {
			result["numberingListIndex"] = this.numberingListIndex;
		}
		/// <summary>
		/// Only the very object held as the document's default numbering list style counts; an
		/// equal copy does not.
		/// </summary>
		protected override bool IsDefaultStyle(NumberingListStyle modelStyle) {
			return (ReferenceEquals(modelStyle.DocumentModel.NumberingListStyles.DefaultItem, modelStyle));
		}
	}
	#endregion
	#region HashtableCollection<T>
	/// <summary>
	/// Items can be anything that implements IHashtableProvider; the list adds only the conversion.
	/// </summary>
	public class HashtableCollection<T> : List<T>, IConvertToHashtableCollection where T : IHashtableProvider {
		public IEnumerable<Hashtable> ToHashtableCollection() {
			// Capacity matches Count because exactly one hashtable is made per item; an empty list
			// gives an empty result, not null.
			List<Hashtable> result = new List<Hashtable>(this.Count);
			for (int i = 0; i < Count; i++) {
				Hashtable item = new Hashtable();
				// Each item fills its own empty hashtable, so items never share or overwrite each
				// other's keys.
				this[i].FillHashtable(item);
				result.Add(item);
			}
			return result;
		}
	}
	#endregion
	#region WebNumberingListStyleCollection
	/// <summary>
	/// Adds no members; it names the list type for numbering list styles.
	/// </summary>
	public class WebNumberingListStyleCollection : HashtableCollection<WebNumberingListStyle> {
	}
	#endregion
	#region WebTabsProperties
	public class WebTabsProperties : IHashtableProvider {
		TabAlignmentType alignment;
		TabLeaderType leader;
		int position;
		bool deleted;
		bool isDefault;
		/// <summary>
		/// Copies the tab stop's values into fields when constructed, so later changes to the
		/// TabInfo are not seen.
		/// </summary>
		public WebTabsProperties(TabInfo tab) {
			this.alignment = tab.Alignment;
			this.leader = tab.Leader;
			this.position = tab.Position;
			this.deleted = tab.Deleted;
			this.isDefault = tab.IsDefault;
		}
		public void FillHashtable(Hashtable result) {
			// Alignment and leader are written as their int values, not enum names.
			result["alignment"] = (int)alignment;
			result["leader"] = (int)leader;
			result["position"] = position;
			result["deleted"] = deleted;
			result["isDefault"] = isDefault;
		}
	}
	#endregion
	#region WebTabsCollection
	public class WebTabsCollection : HashtableCollection<WebTabsProperties> {
		public WebTabsCollection(TabProperties tabs) {
			// Count comes from tabs.Info while items come from the tabs indexer, so both must
			// describe the same list; no tabs gives an empty collection.
			int count = tabs.Info.Count;
			for (int i = 0; i < count; i++)
				this.Add(new WebTabsProperties(tabs[i]));
		}
		/// <summary>
		/// Builds an empty collection, to be filled with Add.
		/// </summary>
		public WebTabsCollection() {
		}
	}
	#endregion
	#region WebTableCellStyle
	public class WebTableCellStyle : WebStyleBase<TableCellStyle> {
		/// <summary>
		/// Tabs and cache indexes are captured once in Initialize and written out each time
		/// FillHashtableCore runs.
		/// </summary>
		WebTabsCollection tabs;
		public int CharacterPropertiesCacheIndex { get; private set; }
		public int ParagraphPropertiesCacheIndex { get; private set; }
		public int TableCellPropertiesCacheIndex { get; private set; }
		public WebTableCellStyle(TableCellStyle modelStyle)
			: base(modelStyle) {
		}
		protected override void Initialize(TableCellStyle modelStyle) {
			tabs = new WebTabsCollection(modelStyle.Tabs);
			// Only each properties object's Index is kept, so the hashtable refers to properties
			// by position rather than by their values.
			CharacterPropertiesCacheIndex = modelStyle.CharacterProperties.Index;
			ParagraphPropertiesCacheIndex = modelStyle.ParagraphProperties.Index;
			TableCellPropertiesCacheIndex = modelStyle.TableCellProperties.Index;
		}
		protected override void FillHashtableCore(Hashtable result) {
			// Tabs become a list of hashtables, one per tab stop.
			result["tabs"] = tabs.ToHashtableCollection();
			result["characterPropertiesCacheIndex"] = this.CharacterPropertiesCacheIndex;
			result["paragraphPropertiesCacheIndex"] = this.ParagraphPropertiesCacheIndex;
			result["tableCellPropertiesCacheIndex"] = this.TableCellPropertiesCacheIndex;
		}
		/// <summary>
		/// True only when this is the same object as the document's default table cell style.
		/// </summary>
		protected override bool IsDefaultStyle(TableCellStyle modelStyle) {
			return (ReferenceEquals(modelStyle.DocumentModel.TableCellStyles.DefaultItem, modelStyle));
		}
	}
	#endregion
	#region WebTableCellStyleCollection
	public class WebTableCellStyleCollection : HashtableCollection<WebTableCellStyle> {
	}
	#endregion
	#region WebTableStyle
	public class WebTableStyle : WebStyleBase<TableStyle> {
		WebTabsCollection tabs;
		public int CharacterPropertiesCacheIndex { get; private set; }
		public int ParagraphPropertiesCacheIndex { get; private set; }
		public int TablePropertiesCacheIndex { get; private set; }
		public int TableRowPropertiesCacheIndex { get; private set; }
		public int TableCellPropertiesCacheIndex { get; private set; }
		public WebTableStyle(TableStyle modelStyle)
			: base(modelStyle) {
		}
		/// <summary>
		/// Same as the cell style, plus table and row property indexes, giving five indexes in all.
		/// </summary>
		protected override void Initialize(TableStyle modelStyle) {
			tabs = new WebTabsCollection(modelStyle.Tabs);
			CharacterPropertiesCacheIndex = modelStyle.CharacterProperties.Index;
			ParagraphPropertiesCacheIndex = modelStyle.ParagraphProperties.Index;
			TablePropertiesCacheIndex = modelStyle.TableProperties.Index;
			TableRowPropertiesCacheIndex = modelStyle.TableRowProperties.Index;
			TableCellPropertiesCacheIndex = modelStyle.TableCellProperties.Index;
		}
		protected override void FillHashtableCore(Hashtable result) {
			result["tabs"] = tabs.ToHashtableCollection();
			result["characterPropertiesCacheIndex"] = this.CharacterPropertiesCacheIndex;
			result["paragraphPropertiesCacheIndex"] = this.ParagraphPropertiesCacheIndex;
			result["tablePropertiesCacheIndex"] = this.TablePropertiesCacheIndex;
			result["tableRowPropertiesCacheIndex"] = this.TableRowPropertiesCacheIndex;
			result["tableCellPropertiesCacheIndex"] = this.TableCellPropertiesCacheIndex;
		}
		/// <summary>
		/// True only when this is the same object as the document's default table style.
		/// </summary>
		protected override bool IsDefaultStyle(TableStyle modelStyle) {
			return (ReferenceEquals(modelStyle.DocumentModel.TableStyles.DefaultItem, modelStyle));
		}
	}
	#endregion
	#region WebTableStyleCollection
	public class WebTableStyleCollection : HashtableCollection<WebTableStyle> {
	}
	#endregion
	#region ChunkHashtableCollection
	/// <summary>
	/// Chunk must implement IHashtableProvider to satisfy the constraint; this collection adds no
	/// members.
	/// </summary>
	public class ChunkHashtableCollection : HashtableCollection<Chunk> {
	}
	#endregion
}
