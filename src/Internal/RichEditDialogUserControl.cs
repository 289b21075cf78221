/*
 * The base of the dialog forms. A form finds its editor through the dialog popup it sits in, and
 * when it loads it prepares its child controls: its buttons and editors take the editor's button
 * and editor styles.
 */
using System;
using System.Web.UI;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class RichEditDialogUserControl : UserControl {
		protected ASPxRichEdit RichEdit {
			get {
				Control control = Parent;
				while (!(control is RichEditDialogControl))
					control = control.Parent;
				return ((RichEditDialogControl)control).RichEdit;
			}
		}
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			PrepareChildControls();
		}
		protected virtual void PrepareChildControls() {
			foreach (ASPxButton button in GetChildDxButtons())
				button.Styles.CopyFrom(RichEdit.StylesButton);
			foreach (ASPxEditBase edit in GetChildDxEdits())
				edit.Styles.CopyFrom(RichEdit.StylesEditors);
		}
		protected virtual ASPxButton[] GetChildDxButtons() {
			return new ASPxButton[0];
		}
		protected virtual ASPxEditBase[] GetChildDxEdits() {
			return new ASPxEditBase[0];
		}
	}
}
