/*
 * Describes one entry of the rich edit's popup menu as a collection item. Text, CommandName and
 * ImageName are kept through CollectionItem's named string properties, which default to empty
 * strings. BeginGroup is a named bool property that defaults to false, and Visible delegates to
 * GetVisible and SetVisible. ToString returns Text.
 */
using DevExpress.Web;
using System.Drawing.Design;

namespace DevExpress.Web.ASPxRichEdit {
	public class RichEditPopupMenuItem : CollectionItem {
		public RichEditPopupMenuItem() { }
		/// <summary>
		/// Supplying only text gives an item with an empty command name. The two-argument
		/// constructor runs the parameterless one before it assigns Text and CommandName.
		/// </summary>
		public RichEditPopupMenuItem(string text) : this(text, string.Empty) { }
		public RichEditPopupMenuItem(string text, string commandName)
			: this() {
			this.Text = text;
			this.CommandName = commandName;
		}
		public string Text {
			get { return GetStringProperty("Text", ""); }
			set { SetStringProperty("Text", "", value); }
		}
		public string CommandName {
			get { return GetStringProperty("CommandName", ""); }
			set { SetStringProperty("CommandName", "", value); }
		}
		public string ImageName {
			get { return GetStringProperty("ImageName", ""); }
			set { SetStringProperty("ImageName", "", value); }
		}
		public bool BeginGroup {
			get { return GetBoolProperty("BeginGroup", false); }
			set { SetBoolProperty("BeginGroup", false, value); }
		}
		public bool Visible {
			get { return GetVisible(); }
			set { SetVisible(value); }
		}
		public override string ToString() {
			return Text;
		}
	}
}
