/*
 * Stand-in for an outside web controls library: its ribbon. A ribbon holds tabs, a tab groups, a
 * group items: buttons, toggle buttons (pressed state), drop-down buttons (with their own items,
 * which may be toggles), color buttons (with a swatch) and combo boxes (items and null text). Each
 * renders plain HTML: a strip of tab texts, then each tab's groups (only the active tab shown), each
 * group's items with consecutive items of one sub-group wrapped together, its label and, if asked,
 * a dialog box launcher. No client-side script is written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum RibbonItemSize { Large, Small }

	public abstract class RibbonItemBase : CollectionItem {
		protected RibbonItemBase() { }
		protected RibbonItemBase(RibbonItemSize size) { Size = size; }
		public string Name { get { return GetStringProperty("Name", ""); } set { SetStringProperty("Name", "", value); } }
		public string Text { get { return GetStringProperty("Text", ""); } set { SetStringProperty("Text", "", value); } }
		public string ToolTip { get { return GetStringProperty("ToolTip", ""); } set { SetStringProperty("ToolTip", "", value); } }
		public RibbonItemSize Size { get { return (RibbonItemSize)GetEnumProperty("Size", RibbonItemSize.Large); } set { SetEnumProperty("Size", RibbonItemSize.Large, value); } }
		public string SubGroupName { get { return GetStringProperty("SubGroupName", ""); } set { SetStringProperty("SubGroupName", "", value); } }
		public string ImageUrl { get { return GetStringProperty("ImageUrl", ""); } set { SetStringProperty("ImageUrl", "", value); } }
		public string ImageCssClass { get { return GetStringProperty("ImageCssClass", ""); } set { SetStringProperty("ImageCssClass", "", value); } }
		public bool Visible { get { return GetVisible(); } set { SetVisible(value); } }
		internal void Render(HtmlTextWriter writer, RibbonStyles styles) {
			if (Name.Length > 0)
				writer.AddAttribute("data-name", Name);
			RenderUtils.AddClassAndStyle(writer, "dxrItem dxr" + Size, styles.Item);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			RenderBody(writer, styles);
			writer.RenderEndTag();
		}
		internal virtual void RenderBody(HtmlTextWriter writer, RibbonStyles styles) { }
	}

	public class RibbonButtonItem : RibbonItemBase {
		public RibbonButtonItem() { }
		public RibbonButtonItem(RibbonItemSize size) : base(size) { }
		internal virtual bool? Pressed { get { return null; } }
		internal virtual void RenderInButton(HtmlTextWriter writer) { }
		internal override void RenderBody(HtmlTextWriter writer, RibbonStyles styles) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			if (ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
			if (Pressed.HasValue)
				writer.AddAttribute("aria-pressed", Pressed.Value ? "true" : "false");
			writer.RenderBeginTag(HtmlTextWriterTag.Button);
			if (ImageUrl.Length > 0) {
				writer.AddAttribute(HtmlTextWriterAttribute.Src, ImageUrl);
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			if (ImageCssClass.Length > 0)
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Span, ImageCssClass, "");
			RenderInButton(writer);
			if (Text.Length > 0)
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Span, "dxrText", Text);
			writer.RenderEndTag();
		}
	}
	public class RibbonToggleButtonItem : RibbonButtonItem {
		public RibbonToggleButtonItem() { }
		public RibbonToggleButtonItem(RibbonItemSize size) : base(size) { }
		public bool Checked { get { return GetBoolProperty("Checked", false); } set { SetBoolProperty("Checked", false, value); } }
		/// <summary>
		/// Nothing in this stub reads GroupName, so toggle buttons that share it are not made
		/// mutually exclusive. In the library, checking one toggle of a group unchecks the others.
		/// </summary>
		public string GroupName { get { return GetStringProperty("GroupName", ""); } set { SetStringProperty("GroupName", "", value); } }
		internal override bool? Pressed { get { return Checked; } }
	}
	public class RibbonColorButtonItem : RibbonButtonItem {
		public RibbonColorButtonItem() { }
		public RibbonColorButtonItem(RibbonItemSize size) : base(size) { }
		public Color Color { get { return (Color)GetObjectProperty("Color", Color.Empty); } set { SetObjectProperty("Color", Color.Empty, value); } }
		internal override void RenderInButton(HtmlTextWriter writer) {
			if (!Color.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(Color));
			RenderUtils.WriteElement(writer, HtmlTextWriterTag.Span, "dxrColor", "");
		}
	}
	// Its items render as a list after the button; DropDownMode false makes the button act by itself (split).
	[ParseChildren(true)]
	public class RibbonDropDownButtonItem : RibbonButtonItem {
		readonly Collection<RibbonDropDownButtonItem> items = new Collection<RibbonDropDownButtonItem>();
		public RibbonDropDownButtonItem() { }
		public RibbonDropDownButtonItem(RibbonItemSize size) : base(size) { }
		public bool DropDownMode { get { return GetBoolProperty("DropDownMode", true); } set { SetBoolProperty("DropDownMode", true, value); } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Collection<RibbonDropDownButtonItem> Items { get { return items; } }
		internal override void RenderBody(HtmlTextWriter writer, RibbonStyles styles) {
			base.RenderBody(writer, styles);
			if (items.Count == 0)
				return;
			// The drop-down items are always written as a plain list right after the button. The
			// library shows them in a popup that the button opens.
			writer.AddAttribute(HtmlTextWriterAttribute.Class, DropDownMode ? "dxrDropDown" : "dxrDropDown dxrSplit");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (RibbonDropDownButtonItem item in items.VisibleItems()) {
				writer.RenderBeginTag(HtmlTextWriterTag.Li);
				item.Render(writer, styles);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}
	public class RibbonDropDownToggleButtonItem : RibbonDropDownButtonItem {
		public RibbonDropDownToggleButtonItem() { }
		public RibbonDropDownToggleButtonItem(RibbonItemSize size) : base(size) { }
		public bool Checked { get { return GetBoolProperty("Checked", false); } set { SetBoolProperty("Checked", false, value); } }
		internal override bool? Pressed { get { return Checked; } }
	}

	public class ComboBoxProperties : PropertiesBase {
		readonly ListEditItemCollection items = new ListEditItemCollection();
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ListEditItemCollection Items { get { return items; } }
		[TypeConverter(typeof(TypeNameConverter))]
		public Type ValueType { get { return (Type)GetObjectProperty("ValueType", typeof(string)); } set { SetObjectProperty("ValueType", typeof(string), value); } }
		public string NullText { get { return GetStringProperty("NullText", ""); } set { SetStringProperty("NullText", "", value); } }
		public Unit Width { get { return (Unit)GetObjectProperty("Width", Unit.Empty); } set { SetObjectProperty("Width", Unit.Empty, value); } }
	}
	[ParseChildren(true)]
	public class RibbonComboBoxItem : RibbonItemBase {
		readonly ComboBoxProperties propertiesComboBox = new ComboBoxProperties();
		public RibbonComboBoxItem() { }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ComboBoxProperties PropertiesComboBox { get { return propertiesComboBox; } }
		internal override void RenderBody(HtmlTextWriter writer, RibbonStyles styles) {
			if (ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
			if (!propertiesComboBox.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, propertiesComboBox.Width.ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			bool anySelected = false;
			foreach (ListEditItem item in propertiesComboBox.Items)
				anySelected |= item.Selected;
			if (propertiesComboBox.NullText.Length > 0) {
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "");
				if (!anySelected)
					writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Option, null, propertiesComboBox.NullText);
			}
			foreach (ListEditItem item in propertiesComboBox.Items.VisibleItems()) {
				writer.AddAttribute(HtmlTextWriterAttribute.Value, item.ValueText);
				if (item.Selected)
					writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Option, null, item.DisplayText);
			}
			writer.RenderEndTag();
		}
	}

	[ParseChildren(true)]
	public class RibbonGroup : CollectionItem {
		readonly Collection<RibbonItemBase> items = new Collection<RibbonItemBase>();
		public RibbonGroup() { }
		public RibbonGroup(string text) { Text = text; }
		public string Name { get { return GetStringProperty("Name", ""); } set { SetStringProperty("Name", "", value); } }
		public string Text { get { return GetStringProperty("Text", ""); } set { SetStringProperty("Text", "", value); } }
		public bool ShowDialogBoxLauncher { get { return GetBoolProperty("ShowDialogBoxLauncher", false); } set { SetBoolProperty("ShowDialogBoxLauncher", false, value); } }
		public bool Visible { get { return GetVisible(); } set { SetVisible(value); } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Collection<RibbonItemBase> Items { get { return items; } }
		internal void Render(HtmlTextWriter writer, RibbonStyles styles) {
			if (Name.Length > 0)
				writer.AddAttribute("data-name", Name);
			RenderUtils.AddClassAndStyle(writer, "dxrGroup", styles.Group);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxrGroupItems");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			string subGroup = "";
			foreach (RibbonItemBase item in items.VisibleItems()) {
				if (item.SubGroupName != subGroup) {
					if (subGroup.Length > 0)
						writer.RenderEndTag();
					subGroup = item.SubGroupName;
					if (subGroup.Length > 0) {
						writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxrSubGroup");
						writer.AddAttribute("data-subgroup", subGroup);
						writer.RenderBeginTag(HtmlTextWriterTag.Div);
					}
				}
				item.Render(writer, styles);
			}
			if (subGroup.Length > 0)
				writer.RenderEndTag();
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxrGroupLabel");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.WriteEncodedText(Text);
			// The launcher is a bare button that does nothing when clicked. In the library,
			// clicking it raises a client-side event.
			if (ShowDialogBoxLauncher) {
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Button, "dxrDialogBoxLauncher", "");
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
	}
	[ParseChildren(true)]
	public class RibbonTab : CollectionItem {
		readonly Collection<RibbonGroup> groups = new Collection<RibbonGroup>();
		public RibbonTab() { }
		public RibbonTab(string text) { Text = text; }
		public string Name { get { return GetStringProperty("Name", ""); } set { SetStringProperty("Name", "", value); } }
		public string Text { get { return GetStringProperty("Text", ""); } set { SetStringProperty("Text", "", value); } }
		public bool Visible { get { return GetVisible(); } set { SetVisible(value); } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Collection<RibbonGroup> Groups { get { return groups; } }
	}

	public class ASPxRibbon : ASPxWebControl {
		readonly Collection<RibbonTab> tabs = new Collection<RibbonTab>();
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Collection<RibbonTab> Tabs { get { return tabs; } }
		public int ActiveTabIndex { get { return (int)(ViewState["ActiveTabIndex"] ?? 0); } set { ViewState["ActiveTabIndex"] = value; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonStyles Styles { get { return (RibbonStyles)GetStyles(); } }
		protected override StylesBase CreateStyles() { return new RibbonStyles(this); }
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxrTabs");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			for (int i = 0; i < tabs.Count; i++)
				if (tabs[i].Visible) {
					if (tabs[i].Name.Length > 0)
						writer.AddAttribute("data-name", tabs[i].Name);
					RenderUtils.AddClassAndStyle(writer, i == ActiveTabIndex ? "dxrTab dxrActiveTab" : "dxrTab", Styles.Tab);
					RenderUtils.WriteElement(writer, HtmlTextWriterTag.Li, null, tabs[i].Text);
				}
			writer.RenderEndTag();
			for (int i = 0; i < tabs.Count; i++)
				if (tabs[i].Visible) {
					// In the library, clicking a tab switches to it. Here nothing in this stub
					// changes ActiveTabIndex on a click, so tabs hidden by display:none stay
					// hidden.
					if (i != ActiveTabIndex)
						writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
					writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxrTabContent");
					writer.RenderBeginTag(HtmlTextWriterTag.Div);
					foreach (RibbonGroup group in tabs[i].Groups.VisibleItems())
						group.Render(writer, styles: Styles);
					writer.RenderEndTag();
				}
		}
	}
}
