/*
 * Stand-in for an outside web controls library: its containers. Content controls hold the markup
 * placed in panels, tab pages and popups; a content collection puts its contents into its host
 * control's tree (so they load, keep state and are found) and renders them where the host says.
 * The panel (with its default button), round panel (with an optional header) and page control
 * (a strip of tab texts and a page for each tab, only the active one shown) render plain HTML.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	[ToolboxItem(false)]
	public class ContentControl : Control { }
	[ToolboxItem(false)]
	public class PanelContent : ContentControl { }
	[ToolboxItem(false)]
	public class PopupControlContentControl : ContentControl { }

	public class ContentCollection : System.Collections.ObjectModel.Collection<ContentControl> {
		Control host;
		public ContentCollection() { }
		public ContentCollection(Control host) { Host = host; }
		internal Control Host {
			get { return host; }
			set {
				host = value;
				foreach (ContentControl content in this)
					Attach(content);
			}
		}
		protected override void InsertItem(int index, ContentControl item) {
			base.InsertItem(index, item);
			Attach(item);
		}
		void Attach(ContentControl content) {
			if (host != null && content.Parent != host)
				host.Controls.Add(content);
		}
		internal void Render(HtmlTextWriter writer) {
			foreach (ContentControl content in this)
				if (content.Visible)
					content.RenderControl(writer);
		}
	}
	public class PanelCollection : ContentCollection {
		public PanelCollection(Control host) : base(host) { }
	}

	public class ASPxPanel : ASPxWebControl {
		readonly PanelCollection panelCollection;
		public ASPxPanel() { panelCollection = new PanelCollection(this); }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public PanelCollection PanelCollection { get { return panelCollection; } }
		// The ID of a button in the same naming container; rendered as data-default-button with its client ID.
		public string DefaultButton { get { return (string)ViewState["DefaultButton"] ?? ""; } set { ViewState["DefaultButton"] = value; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			Control button = DefaultButton.Length > 0 && NamingContainer != null ? NamingContainer.FindControl(DefaultButton) : null;
			if (button != null)
				writer.AddAttribute("data-default-button", button.ClientID);
		}
		protected override void RenderContents(HtmlTextWriter writer) { panelCollection.Render(writer); }
	}
	public class ASPxRoundPanel : ASPxPanel {
		public bool ShowHeader { get { return (bool)(ViewState["ShowHeader"] ?? true); } set { ViewState["ShowHeader"] = value; } }
		public string HeaderText { get { return (string)ViewState["HeaderText"] ?? ""; } set { ViewState["HeaderText"] = value; } }
		protected override void RenderContents(HtmlTextWriter writer) {
			if (ShowHeader)
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Div, "dxrpHeader", HeaderText);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxrpContent");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			base.RenderContents(writer);
			writer.RenderEndTag();
		}
	}

	[ParseChildren(true)]
	public class TabPage : CollectionItem {
		readonly ContentCollection contentCollection = new ContentCollection();
		public TabPage() { }
		public TabPage(string text) { Text = text; }
		public string Text { get { return GetStringProperty("Text", ""); } set { SetStringProperty("Text", "", value); } }
		public string Name { get { return GetStringProperty("Name", ""); } set { SetStringProperty("Name", "", value); } }
		public bool Visible { get { return GetVisible(); } set { SetVisible(value); } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ContentCollection ContentCollection { get { return contentCollection; } }
	}
	// A page put into the collection hands its contents to the page control.
	public class TabPageCollection : Collection<TabPage> {
		readonly ASPxPageControl owner;
		public TabPageCollection(ASPxPageControl owner) { this.owner = owner; }
		protected override void InsertItem(int index, TabPage item) {
			base.InsertItem(index, item);
			item.ContentCollection.Host = owner;
		}
	}
	public class ASPxPageControl : ASPxWebControl {
		readonly TabPageCollection tabPages;
		public ASPxPageControl() { tabPages = new TabPageCollection(this); }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabPageCollection TabPages { get { return tabPages; } }
		public int ActiveTabIndex { get { return (int)(ViewState["ActiveTabIndex"] ?? 0); } set { ViewState["ActiveTabIndex"] = value; } }
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxtcStrip");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			for (int i = 0; i < tabPages.Count; i++)
				if (tabPages[i].Visible) {
					if (tabPages[i].Name.Length > 0)
						writer.AddAttribute("data-name", tabPages[i].Name);
					RenderUtils.WriteElement(writer, HtmlTextWriterTag.Li, i == ActiveTabIndex ? "dxtcTab dxtcActiveTab" : "dxtcTab", tabPages[i].Text);
				}
			writer.RenderEndTag();
			for (int i = 0; i < tabPages.Count; i++)
				if (tabPages[i].Visible) {
					if (i != ActiveTabIndex)
						writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
					writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxtcPage");
					writer.RenderBeginTag(HtmlTextWriterTag.Div);
					tabPages[i].ContentCollection.Render(writer);
					writer.RenderEndTag();
				}
		}
	}

	public static class EmptyImageProperties {
		// A transparent one-pixel GIF as a data URL, so the page needs no image resource.
		public static string GetEmptyImageUrl(Page page) { return "data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7"; }
	}
}
