/*
 * Stand-in for an outside web controls library: its editors and buttons. Each renders plain HTML
 * of what it holds: a label (for its associated editor's input), text box, button edit (input and
 * its buttons), spin edit (its number in the display format, kept within its limits), combo box
 * (select with its items), radio button list, check box, radio button (grouped by name), button
 * (submit or plain) and hidden field (its values as JSON). Validation settings come from markup;
 * a required field renders as such. No client-side script is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum ErrorDisplayMode { ImageWithText, Text, Image, None }
	public enum ErrorTextPosition { Right, Left, Top, Bottom }
	public enum Display { Static, Dynamic, None }

	/// <summary>
	/// Every editor here shares one event class, so ButtonClick and CheckedChanged sit beside
	/// ValueChanged and TextChanged. The library declares those two in separate event classes for
	/// button edits and check boxes.
	/// </summary>
	public class EditClientSideEvents : ClientSideEvents {
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "ValueChanged", "TextChanged", "ButtonClick", "CheckedChanged" });
		}
		public string ValueChanged { get { return GetEventHandler("ValueChanged"); } set { SetEventHandler("ValueChanged", value); } }
		public string TextChanged { get { return GetEventHandler("TextChanged"); } set { SetEventHandler("TextChanged", value); } }
		public string ButtonClick { get { return GetEventHandler("ButtonClick"); } set { SetEventHandler("ButtonClick", value); } }
		public string CheckedChanged { get { return GetEventHandler("CheckedChanged"); } set { SetEventHandler("CheckedChanged", value); } }
	}
	public class ButtonClientSideEvents : ClientSideEvents {
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add("Click");
		}
		public string Click { get { return GetEventHandler("Click"); } set { SetEventHandler("Click", value); } }
	}

	public class RequiredFieldValidationPattern : PropertiesBase {
		public bool IsRequired { get { return GetBoolProperty("IsRequired", false); } set { SetBoolProperty("IsRequired", false, value); } }
		public string ErrorText { get { return GetStringProperty("ErrorText", "*"); } set { SetStringProperty("ErrorText", "*", value); } }
	}
	/// <summary>
	/// Of these settings, only RequiredField.IsRequired changes what the editors in this file
	/// render, and it does so as a required attribute. The library's editors also show an error
	/// image or text, placed by ErrorDisplayMode and ErrorTextPosition. Nothing in this file draws
	/// either.
	/// </summary>
	public class ValidationSettings : PropertiesBase {
		readonly RequiredFieldValidationPattern requiredField = new RequiredFieldValidationPattern();
		readonly AppearanceStyleBase errorFrameStyle = new AppearanceStyleBase();
		public ValidationSettings(IPropertiesOwner owner) : base(owner) { }
		public ErrorDisplayMode ErrorDisplayMode { get { return (ErrorDisplayMode)GetEnumProperty("ErrorDisplayMode", ErrorDisplayMode.ImageWithText); } set { SetEnumProperty("ErrorDisplayMode", ErrorDisplayMode.ImageWithText, value); } }
		public ErrorTextPosition ErrorTextPosition { get { return (ErrorTextPosition)GetEnumProperty("ErrorTextPosition", ErrorTextPosition.Right); } set { SetEnumProperty("ErrorTextPosition", ErrorTextPosition.Right, value); } }
		public Display Display { get { return (Display)GetEnumProperty("Display", Display.Static); } set { SetEnumProperty("Display", Display.Static, value); } }
		public bool SetFocusOnError { get { return GetBoolProperty("SetFocusOnError", false); } set { SetBoolProperty("SetFocusOnError", false, value); } }
		public bool ValidateOnLeave { get { return GetBoolProperty("ValidateOnLeave", true); } set { SetBoolProperty("ValidateOnLeave", true, value); } }
		public string ValidationGroup { get { return GetStringProperty("ValidationGroup", ""); } set { SetStringProperty("ValidationGroup", "", value); } }
		public string ErrorText { get { return GetStringProperty("ErrorText", "Invalid value"); } set { SetStringProperty("ErrorText", "Invalid value", value); } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RequiredFieldValidationPattern RequiredField { get { return requiredField; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceStyleBase ErrorFrameStyle { get { return errorFrameStyle; } }
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { requiredField }; }
	}

	// Root span with the editor's id; its input carries id "<ClientID>_I" and name UniqueID.
	public class ASPxEditBase : ASPxWebControl {
		readonly ValidationSettings validationSettings;
		readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();
		public ASPxEditBase() { validationSettings = new ValidationSettings(this); }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ValidationSettings ValidationSettings { get { return validationSettings; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		public EditorStyles Styles { get { return (EditorStyles)GetStyles(); } }
		protected override StylesBase CreateStyles() { return new EditorStyles(this); }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Span; } }
		internal string InputID { get { return ClientID + "_I"; } }
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			ControlStyle.MergeWith(Styles.Editor);
		}
		internal void AddInputAttributes(HtmlTextWriter writer, string id, string name) {
			writer.AddAttribute(HtmlTextWriterAttribute.Id, id);
			writer.AddAttribute(HtmlTextWriterAttribute.Name, name);
			if (!ClientEnabled || !IsEnabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			if (ValidationSettings.RequiredField.IsRequired)
				writer.AddAttribute("required", "required");
		}
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { validationSettings }; }
	}

	public class ASPxLabel : ASPxEditBase {
		public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
		public string AssociatedControlID { get { return (string)ViewState["AssociatedControlID"] ?? ""; } set { ViewState["AssociatedControlID"] = value; } }
		protected override HtmlTextWriterTag TagKey { get { return AssociatedControlID.Length > 0 ? HtmlTextWriterTag.Label : HtmlTextWriterTag.Span; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			if (AssociatedControlID.Length == 0)
				return;
			Control target = NamingContainer != null ? NamingContainer.FindControl(AssociatedControlID) : null;
			ASPxEditBase edit = target as ASPxEditBase;
			writer.AddAttribute(HtmlTextWriterAttribute.For, edit != null ? edit.InputID : target != null ? target.ClientID : AssociatedControlID);
		}
		protected override void RenderContents(HtmlTextWriter writer) { writer.WriteEncodedText(Text); }
	}

	public class ASPxTextBox : ASPxEditBase {
		public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
		public string NullText { get { return (string)ViewState["NullText"] ?? ""; } set { ViewState["NullText"] = value; } }
		public bool ReadOnly { get { return (bool)(ViewState["ReadOnly"] ?? false); } set { ViewState["ReadOnly"] = value; } }
		public AutoCompleteType AutoCompleteType { get { return (AutoCompleteType)(ViewState["AutoCompleteType"] ?? AutoCompleteType.None); } set { ViewState["AutoCompleteType"] = value; } }
		protected virtual string GetInputText() { return Text; }
		protected virtual void AddExtraInputAttributes(HtmlTextWriter writer) { }
		protected override void RenderContents(HtmlTextWriter writer) {
			AddInputAttributes(writer, InputID, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, GetInputText());
			if (ReadOnly)
				writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
			if (AutoCompleteType == AutoCompleteType.Disabled)
				writer.AddAttribute("autocomplete", "off");
			if (NullText.Length > 0)
				writer.AddAttribute("placeholder", NullText, true);
			AddExtraInputAttributes(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}

	public class EditButton : CollectionItem {
		public string Text { get { return GetStringProperty("Text", "..."); } set { SetStringProperty("Text", "...", value); } }
		public bool Visible { get { return GetVisible(); } set { SetVisible(value); } }
	}
	public class ASPxButtonEdit : ASPxTextBox {
		readonly Collection<EditButton> buttons = new Collection<EditButton>();
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Collection<EditButton> Buttons { get { return buttons; } }
		protected override void RenderContents(HtmlTextWriter writer) {
			base.RenderContents(writer);
			foreach (EditButton button in buttons.VisibleItems()) {
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
				if (!ClientEnabled || !IsEnabled)
					writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Button, "dxeButton", button.Text);
			}
		}
	}

	// The number stays within MinValue and MaxValue where they are set; the input shows it with
	// DecimalPlaces digits through DisplayFormatString ("{0}in" shows 1.00in).
	public class ASPxSpinEdit : ASPxTextBox {
		/// <summary>
		/// In this stub a limit applies as soon as it is stored, even when its value is 0. So with
		/// MinValue = MaxValue = 0, a stored 5 reads back as Math.Min(Math.Max(5, 0), 0) = 0. In
		/// the library, both limits at 0 mean the value is not limited.
		/// </summary>
		public decimal Number {
			get {
				decimal value = (decimal)(ViewState["Number"] ?? 0m);
				if (ViewState["MinValue"] != null)
					value = Math.Max(value, MinValue);
				return ViewState["MaxValue"] != null ? Math.Min(value, MaxValue) : value;
			}
			set { ViewState["Number"] = value; }
		}
		public decimal MinValue { get { return (decimal)(ViewState["MinValue"] ?? 0m); } set { ViewState["MinValue"] = value; } }
		public decimal MaxValue { get { return (decimal)(ViewState["MaxValue"] ?? 0m); } set { ViewState["MaxValue"] = value; } }
		public decimal Increment { get { return (decimal)(ViewState["Increment"] ?? 1m); } set { ViewState["Increment"] = value; } }
		public int DecimalPlaces { get { return (int)(ViewState["DecimalPlaces"] ?? -1); } set { ViewState["DecimalPlaces"] = value; } }
		public string DisplayFormatString { get { return (string)ViewState["DisplayFormatString"] ?? ""; } set { ViewState["DisplayFormatString"] = value; } }
		protected override string GetInputText() {
			decimal number = DecimalPlaces >= 0 ? Math.Round(Number, DecimalPlaces) : Number;
			string text = DecimalPlaces >= 0 ? number.ToString("F" + DecimalPlaces, CultureInfo.InvariantCulture) : number.ToString(CultureInfo.InvariantCulture);
			string format = DisplayFormatString;
			if (format.Length == 0)
				return text;
			return string.Format(CultureInfo.InvariantCulture, format, format.Contains("{0}") ? (object)text : number);
		}
		protected override void AddExtraInputAttributes(HtmlTextWriter writer) {
			writer.AddAttribute("data-increment", Increment.ToString(CultureInfo.InvariantCulture));
			if (ViewState["MinValue"] != null)
				writer.AddAttribute("data-min", MinValue.ToString(CultureInfo.InvariantCulture));
			if (ViewState["MaxValue"] != null)
				writer.AddAttribute("data-max", MaxValue.ToString(CultureInfo.InvariantCulture));
		}
	}

	public class ListEditItem : CollectionItem {
		public ListEditItem() { }
		public ListEditItem(string text, object value) {
			Text = text;
			Value = value;
		}
		public string Text { get { return GetStringProperty("Text", ""); } set { SetStringProperty("Text", "", value); } }
		[TypeConverter(typeof(StringConverter))]
		public object Value { get { return GetObjectProperty("Value", null); } set { SetObjectProperty("Value", null, value); } }
		public bool Selected { get { return GetBoolProperty("Selected", false); } set { SetBoolProperty("Selected", false, value); } }
		internal string DisplayText { get { return Text.Length > 0 ? Text : ValueText; } }
		internal string ValueText { get { return Convert.ToString(Value, CultureInfo.InvariantCulture); } }
	}
	public class ListEditItemCollection : Collection<ListEditItem> {
		public ListEditItem Add(string text, object value) {
			ListEditItem item = new ListEditItem(text, value);
			Add(item);
			return item;
		}
		public ListEditItem Add(string text) { return Add(text, text); }
	}
	// Reads a type name from markup (ValueType="System.Int32") and writes it back as Type.GetType(name).
	public class TypeNameConverter : TypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			string name = value as string;
			return name != null ? Type.GetType(name.Trim(), true) : base.ConvertFrom(context, culture, value);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType); }
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			Type type = value as Type;
			if (destinationType == typeof(InstanceDescriptor) && type != null)
				return new InstanceDescriptor(typeof(Type).GetMethod("GetType", new[] { typeof(string) }), new object[] { type.AssemblyQualifiedName });
			if (destinationType == typeof(string) && type != null)
				return type.FullName;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	// Items with one selected; Value is the selected item's value as ValueType.
	public class ASPxListEdit : ASPxEditBase {
		readonly ListEditItemCollection items = new ListEditItemCollection();
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ListEditItemCollection Items { get { return items; } }
		[TypeConverter(typeof(TypeNameConverter))]
		public Type ValueType { get { return (Type)ViewState["ValueType"] ?? typeof(string); } set { ViewState["ValueType"] = value; } }
		public int SelectedIndex {
			get {
				for (int i = 0; i < items.Count; i++)
					if (items[i].Selected)
						return i;
				return -1;
			}
			set {
				for (int i = 0; i < items.Count; i++)
					items[i].Selected = i == value;
			}
		}
		public ListEditItem SelectedItem { get { int index = SelectedIndex; return index < 0 ? null : items[index]; } }
		public object Value {
			get { return SelectedItem == null ? null : ConvertValue(SelectedItem.Value); }
			set {
				int found = -1;
				for (int i = 0; i < items.Count && found < 0; i++)
					if (Equals(ConvertValue(items[i].Value), ConvertValue(value)))
						found = i;
				SelectedIndex = found;
			}
		}
		object ConvertValue(object value) {
			if (value == null || ValueType.IsInstanceOfType(value))
				return value;
			return ValueType.IsEnum ? Enum.Parse(ValueType, Convert.ToString(value, CultureInfo.InvariantCulture)) : Convert.ChangeType(value, ValueType, CultureInfo.InvariantCulture);
		}
	}
	public class ASPxComboBox : ASPxListEdit {
		protected override void RenderContents(HtmlTextWriter writer) {
			AddInputAttributes(writer, InputID, UniqueID);
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			foreach (ListEditItem item in Items.VisibleItems()) {
				writer.AddAttribute(HtmlTextWriterAttribute.Value, item.ValueText);
				if (item.Selected)
					writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
				RenderUtils.WriteElement(writer, HtmlTextWriterTag.Option, null, item.DisplayText);
			}
			writer.RenderEndTag();
		}
	}
	public class ASPxRadioButtonList : ASPxListEdit {
		protected override void RenderContents(HtmlTextWriter writer) {
			int index = 0;
			foreach (ListEditItem item in Items.VisibleItems()) {
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
				AddInputAttributes(writer, InputID + index++, UniqueID);
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
				writer.AddAttribute(HtmlTextWriterAttribute.Value, item.ValueText);
				if (item.Selected)
					writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
				writer.WriteEncodedText(item.DisplayText);
				writer.RenderEndTag();
			}
		}
	}

	public class ASPxCheckBox : ASPxEditBase {
		public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
		public bool Checked { get { return (bool)(ViewState["Checked"] ?? false); } set { ViewState["Checked"] = value; } }
		protected virtual string InputType { get { return "checkbox"; } }
		protected virtual string InputName { get { return UniqueID; } }
		protected override void RenderContents(HtmlTextWriter writer) {
			AddInputAttributes(writer, InputID, InputName);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, ID ?? "on");
			if (Checked)
				writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.For, InputID);
			RenderUtils.WriteElement(writer, HtmlTextWriterTag.Label, null, Text);
		}
	}
	// Radio buttons of one GroupName in one naming container share their input name.
	public class ASPxRadioButton : ASPxCheckBox {
		public string GroupName { get { return (string)ViewState["GroupName"] ?? ""; } set { ViewState["GroupName"] = value; } }
		protected override string InputType { get { return "radio"; } }
		protected override string InputName {
			get {
				if (GroupName.Length == 0)
					return UniqueID;
				return NamingContainer is Page || NamingContainer == null ? GroupName : NamingContainer.UniqueID + IdSeparator + GroupName;
			}
		}
	}

	// A submit input when AutoPostBack, a plain button otherwise.
	public class ASPxButton : ASPxWebControl {
		readonly ButtonClientSideEvents clientSideEvents = new ButtonClientSideEvents();
		public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
		public bool AutoPostBack { get { return (bool)(ViewState["AutoPostBack"] ?? true); } set { ViewState["AutoPostBack"] = value; } }
		public bool CausesValidation { get { return (bool)(ViewState["CausesValidation"] ?? true); } set { ViewState["CausesValidation"] = value; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		public ButtonControlStyles Styles { get { return (ButtonControlStyles)GetStyles(); } }
		protected override StylesBase CreateStyles() { return new ButtonControlStyles(this); }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Input; } }
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			ControlStyle.MergeWith(Styles.Button);
		}
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, AutoPostBack ? "submit" : "button");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
			if (!ClientEnabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			if (!CausesValidation)
				writer.AddAttribute("formnovalidate", "formnovalidate");
		}
	}

	// Keeps named values and renders them as JSON in a hidden input.
	public class ASPxHiddenField : ASPxWebControl {
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public bool SyncWithServer { get { return (bool)(ViewState["SyncWithServer"] ?? true); } set { ViewState["SyncWithServer"] = value; } }
		public void Add(string key, object value) { values[key] = value; }
		public bool Contains(string key) { return values.ContainsKey(key); }
		public object this[string key] {
			get { object value; return values.TryGetValue(key, out value) ? value : null; }
			set { values[key] = value; }
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Input; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, JsonText.Write(values));
		}
	}
}
