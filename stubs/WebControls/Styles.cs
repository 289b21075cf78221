/*
 * Stand-in for an outside web controls library: its styles. AppearanceStyleBase adds paddings and
 * margins to the ASP.NET style (copied, merged and written as CSS with it); StylesBase keeps a set of
 * named styles built from the StyleInfo factories a class lists, copies them from another set, and
 * makes fresh ones by name. The popup, file manager, ribbon, menu, button and editor style sets name
 * the styles their controls render with.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	// Five lengths: all sides, then left, top, right, bottom; an empty Unit is unset.
	public abstract class SidesBase {
		static readonly string[] sideNames = { "", "-left", "-top", "-right", "-bottom" };
		readonly Unit[] values = new Unit[5];
		readonly string cssName;
		protected SidesBase(string cssName) { this.cssName = cssName; }
		protected Unit Get(int index) { return values[index]; }
		protected void Set(int index, Unit value) { values[index] = value; }
		internal bool IsEmpty { get { return Array.TrueForAll(values, v => v.IsEmpty); } }
		public void Assign(SidesBase source) { Array.Copy(source.values, values, 5); }
		internal void CopyFrom(SidesBase source, bool onlyUnset) {
			for (int i = 0; i < 5; i++)
				if (!source.values[i].IsEmpty && (!onlyUnset || values[i].IsEmpty))
					values[i] = source.values[i];
		}
		internal void Reset() { Array.Clear(values, 0, 5); }
		internal void Fill(CssStyleCollection css) {
			for (int i = 0; i < 5; i++)
				if (!values[i].IsEmpty)
					css[cssName + sideNames[i]] = values[i].ToString(CultureInfo.InvariantCulture);
		}
	}
	public class Paddings : SidesBase {
		public Paddings() : base("padding") { }
		public Paddings(Unit padding) : this() { Padding = padding; }
		[NotifyParentProperty(true)] public Unit Padding { get { return Get(0); } set { Set(0, value); } }
		[NotifyParentProperty(true)] public Unit PaddingLeft { get { return Get(1); } set { Set(1, value); } }
		[NotifyParentProperty(true)] public Unit PaddingTop { get { return Get(2); } set { Set(2, value); } }
		[NotifyParentProperty(true)] public Unit PaddingRight { get { return Get(3); } set { Set(3, value); } }
		[NotifyParentProperty(true)] public Unit PaddingBottom { get { return Get(4); } set { Set(4, value); } }
	}
	public class Margins : SidesBase {
		public Margins() : base("margin") { }
		public Margins(Unit margin) : this() { Margin = margin; }
		[NotifyParentProperty(true)] public Unit Margin { get { return Get(0); } set { Set(0, value); } }
		[NotifyParentProperty(true)] public Unit MarginLeft { get { return Get(1); } set { Set(1, value); } }
		[NotifyParentProperty(true)] public Unit MarginTop { get { return Get(2); } set { Set(2, value); } }
		[NotifyParentProperty(true)] public Unit MarginRight { get { return Get(3); } set { Set(3, value); } }
		[NotifyParentProperty(true)] public Unit MarginBottom { get { return Get(4); } set { Set(4, value); } }
	}
	// Writes through to a control's style, for markup such as Border-BorderStyle="None".
	public class Border {
		readonly Style style;
		public Border(Style style) { this.style = style; }
		[NotifyParentProperty(true)] public BorderStyle BorderStyle { get { return style.BorderStyle; } set { style.BorderStyle = value; } }
		[NotifyParentProperty(true)] public Unit BorderWidth { get { return style.BorderWidth; } set { style.BorderWidth = value; } }
		[NotifyParentProperty(true)] public Color BorderColor { get { return style.BorderColor; } set { style.BorderColor = value; } }
	}

	public class AppearanceStyleBase : Style {
		Paddings paddings;
		Margins margins;
		public AppearanceStyleBase() { }
		public AppearanceStyleBase(StateBag bag) : base(bag) { }
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Paddings Paddings { get { return paddings ?? (paddings = new Paddings()); } }
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Margins Margins { get { return margins ?? (margins = new Margins()); } }
		public override bool IsEmpty { get { return base.IsEmpty && Paddings.IsEmpty && Margins.IsEmpty; } }
		public override void CopyFrom(Style s) {
			base.CopyFrom(s);
			AppearanceStyleBase source = s as AppearanceStyleBase;
			if (source != null && source != this) {
				Paddings.CopyFrom(source.Paddings, false);
				Margins.CopyFrom(source.Margins, false);
			}
		}
		public override void MergeWith(Style s) {
			base.MergeWith(s);
			AppearanceStyleBase source = s as AppearanceStyleBase;
			if (source != null && source != this) {
				Paddings.CopyFrom(source.Paddings, true);
				Margins.CopyFrom(source.Margins, true);
			}
		}
		public override void Reset() {
			base.Reset();
			Paddings.Reset();
			Margins.Reset();
		}
		protected override void FillStyleAttributes(CssStyleCollection attributes, IUrlResolutionService urlResolver) {
			base.FillStyleAttributes(attributes, urlResolver);
			Paddings.Fill(attributes);
			Margins.Fill(attributes);
		}
	}
	public class PopupWindowContentStyle : AppearanceStyleBase { }
	public class FileManagerFolderContainerStyle : AppearanceStyleBase { }
	public class FileManagerFileStyle : AppearanceStyleBase { }
	// Opacity in percent (0..100); -1 is unset.
	public class PopupControlModalBackgroundStyle : AppearanceStyleBase {
		int opacity = -1;
		[DefaultValue(-1), NotifyParentProperty(true)]
		public int Opacity {
			get { return opacity; }
			set {
				if (value < -1 || value > 100)
					throw new ArgumentOutOfRangeException("value", "Opacity is a percentage from 0 to 100.");
				opacity = value;
			}
		}
		public override bool IsEmpty { get { return base.IsEmpty && opacity < 0; } }
		public override void CopyFrom(Style s) {
			base.CopyFrom(s);
			PopupControlModalBackgroundStyle source = s as PopupControlModalBackgroundStyle;
			if (source != null && source.opacity >= 0)
				opacity = source.opacity;
		}
		public override void MergeWith(Style s) {
			base.MergeWith(s);
			PopupControlModalBackgroundStyle source = s as PopupControlModalBackgroundStyle;
			if (source != null && opacity < 0)
				opacity = source.opacity;
		}
		public override void Reset() {
			base.Reset();
			opacity = -1;
		}
		protected override void FillStyleAttributes(CssStyleCollection attributes, IUrlResolutionService urlResolver) {
			base.FillStyleAttributes(attributes, urlResolver);
			if (opacity >= 0)
				attributes["opacity"] = (opacity / 100.0).ToString(CultureInfo.InvariantCulture);
		}
	}

	public class StyleInfo {
		public StyleInfo(string name, Func<AppearanceStyleBase> factory) {
			Name = name;
			Factory = factory;
		}
		public string Name { get; private set; }
		public Func<AppearanceStyleBase> Factory { get; private set; }
	}
	public class StylesBase : PropertiesBase {
		List<StyleInfo> infos;
		readonly Dictionary<string, AppearanceStyleBase> styles = new Dictionary<string, AppearanceStyleBase>();
		public StylesBase(ISkinOwner owner) : base(owner) { }
		/// <summary>
		/// CssFilePath and CssPostfix are only stored and copied in this stub. Nothing here links
		/// the CSS file or appends the postfix to class names, as the library does when rendering a
		/// themed control.
		/// </summary>
		public string CssFilePath { get { return GetStringProperty("CssFilePath", ""); } set { SetStringProperty("CssFilePath", "", value); } }
		public virtual string CssPostfix { get { return GetStringProperty("CssPostfix", ""); } set { SetStringProperty("CssPostfix", "", value); } }
		protected virtual void PopulateStyleInfoList(List<StyleInfo> list) { }
		StyleInfo FindInfo(string name, bool required = true) {
			if (infos == null) {
				infos = new List<StyleInfo>();
				PopulateStyleInfoList(infos);
			}
			StyleInfo info = infos.Find(i => i.Name == name);
			if (info == null && required)
				throw new ArgumentException("No style named " + name + " in " + GetType().Name);
			return info;
		}
		// The style kept under the name, built by its factory on first use.
		public AppearanceStyleBase GetStyle(string name) {
			AppearanceStyleBase style;
			if (!styles.TryGetValue(name, out style))
				styles[name] = style = FindInfo(name).Factory();
			return style;
		}
		// A new style from the name's factory carrying what the kept style of that name has set.
		protected internal AppearanceStyleBase CreateStyleByName(string name) {
			AppearanceStyleBase style = FindInfo(name).Factory();
			AppearanceStyleBase kept;
			if (styles.TryGetValue(name, out kept))
				style.CopyFrom(kept);
			return style;
		}
		// Takes the source's CSS settings and copies each style it has set up into the same-named style here.
		public virtual void CopyFrom(StylesBase source) {
			if (source == null || source == this)
				return;
			CssFilePath = source.CssFilePath;
			CssPostfix = source.CssPostfix;
			foreach (KeyValuePair<string, AppearanceStyleBase> pair in source.styles)
				if (FindInfo(pair.Key, false) != null)
					GetStyle(pair.Key).CopyFrom(pair.Value);
		}
	}
	public class PopupControlStyles : StylesBase {
		public PopupControlStyles(ISkinOwner owner) : base(owner) { }
		protected override void PopulateStyleInfoList(List<StyleInfo> list) {
			base.PopulateStyleInfoList(list);
			list.Add(new StyleInfo("ModalBackground", () => new PopupControlModalBackgroundStyle { BackColor = Color.Gray, Opacity = 50 }));
			list.Add(new StyleInfo("ModalBackLite", () => new PopupControlModalBackgroundStyle { BackColor = Color.White, Opacity = 30 }));
			list.Add(new StyleInfo("Content", () => { PopupWindowContentStyle s = new PopupWindowContentStyle(); s.Paddings.Padding = Unit.Pixel(8); return s; }));
			list.Add(new StyleInfo("Header", () => new AppearanceStyleBase { Font = { Bold = true } }));
		}
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public AppearanceStyleBase Header { get { return GetStyle("Header"); } }
		internal PopupControlModalBackgroundStyle GetModalBackgroundStyle() { return GetDefaultModalBackgroundStyle(); }
		internal PopupWindowContentStyle GetContentStyle() { return GetDefaultContentStyle(); }
		protected virtual PopupControlModalBackgroundStyle GetDefaultModalBackgroundStyle() {
			PopupControlModalBackgroundStyle style = new PopupControlModalBackgroundStyle();
			style.CopyFrom(CreateStyleByName("ModalBackground"));
			return style;
		}
		protected virtual PopupWindowContentStyle GetDefaultContentStyle() {
			PopupWindowContentStyle style = new PopupWindowContentStyle();
			style.CopyFrom(CreateStyleByName("Content"));
			return style;
		}
	}
	public class FileManagerStyles : StylesBase {
		public FileManagerStyles(ISkinOwner owner) : base(owner) { }
		protected override void PopulateStyleInfoList(List<StyleInfo> list) {
			base.PopulateStyleInfoList(list);
			list.Add(new StyleInfo("FolderContainer", () => new FileManagerFolderContainerStyle()));
			list.Add(new StyleInfo("File", () => new FileManagerFileStyle()));
		}
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerFolderContainerStyle FolderContainer { get { return (FileManagerFolderContainerStyle)GetStyle("FolderContainer"); } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerFileStyle File { get { return (FileManagerFileStyle)GetStyle("File"); } }
	}
	public class RibbonStyles : StylesBase {
		public RibbonStyles(ISkinOwner owner) : base(owner) { }
		protected override void PopulateStyleInfoList(List<StyleInfo> list) {
			base.PopulateStyleInfoList(list);
			list.Add(new StyleInfo("Tab", () => new AppearanceStyleBase()));
			list.Add(new StyleInfo("Group", () => new AppearanceStyleBase()));
			list.Add(new StyleInfo("Item", () => new AppearanceStyleBase()));
		}
		[PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyleBase Tab { get { return GetStyle("Tab"); } }
		[PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyleBase Group { get { return GetStyle("Group"); } }
		[PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyleBase Item { get { return GetStyle("Item"); } }
	}
	public class MenuStyles : StylesBase {
		public MenuStyles(ISkinOwner owner) : base(owner) { }
		protected override void PopulateStyleInfoList(List<StyleInfo> list) {
			base.PopulateStyleInfoList(list);
			list.Add(new StyleInfo("Menu", () => new AppearanceStyleBase()));
			list.Add(new StyleInfo("Item", () => new AppearanceStyleBase()));
		}
		[PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyleBase Menu { get { return GetStyle("Menu"); } }
		[PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyleBase Item { get { return GetStyle("Item"); } }
	}
	public class ButtonControlStyles : StylesBase {
		public ButtonControlStyles(ISkinOwner owner) : base(owner) { }
		protected override void PopulateStyleInfoList(List<StyleInfo> list) {
			base.PopulateStyleInfoList(list);
			list.Add(new StyleInfo("Button", () => new AppearanceStyleBase()));
		}
		[PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyleBase Button { get { return GetStyle("Button"); } }
	}
	public class EditorStyles : StylesBase {
		public EditorStyles(ISkinOwner owner) : base(owner) { }
		protected override void PopulateStyleInfoList(List<StyleInfo> list) {
			base.PopulateStyleInfoList(list);
			list.Add(new StyleInfo("Editor", () => new AppearanceStyleBase()));
		}
		[PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyleBase Editor { get { return GetStyle("Editor"); } }
	}
}
