/*
 * Builds the save-file dialog's child controls, fills their captions with localized strings, then
 * runs the base preparation and shows the browse popup.
 */
namespace DevExpress.Web.ASPxRichEdit.Forms {
	#region Using Directives
	using System;
	using System.Web;
	using System.Web.Profile;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using DevExpress.Web;
	using DevExpress.Utils.Localization;
	using DevExpress.Web.Internal;
	using DevExpress.Web.ASPxRichEdit.Localization;
	using DevExpress.Web.ASPxRichEdit.Internal;
	#endregion
	[System.CLSCompliant(false)]
	public partial class SaveFileDialog : DevExpress.Web.ASPxRichEdit.Internal.RichEditDialogUserControl {	
		/// <summary>
		/// EnsureChildControls runs first so that the designer-declared controls exist before
		/// Localize writes their text.
		/// </summary>
		protected override void PrepareChildControls() {
			EnsureChildControls();
			Localize();
			base.PrepareChildControls();
			// This assignment runs after the base preparation, so the popup ends up visible
			// whatever was set before it.
			BrowsePopup.Visible = true;
		}
		private void Localize() {
			rblFromTheWeb.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SaveToServer);
			rblFromThisComputer.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.DownloadCopy);
			// A colon is appended to the localized caption; for example, "Folder path" becomes
			// "Folder path:".
			lblFileUrl.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FolderPath) + ":";
			lblFileType.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FileType) + ":";
			lblFileName.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FileName) + ":";
			lblBrowse.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ChooseType) + ":";
			BrowsePopup.HeaderText = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SaveFileAs);
			btnSaveFile.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SaveAsButton);
			btnSaveFileCancel.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CancelButton);
			btnDownload.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.DownloadButton);
			// The error text is stored in the hidden field under the key "RequiredFieldError" so
			// it travels to the client with the dialog.
			dxHiddenField.Add("RequiredFieldError", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.RequiredFieldError));
		}
	}
}
