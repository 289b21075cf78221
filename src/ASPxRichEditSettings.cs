/*
 * The editor's settings: the base of its settings objects, and the general settings with the unit
 * (inches or centimetres) its dialogs show lengths in.
 */
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit {
	public enum RichEditUnit { Inch, Centimeter }
	public class ASPxRichEditSettingsBase : PropertiesBase {
		public ASPxRichEditSettingsBase(IPropertiesOwner owner)
			: base(owner) {
		}
	}
	public class ASPxRichEditSettings : ASPxRichEditSettingsBase {
		public ASPxRichEditSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[DefaultValue(RichEditUnit.Inch), NotifyParentProperty(true)]
		public RichEditUnit Unit {
			get { return (RichEditUnit)GetEnumProperty("Unit", RichEditUnit.Inch); }
			set { SetEnumProperty("Unit", RichEditUnit.Inch, value); }
		}
	}
}
