/*
 * Stand-in for an outside web controls library: a popup menu. It renders its visible items as a
 * hidden list (the browser client shows it), each with its name, text and image, a separator class
 * where an item begins a group. No client-side script is written.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	/// <summary>
	/// Rendering merges Styles.Menu into the control style before the base attributes. Each visible
	/// item becomes an li with a data-name attribute only when its name is non-empty, and with an
	/// image, with empty alt text, only when ImageUrl is non-empty.
	/// </summary>
	public class MenuItem : CollectionItem {
		public MenuItem() { }
		public MenuItem(string text, string name) {
			Text = text;
			Name = name;
		}
		public string Name { get { return GetStringProperty("Name", ""); } set { SetStringProperty("Name", "", value); } }
		public string Text { get { return GetStringProperty("Text", ""); } set { SetStringProperty("Text", "", value); } }
		public string ImageUrl { get { return GetStringProperty("ImageUrl", ""); } set { SetStringProperty("ImageUrl", "", value); } }
		public bool BeginGroup { get { return GetBoolProperty("BeginGroup", false); } set { SetBoolProperty("BeginGroup", false, value); } }
		public bool Visible { get { return GetVisible(); } set { SetVisible(value); } }
	}
	public class ASPxPopupMenu : ASPxWebControl {
		readonly Collection<MenuItem> items = new Collection<MenuItem>();
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Collection<MenuItem> Items { get { return items; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MenuStyles Styles { get { return (MenuStyles)GetStyles(); } }
		protected override StylesBase CreateStyles() { return new MenuStyles(this); }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Ul; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			ControlStyle.MergeWith(Styles.Menu);
			base.AddAttributesToRender(writer);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			foreach (MenuItem item in items.VisibleItems()) {
				if (item.Name.Length > 0)
					writer.AddAttribute("data-name", item.Name);
				RenderUtils.AddClassAndStyle(writer, item.BeginGroup ? "dxmItem dxmBeginGroup" : "dxmItem", Styles.Item);
				writer.RenderBeginTag(HtmlTextWriterTag.Li);
				if (item.ImageUrl.Length > 0) {
					writer.AddAttribute(HtmlTextWriterAttribute.Src, item.ImageUrl);
					writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
					writer.RenderBeginTag(HtmlTextWriterTag.Img);
					writer.RenderEndTag();
				}
				writer.WriteEncodedText(item.Text);
				writer.RenderEndTag();
			}
		}
	}
}
