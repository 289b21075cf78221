/*
 * Builds a modal, draggable popup, centred in the window, that fades in and closes by its close
 * button or Escape; it keeps a reference to the editor that owns it.
 */
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditDialogControl : ASPxPopupControl {
		ASPxRichEdit richedit;
        public RichEditDialogControl(ASPxRichEdit richedit)
            : base(null) {
			this.richedit = richedit;
			this.AllowDragging = true;
			this.EnableClientSideAPI = true;
			this.PopupAnimationType = AnimationType.Fade;
			this.Modal = true;
			this.CloseAction = CloseAction.CloseButton;
			this.CloseOnEscape = true;
			this.PopupHorizontalAlign = PopupHorizontalAlign.WindowCenter;
			this.PopupVerticalAlign = PopupVerticalAlign.WindowCenter;
			// The popup is anchored to the editor's element, but with PopupAction set to None,
			// actions on that element do not open it.
			this.PopupElementID = richedit.ID;
			this.PopupAction = PopupAction.None;
			this.ID = "REDC";
		}
		public ASPxRichEdit RichEdit { get { return richedit; } set { richedit = value; } }
		protected override StylesBase CreateStyles() {
			return new RichEditDialogFormStyles(this);
		}
		/// <summary>
		/// Returning false means no saved window state is applied from the given string.
		/// </summary>
		protected override bool LoadWindowsState(string state) {
			return false;
		}
	}
}
