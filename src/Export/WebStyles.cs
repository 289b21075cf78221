/*
 * The style wrappers the style commands send: each copies its name and whether it is the default
 * style, then what its kind adds. WebFontInfoCache numbers the font names that character
 * formatting refers to, so the client receives each name once.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// The constructor copies the name and default flag, then calls Initialize. That call runs
	/// inside the base constructor, before any derived constructor body, so derived classes set up
	/// their state in Initialize.
	/// </summary>
	public abstract class WebStyleBase<T> : IHashtableProvider where T : StyleBase {
		readonly string name;
		readonly bool isDefault;
		protected WebStyleBase(T modelStyle) {
			this.name = modelStyle.StyleName;
			this.isDefault = IsDefaultStyle(modelStyle);
			Initialize(modelStyle);
		}
		protected abstract void Initialize(T modelStyle);
		protected abstract void FillHashtableCore(Hashtable result);
		protected abstract bool IsDefaultStyle(T modelStyle);
		/// <summary>
		/// "name" and "isDefault" are written before FillHashtableCore, so a kind's own keys would
		/// overwrite them if they reused those names.
		/// </summary>
		public void FillHashtable(Hashtable result) {
			result["name"] = name;
			result["isDefault"] = isDefault;
			FillHashtableCore(result);
		}
	}
	public class WebCharacterStyle : WebStyleBase<CharacterStyle> {
		public int CharacterPropertiesCacheIndex { get; private set; }
		public WebCharacterStyle(CharacterStyle modelStyle)
			: base(modelStyle) {
		}
		protected override void Initialize(CharacterStyle modelStyle) {
			CharacterPropertiesCacheIndex = modelStyle.CharacterProperties.Index;
		}
		protected override void FillHashtableCore(Hashtable result) {
			result["characterPropertiesCacheIndex"] = CharacterPropertiesCacheIndex;
		}
		/// <summary>
		/// Default means the very object the model's collection holds as its default, not another
		/// style with the same name.
		/// </summary>
		protected override bool IsDefaultStyle(CharacterStyle modelStyle) {
			return ReferenceEquals(modelStyle.DocumentModel.CharacterStyles.DefaultItem, modelStyle);
		}
	}
	public class WebCharacterStyleCollection : HashtableCollection<WebCharacterStyle> {
	}
	public class WebParagraphStyle : WebStyleBase<ParagraphStyle> {
		WebTabsCollection tabs;
		public int CharacterPropertiesCacheIndex { get; private set; }
		public int ParagraphPropertiesCacheIndex { get; private set; }
		public WebParagraphStyle(ParagraphStyle modelStyle)
			: base(modelStyle) {
		}
		protected override void Initialize(ParagraphStyle modelStyle) {
			// The tabs are wrapped once here; FillHashtableCore sends them as a list of tables.
			tabs = new WebTabsCollection(modelStyle.Tabs);
			CharacterPropertiesCacheIndex = modelStyle.CharacterProperties.Index;
			ParagraphPropertiesCacheIndex = modelStyle.ParagraphProperties.Index;
		}
		protected override void FillHashtableCore(Hashtable result) {
			result["tabs"] = tabs.ToHashtableCollection();
			result["characterPropertiesCacheIndex"] = CharacterPropertiesCacheIndex;
			result["paragraphPropertiesCacheIndex"] = ParagraphPropertiesCacheIndex;
		}
		protected override bool IsDefaultStyle(ParagraphStyle modelStyle) {
			return ReferenceEquals(modelStyle.DocumentModel.ParagraphStyles.DefaultItem, modelStyle);
		}
	}
	public class WebParagraphStyleCollection : HashtableCollection<WebParagraphStyle> {
	}
	public class WebFontInfo {
		public WebFontInfo(string name) { Name = name; }
		public string Name { get; private set; }
	}
	public class WebFontInfoCache {
		readonly List<WebFontInfo> items = new List<WebFontInfo>();
		public int Count { get { return items.Count; } }
		public int AddItem(string fontName) {
			// Names are compared with ==, which is ordinal and case-sensitive. Adding "Arial",
			// "Tahoma", "Arial" returns 0, 1, 0, and "arial" would get a new index.
			int index = items.FindIndex(item => item.Name == fontName);
			if (index >= 0)
				return index;
			items.Add(new WebFontInfo(fontName));
			return items.Count - 1;
		}
		public WebFontInfo GetItem(int index) {
			return items[index];
		}
		/// The names from the given index on, for a client that already holds the ones before it.
		public ArrayList GetNames(int startIndex) {
			// With five names and a startIndex of 3, this returns names 3 and 4. A startIndex at
			// or past Count returns an empty list.
			ArrayList result = new ArrayList();
			for (int i = startIndex; i < items.Count; i++)
				result.Add(items[i].Name);
			return result;
		}
	}
}
