/*
 * Stand-in for an outside web controls library: its core. Named properties kept in a state bag with
 * an update bracket and view state (PropertiesBase), collection items and collections, client-side
 * event handler strings, the base controls that build, prepare and render their hierarchy and answer
 * ASP.NET callbacks, and small render helpers (table spacings, class names, styles, JSON text).
 * No client-side script is written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public interface IPropertiesOwner {
		void Changed(PropertiesBase properties);
	}
	public interface ISkinOwner : IPropertiesOwner { }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class AutoFormatDisableAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.All)]
	public sealed class AutoFormatEnableAttribute : Attribute { }

	// Named values live in a StateBag: an unset name reads as its default. Changes tell the owner,
	// once per update bracket. View state holds the bag and then each state-managed child object.
	public class PropertiesBase : IStateManager {
		readonly StateBag state = new StateBag();
		int lockCount;
		bool changedInLock, tracking;
		public PropertiesBase() { }
		public PropertiesBase(IPropertiesOwner owner) { Owner = owner; }
		public IPropertiesOwner Owner { get; private set; }

		protected object GetObjectProperty(string name, object defaultValue) { return state[name] ?? defaultValue; }
		protected void SetObjectProperty(string name, object defaultValue, object value) {
			if (Equals(GetObjectProperty(name, defaultValue), value) && state[name] != null)
				return;
			state[name] = value;
			Changed();
		}
		protected string GetStringProperty(string name, string defaultValue) { return (string)GetObjectProperty(name, defaultValue); }
		protected void SetStringProperty(string name, string defaultValue, string value) { SetObjectProperty(name, defaultValue, value); }
		protected bool GetBoolProperty(string name, bool defaultValue) { return (bool)GetObjectProperty(name, defaultValue); }
		protected void SetBoolProperty(string name, bool defaultValue, bool value) { SetObjectProperty(name, defaultValue, value); }
		protected int GetIntProperty(string name, int defaultValue) { return (int)GetObjectProperty(name, defaultValue); }
		protected void SetIntProperty(string name, int defaultValue, int value) { SetObjectProperty(name, defaultValue, value); }
		protected object GetEnumProperty(string name, object defaultValue) { return GetObjectProperty(name, defaultValue); }
		protected void SetEnumProperty(string name, object defaultValue, object value) { SetObjectProperty(name, defaultValue, value); }

		// Makes this a copy of the source's values when one type derives from the other; the source's
		// unset names become unset here too. Unrelated sources copy nothing.
		public virtual void Assign(PropertiesBase source) {
			if (source == null || source == this || !(GetType().IsInstanceOfType(source) || source.GetType().IsInstanceOfType(this)))
				return;
			BeginUpdate();
			try {
				state.Clear();
				foreach (string key in source.state.Keys)
					state[key] = source.state[key];
				Changed();
			} finally {
				EndUpdate();
			}
		}
		public void BeginUpdate() { lockCount++; }
		public void EndUpdate() {
			if (lockCount > 0 && --lockCount == 0 && changedInLock) {
				changedInLock = false;
				Changed();
			}
		}
		protected void Changed() {
			if (lockCount > 0)
				changedInLock = true;
			else if (Owner != null)
				Owner.Changed(this);
		}
		protected virtual IStateManager[] GetStateManagedObjects() { return new IStateManager[0]; }
		bool IStateManager.IsTrackingViewState { get { return tracking; } }
		void IStateManager.TrackViewState() {
			tracking = true;
			TrackAll(state, GetStateManagedObjects());
		}
		object IStateManager.SaveViewState() { return SaveAll(((IStateManager)state).SaveViewState(), GetStateManagedObjects()); }
		void IStateManager.LoadViewState(object savedState) { LoadAll(savedState, ((IStateManager)state).LoadViewState, GetStateManagedObjects()); }

		internal static void TrackAll(IStateManager own, IStateManager[] children) {
			if (own != null)
				own.TrackViewState();
			foreach (IStateManager child in children)
				child.TrackViewState();
		}
		internal static object SaveAll(object own, IStateManager[] children) {
			object[] result = new object[children.Length + 1];
			result[0] = own;
			bool any = own != null;
			for (int i = 0; i < children.Length; i++)
				any |= (result[i + 1] = children[i].SaveViewState()) != null;
			return any ? result : null;
		}
		internal static void LoadAll(object saved, Action<object> loadOwn, IStateManager[] children) {
			object[] states = saved as object[];
			if (states == null)
				return;
			if (states[0] != null)
				loadOwn(states[0]);
			for (int i = 0; i < children.Length && i + 1 < states.Length; i++)
				if (states[i + 1] != null)
					children[i].LoadViewState(states[i + 1]);
		}
	}

	public class CollectionItem : PropertiesBase {
		protected internal bool GetVisible() { return GetBoolProperty("Visible", true); }
		protected internal void SetVisible(bool value) { SetBoolProperty("Visible", true, value); }
	}
	public class Collection<T> : System.Collections.ObjectModel.Collection<T> where T : CollectionItem {
		internal IEnumerable<T> VisibleItems() {
			foreach (T item in this)
				if (item.GetVisible())
					yield return item;
		}
	}

	// Handler strings by event name; a class names its events in AddEventNames, and only those are taken.
	public class ClientSideEvents : PropertiesBase {
		public List<string> GetEventNames() {
			List<string> names = new List<string>();
			AddEventNames(names);
			return names;
		}
		protected virtual void AddEventNames(List<string> names) { names.Add("Init"); }
		public string GetEventHandler(string name) { return GetStringProperty(name, ""); }
		public void SetEventHandler(string name, string handler) {
			if (!GetEventNames().Contains(name))
				throw new ArgumentException("Unknown client-side event: " + name);
			SetStringProperty(name, "", handler);
		}
		public string Init { get { return GetEventHandler("Init"); } set { SetEventHandler("Init", value); } }
	}
	public class CallbackClientSideEventsBase : ClientSideEvents {
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "BeginCallback", "EndCallback", "CallbackError" });
		}
		public string BeginCallback { get { return GetEventHandler("BeginCallback"); } set { SetEventHandler("BeginCallback", value); } }
		public string EndCallback { get { return GetEventHandler("EndCallback"); } set { SetEventHandler("EndCallback", value); } }
		public string CallbackError { get { return GetEventHandler("CallbackError"); } set { SetEventHandler("CallbackError", value); } }
	}

	// Builds its children through CreateControlHierarchy and, on each render, prepares them and
	// writes its root tag (TagKey) around its contents unless HasRootTag says no.
	[ToolboxItem(false)]
	public class ASPxWebControlBase : WebControl {
		public ASPxWebControlBase() : base(HtmlTextWriterTag.Div) { }
		protected override void CreateChildControls() { CreateControlHierarchy(); }
		protected virtual void CreateControlHierarchy() { }
		protected virtual void PrepareControlHierarchy() { }
		protected virtual bool HasRootTag() { return true; }
		protected override void Render(HtmlTextWriter writer) {
			EnsureChildControls();
			PrepareControlHierarchy();
			if (HasRootTag())
				base.Render(writer);
			else
				RenderContents(writer);
		}
	}

	// A control with client names, styles and the page's callback: RaiseCallbackEvent takes the
	// argument and GetCallbackResult's answer is written back (a string as it is, anything else as JSON).
	[ParseChildren(true), PersistChildren(false)]
	public class ASPxWebControl : ASPxWebControlBase, ISkinOwner, ICallbackEventHandler {
		StylesBase styles;
		readonly List<string> includeScripts = new List<string>();
		public string ClientInstanceName { get { return (string)ViewState["ClientInstanceName"] ?? ""; } set { ViewState["ClientInstanceName"] = value; } }
		public bool ClientEnabled { get { return (bool)(ViewState["ClientEnabled"] ?? true); } set { ViewState["ClientEnabled"] = value; } }
		public bool ClientVisible { get { return (bool)(ViewState["ClientVisible"] ?? true); } set { ViewState["ClientVisible"] = value; } }
		public bool EnableClientSideAPI { get { return (bool)(ViewState["EnableClientSideAPI"] ?? false); } set { ViewState["EnableClientSideAPI"] = value; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Paddings Paddings { get { return ((AppearanceStyleBase)ControlStyle).Paddings; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Border Border { get { return new Border(ControlStyle); } }
		protected override Style CreateControlStyle() { return new AppearanceStyleBase(ViewState); }
		protected virtual StylesBase CreateStyles() { return new StylesBase(this); }
		protected internal StylesBase GetStyles() { return styles ?? (styles = CreateStyles()); }
		public virtual void Changed(PropertiesBase properties) { }
		// This library has no skins of its own; the page theme's skin comes through ApplyStyleSheetSkin.
		public virtual void ApplyStyleSheetThemeInternal() { }
		protected virtual string GetClientObjectClassName() { return "ASPxClient" + GetType().Name.Replace("ASPx", ""); }
		protected virtual void RegisterIncludeScripts() { }
		// Records the script resource the client would need; nothing is written to the page.
		protected void RegisterIncludeScript(Type type, string resourceName) {
			string key = type.Assembly.GetName().Name + ":" + resourceName;
			if (!includeScripts.Contains(key))
				includeScripts.Add(key);
		}
		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			RegisterIncludeScripts();
		}
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			if (!ClientVisible)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			// The real library hands the client name and client class to a client-side object that
			// it creates by script. This stub writes no script and puts them on the root tag as
			// data attributes instead.
			if (ClientInstanceName.Length > 0)
				writer.AddAttribute("data-client-name", ClientInstanceName, true);
			if (EnableClientSideAPI)
				writer.AddAttribute("data-client-class", GetClientObjectClassName(), true);
		}
		protected virtual IStateManager[] GetStateManagedObjects() { return new IStateManager[0]; }
		protected override void TrackViewState() {
			base.TrackViewState();
			PropertiesBase.TrackAll(null, GetStateManagedObjects());
		}
		protected override object SaveViewState() { return PropertiesBase.SaveAll(base.SaveViewState(), GetStateManagedObjects()); }
		protected override void LoadViewState(object savedState) { PropertiesBase.LoadAll(savedState, s => base.LoadViewState(s), GetStateManagedObjects()); }
		protected virtual void RaiseCallbackEvent(string eventArgument) { }
		protected virtual object GetCallbackResult() { return null; }
		void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument) { RaiseCallbackEvent(eventArgument); }
		string ICallbackEventHandler.GetCallbackResult() {
			object result = GetCallbackResult();
			return result as string ?? JsonText.Write(result);
		}
	}
}

namespace DevExpress.Web.Internal {
	public static class RenderUtils {
		public static string GetTableSpacings(Control control, int cellSpacing, int cellPadding) {
			return string.Format(CultureInfo.InvariantCulture, "cellspacing=\"{0}\" cellpadding=\"{1}\"", cellSpacing, cellPadding);
		}
		public static void AppendDefaultDXClassName(WebControl control, string className) {
			if (Array.IndexOf(control.CssClass.Split(' '), className) < 0)
				control.CssClass = (className + " " + control.CssClass).Trim();
		}
		// Adds a class attribute (the given class and the style's own) and the style's CSS to the next tag.
		internal static void AddClassAndStyle(HtmlTextWriter writer, string className, Style style) {
			if (style != null && !string.IsNullOrEmpty(style.CssClass))
				className = (className + " " + style.CssClass).Trim();
			if (!string.IsNullOrEmpty(className))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
			if (style == null)
				return;
			CssStyleCollection css = style.GetStyleAttributes(null);
			foreach (string key in css.Keys)
				writer.AddStyleAttribute(key, css[key]);
		}
		internal static void WriteElement(HtmlTextWriter writer, HtmlTextWriterTag tag, string className, string text) {
			if (className != null)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
			writer.RenderBeginTag(tag);
			writer.WriteEncodedText(text ?? "");
			writer.RenderEndTag();
		}
	}

	// Writes null, strings, booleans, numbers, enums (as numbers), dates, dictionaries and lists as JSON.
	public static class JsonText {
		public static string Write(object value) {
			StringBuilder sb = new StringBuilder();
			Write(sb, value);
			return sb.ToString();
		}
		static void Write(StringBuilder sb, object value) {
			if (value == null || value is DBNull)
				sb.Append("null");
			else if (value is bool)
				sb.Append((bool)value ? "true" : "false");
			else if (value is Enum)
				sb.Append(Convert.ToInt64(value, CultureInfo.InvariantCulture));
			else if (value is double || value is float)
				sb.Append(double.IsNaN(Convert.ToDouble(value)) || double.IsInfinity(Convert.ToDouble(value)) ? "null" : Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture));
			else if (value is DateTime)
				Quote(sb, ((DateTime)value).ToString("o", CultureInfo.InvariantCulture));
			else if (value is string || value is char || value is Guid)
				Quote(sb, value.ToString());
			else if (value is IDictionary) {
				sb.Append('{');
				bool first = true;
				foreach (DictionaryEntry entry in (IDictionary)value) {
					if (!first)
						sb.Append(',');
					first = false;
					Quote(sb, Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
					sb.Append(':');
					Write(sb, entry.Value);
				}
				sb.Append('}');
			} else if (value is IEnumerable) {
				sb.Append('[');
				bool first = true;
				foreach (object item in (IEnumerable)value) {
					if (!first)
						sb.Append(',');
					first = false;
					Write(sb, item);
				}
				sb.Append(']');
			} else if (value is IConvertible)
				sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
			else
				Quote(sb, value.ToString());
		}
		static void Quote(StringBuilder sb, string s) {
			sb.Append('"');
			foreach (char c in s) {
				if (c == '"' || c == '\\')
					sb.Append('\\').Append(c);
				else if (c < ' ' || c == '\u2028' || c == '\u2029' || c == '<')
					sb.AppendFormat("\\u{0:x4}", (int)c);
				else
					sb.Append(c);
			}
			sb.Append('"');
		}
	}
}
