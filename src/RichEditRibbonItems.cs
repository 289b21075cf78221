/*
 * The bases of the editor's ribbon items and groups. An item names the client command it asks the
 * browser to run, its default text and tool tip, its image and its sub-group; the base hands them
 * to the ribbon item it is, which renders them.
 */
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// Shared setup for every ribbon item base below, so each base fills its name, text, tool tip,
	/// image and sub-group in the same way.
	/// </summary>
	static class RERItem {
		public static void Initialize(RibbonItemBase item, RichEditClientCommand command, string text, string toolTip, string imageName, string subGroupName) {
			// None leaves Name as it was. Any other command becomes its member name, so FileSave
			// gives the name "FileSave" that the client looks up.
			if (command != RichEditClientCommand.None)
				item.Name = command.ToString();
			item.Text = text;
			item.ToolTip = toolTip;
			// An empty image name leaves ImageCssClass unset. Otherwise the name gets a prefix, so
			// "save" becomes the class "dxre-save".
			if (!string.IsNullOrEmpty(imageName))
				item.ImageCssClass = "dxre-" + imageName;
			item.SubGroupName = subGroupName;
		}
	}
	#region RERButtonCommandBase
	public abstract class RERButtonCommandBase : RibbonButtonItem {
		/// <summary>
		/// Initialize runs in the base constructor and calls the derived overrides before the
		/// derived constructor body runs. An override that reads a field set in that body sees the
		/// field's default value.
		/// </summary>
		protected RERButtonCommandBase() {
			Initialize();
		}
		protected RERButtonCommandBase(RibbonItemSize size)
			: base(size) {
			Initialize();
		}
		protected abstract RichEditClientCommand Command { get; }
		protected abstract string DefaultText { get; }
		protected abstract string DefaultToolTip { get; }
		protected virtual string ImageName { get { return string.Empty; } }
		protected virtual bool ShowText { get { return true; } }
		protected virtual string GetSubGroupName() {
			return string.Empty;
		}
		void Initialize() {
			// When ShowText is false the item gets empty text but keeps its tool tip, so an
			// icon-only button still explains itself on hover.
			RERItem.Initialize(this, Command, ShowText ? DefaultText : string.Empty, DefaultToolTip, ImageName, GetSubGroupName());
		}
	}
	#endregion
	#region RERToggleButtonCommandBase
	public abstract class RERToggleButtonCommandBase : RibbonToggleButtonItem {
		protected RERToggleButtonCommandBase() {
			Initialize();
		}
		protected RERToggleButtonCommandBase(RibbonItemSize size)
			: base(size) {
			Initialize();
		}
		protected abstract RichEditClientCommand Command { get; }
		protected abstract string DefaultText { get; }
		protected abstract string DefaultToolTip { get; }
		protected virtual string ImageName { get { return string.Empty; } }
		protected virtual bool ShowText { get { return true; } }
		protected virtual string GetSubGroupName() {
			return string.Empty;
		}
		void Initialize() {
			// Same setup as the plain button base; only the ribbon item type differs.
			RERItem.Initialize(this, Command, ShowText ? DefaultText : string.Empty, DefaultToolTip, ImageName, GetSubGroupName());
		}
	}
	#endregion
	#region RERColorCommandBase
	public abstract class RERColorCommandBase : RibbonColorButtonItem {
		protected RERColorCommandBase() {
			Initialize();
		}
		protected RERColorCommandBase(RibbonItemSize size)
			: base(size) {
			Initialize();
		}
		protected abstract RichEditClientCommand Command { get; }
		protected abstract string DefaultText { get; }
		protected abstract string DefaultToolTip { get; }
		protected virtual string ImageName { get { return string.Empty; } }
		protected virtual bool ShowText { get { return true; } }
		protected virtual string GetSubGroupName() {
			return string.Empty;
		}
		void Initialize() {
			// Same setup again, applied here to a color button item.
			RERItem.Initialize(this, Command, ShowText ? DefaultText : string.Empty, DefaultToolTip, ImageName, GetSubGroupName());
		}
	}
	#endregion
	#region RERDropDownCommandBase
	public abstract class RERDropDownCommandBase : RibbonDropDownButtonItem {
		protected RERDropDownCommandBase() {
			Initialize();
		}
		protected RERDropDownCommandBase(RibbonItemSize size)
			: base(size) {
			Initialize();
		}
		protected abstract RichEditClientCommand Command { get; }
		protected abstract string DefaultText { get; }
		protected abstract string DefaultToolTip { get; }
		protected virtual string ImageName { get { return string.Empty; } }
		protected virtual bool ShowText { get { return true; } }
		protected virtual string GetSubGroupName() {
			return string.Empty;
		}
		void Initialize() {
			RERItem.Initialize(this, Command, ShowText ? DefaultText : string.Empty, DefaultToolTip, ImageName, GetSubGroupName());
			// DropDownMode is set before FillItems, so the sub-items are added to an item whose
			// mode is already decided; the default is true.
			DropDownMode = DefaultDropDownMode;
			FillItems();
		}
		protected virtual bool DefaultDropDownMode { get { return true; } }
		/// <summary>
		/// Empty by default. Overrides add the drop-down's sub-items, and they run during
		/// construction like the other overrides.
		/// </summary>
		protected virtual void FillItems() {
		}
	}
	#endregion
	#region RERDropDownToggleCommandBase
	public abstract class RERDropDownToggleCommandBase : RibbonDropDownToggleButtonItem {
		protected RERDropDownToggleCommandBase() {
			Initialize();
		}
		protected RERDropDownToggleCommandBase(RibbonItemSize size)
			: base(size) {
			Initialize();
		}
		protected abstract RichEditClientCommand Command { get; }
		protected abstract string DefaultText { get; }
		protected abstract string DefaultToolTip { get; }
		protected virtual string ImageName { get { return string.Empty; } }
		protected virtual bool ShowText { get { return true; } }
		protected virtual string GetSubGroupName() {
			return string.Empty;
		}
		void Initialize() {
			// Same setup as the other bases, without the drop-down mode and item filling used by
			// RERDropDownCommandBase.
			RERItem.Initialize(this, Command, ShowText ? DefaultText : string.Empty, DefaultToolTip, ImageName, GetSubGroupName());
		}
	}
	#endregion
	#region RERComboBoxCommandBase
	public abstract class RERComboBoxCommandBase : RibbonComboBoxItem {
		protected RERComboBoxCommandBase() {
			// A combo box takes no text, image or sub-group, only its name and tool tip.
			// DefaultWidth is read during construction, so the default gives Unit.Pixel(100).
			RERItem.Initialize(this, Command, string.Empty, DefaultToolTip, string.Empty, string.Empty);
			PropertiesComboBox.Width = Unit.Pixel(DefaultWidth);
		}
		protected abstract RichEditClientCommand Command { get; }
		protected abstract string DefaultText { get; }
		protected abstract string DefaultToolTip { get; }
		protected virtual int DefaultWidth { get { return 100; } }
	}
	#endregion
	#region RERGroup
	/// <summary>
	/// The group caption comes only from the constructor argument and goes to RibbonGroup.
	/// </summary>
	public abstract class RERGroup : RibbonGroup {
		protected RERGroup(string text)
			: base(text) {
		}
		protected abstract string DefaultImage { get; }
		protected abstract RichEditClientCommand Command { get; }
	}
	#endregion
}
