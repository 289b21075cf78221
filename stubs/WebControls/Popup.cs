/*
 * Stand-in for an outside web controls library: its popup control. It holds content controls and
 * renders a window (header text and content) that stays hidden unless ShowOnPageLoad or the posted
 * window state says it is shown; a modal popup also renders a background layer. Its content and
 * modal background styles start from its style set's defaults, which a derived style set may change.
 * The popup element is named by ID and rendered with its client ID. No client-side script is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	/// <summary>
	/// Settings live in ViewState, with the defaults shown in each getter. On a postback, OnLoad
	/// reads the form field named by UniqueID plus "WS" and changes ShowOnPageLoad only for "1" or
	/// "0", ignoring any other value. The popup element is sought with FindControl in each naming
	/// container, moving upward from the owner's container, or from the popup's own when no owner
	/// was given. If a control is found its client ID is written, otherwise the ID as set. The
	/// modal layer is a fixed full-viewport div, and the window div holds an optional header and a
	/// content div that renders the content collection.
	/// </summary>
	public enum CloseAction { OuterMouseClick, CloseButton, MouseOut, None }
	public enum AnimationType { Auto, Fade, Slide, None }
	public enum PopupAction { LeftMouseClick, RightMouseClick, MouseOver, None }
	public enum PopupHorizontalAlign { NotSet, LeftSides, Center, RightSides, OutsideLeft, OutsideRight, WindowCenter }
	public enum PopupVerticalAlign { NotSet, Above, TopSides, Middle, BottomSides, Below, WindowCenter }

	public class PopupControlClientSideEvents : ClientSideEvents {
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "PopUp", "CloseUp", "Shown" });
		}
		public string PopUp { get { return GetEventHandler("PopUp"); } set { SetEventHandler("PopUp", value); } }
		public string CloseUp { get { return GetEventHandler("CloseUp"); } set { SetEventHandler("CloseUp", value); } }
		public string Shown { get { return GetEventHandler("Shown"); } set { SetEventHandler("Shown", value); } }
	}

	public class ASPxPopupControl : ASPxWebControl {
		readonly ASPxWebControl owner;
		readonly ContentCollection contentCollection;
		readonly PopupWindowContentStyle contentStyle = new PopupWindowContentStyle();
		readonly PopupControlModalBackgroundStyle modalBackgroundStyle = new PopupControlModalBackgroundStyle();
		readonly PopupControlClientSideEvents clientSideEvents = new PopupControlClientSideEvents();
		public ASPxPopupControl() : this(null) { }
		public ASPxPopupControl(ASPxWebControl owner) {
			this.owner = owner;
			contentCollection = new ContentCollection(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ContentCollection ContentCollection { get { return contentCollection; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PopupWindowContentStyle ContentStyle { get { return contentStyle; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PopupControlModalBackgroundStyle ModalBackgroundStyle { get { return modalBackgroundStyle; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PopupControlClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		public string HeaderText { get { return (string)ViewState["HeaderText"] ?? ""; } set { ViewState["HeaderText"] = value; } }
		public bool ShowHeader { get { return (bool)(ViewState["ShowHeader"] ?? true); } set { ViewState["ShowHeader"] = value; } }
		public bool ShowOnPageLoad { get { return (bool)(ViewState["ShowOnPageLoad"] ?? false); } set { ViewState["ShowOnPageLoad"] = value; } }
		public bool Modal { get { return (bool)(ViewState["Modal"] ?? false); } set { ViewState["Modal"] = value; } }
		public bool AllowDragging { get { return (bool)(ViewState["AllowDragging"] ?? false); } set { ViewState["AllowDragging"] = value; } }
		public bool CloseOnEscape { get { return (bool)(ViewState["CloseOnEscape"] ?? false); } set { ViewState["CloseOnEscape"] = value; } }
		public CloseAction CloseAction { get { return (CloseAction)(ViewState["CloseAction"] ?? CloseAction.OuterMouseClick); } set { ViewState["CloseAction"] = value; } }
		public AnimationType PopupAnimationType { get { return (AnimationType)(ViewState["PopupAnimationType"] ?? AnimationType.Auto); } set { ViewState["PopupAnimationType"] = value; } }
		public PopupAction PopupAction { get { return (PopupAction)(ViewState["PopupAction"] ?? PopupAction.LeftMouseClick); } set { ViewState["PopupAction"] = value; } }
		public PopupHorizontalAlign PopupHorizontalAlign { get { return (PopupHorizontalAlign)(ViewState["PopupHorizontalAlign"] ?? PopupHorizontalAlign.NotSet); } set { ViewState["PopupHorizontalAlign"] = value; } }
		public PopupVerticalAlign PopupVerticalAlign { get { return (PopupVerticalAlign)(ViewState["PopupVerticalAlign"] ?? PopupVerticalAlign.NotSet); } set { ViewState["PopupVerticalAlign"] = value; } }
		public string PopupElementID { get { return (string)ViewState["PopupElementID"] ?? ""; } set { ViewState["PopupElementID"] = value; } }
		protected override StylesBase CreateStyles() { return new PopupControlStyles(this); }
		PopupControlStyles Styles { get { return (PopupControlStyles)GetStyles(); } }

		// The client posts the window state under "<UniqueID>WS": "1" shown, "0" hidden.
		protected virtual bool LoadWindowsState(string state) {
			if (state != "1" && state != "0")
				return false;
			ShowOnPageLoad = state == "1";
			return true;
		}
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			string state = Page != null && Page.IsPostBack ? Page.Request.Form[UniqueID + "WS"] : null;
			if (state != null)
				LoadWindowsState(state);
		}
		Control FindPopupElement() {
			for (Control container = ((Control)owner ?? this).NamingContainer; container != null && PopupElementID.Length > 0; container = container.NamingContainer) {
				Control found = container.FindControl(PopupElementID);
				if (found != null)
					return found;
			}
			return null;
		}
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			if (!ShowOnPageLoad)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			Control element = FindPopupElement();
			if (PopupElementID.Length > 0)
				writer.AddAttribute("data-popup-element", element != null ? element.ClientID : PopupElementID);
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			if (Modal) {
				PopupControlModalBackgroundStyle background = Styles.GetModalBackgroundStyle();
				background.CopyFrom(modalBackgroundStyle);
				writer.AddStyleAttribute("position", "fixed");
				writer.AddStyleAttribute("left", "0");
				writer.AddStyleAttribute("top", "0");
				writer.AddStyleAttribute("width", "100%");
				writer.AddStyleAttribute("height", "100%");
				RenderUtils.AddClassAndStyle(writer, "dxpcModalBackground", background);
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				writer.RenderEndTag();
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxpcWindow");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			if (ShowHeader) {
				RenderUtils.AddClassAndStyle(writer, "dxpcHeader", Styles.Header);
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Div, null, HeaderText);
			}
			PopupWindowContentStyle content = Styles.GetContentStyle();
			content.CopyFrom(contentStyle);
			RenderUtils.AddClassAndStyle(writer, "dxpcContent", content);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			contentCollection.Render(writer);
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
	}
}
