/*
 * Sets up the rich edit open-document dialog by localizing its buttons and then configuring the
 * embedded file manager from the owning RichEdit's document-selector styles and settings. File
 * manager folder, delete, move, rename and upload events are forwarded to the RichEdit, so its
 * document-selector events fire for actions taken in this dialog. PrepareChildControls fixes the
 * order: text first, then base preparation, then file manager setup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Localization;
namespace DevExpress.Web.ASPxRichEdit.Forms {
	[System.CLSCompliant(false)]
	public partial class OpenFileDialog : Internal.RichEditDialogUserControl {
		protected override void PrepareChildControls() {
			Localize();
			base.PrepareChildControls();
			PrepareFileManager();
		}
		void Localize() {
			SelectButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OpenButton);
			CancelButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CancelButton);
		}
		protected void PrepareFileManager() {
			// Styles are copied before settings are assigned, and the root-folder fallback below
			// must follow the Settings assignment or it would be overwritten.
			FileManager.Styles.CopyFrom(RichEdit.StylesFileManager);
			FileManager.ControlStyle.CopyFrom(RichEdit.StylesFileManager.Control);
			FileManager.Settings.Assign(RichEdit.SettingsDocumentSelector.CommonSettings);
			FileManager.SettingsEditing.Assign(RichEdit.SettingsDocumentSelector.EditingSettings);
			FileManager.SettingsFolders.Assign(RichEdit.SettingsDocumentSelector.FoldersSettings);
			FileManager.SettingsToolbar.Assign(RichEdit.SettingsDocumentSelector.ToolbarSettings);
			FileManager.SettingsUpload.Assign(RichEdit.SettingsDocumentSelector.UploadSettings);
			FileManager.SettingsPermissions.Assign(RichEdit.SettingsDocumentSelector.PermissionSettings);
			FileManager.SettingsFileList.Assign(RichEdit.SettingsDocumentSelector.FileListSettings);
			// A RootFolder left null or empty by the assigned common settings falls back to the
			// editor's work directory; a configured value is kept.
			if(string.IsNullOrEmpty(FileManager.Settings.RootFolder))
				FileManager.Settings.RootFolder = RichEdit.GetWorkDirectory();
			// Each handler passes its event args object unchanged to the RichEdit, so whatever the
			// RichEdit's handlers set on it is what the file manager sees.
			FileManager.FolderCreating += FileManager_FolderCreating;
			FileManager.ItemDeleting += FileManager_ItemDeleting;
			FileManager.ItemMoving += FileManager_ItemMoving;
			FileManager.ItemRenaming += FileManager_ItemRenaming;
			FileManager.FileUploading += FileManager_FileUploading;
		}
		protected void FileManager_FolderCreating(object sender, FileManagerFolderCreateEventArgs e) {
			RichEdit.RaiseDocumentSelectorFolderCreating(e);
		}
		protected void FileManager_ItemDeleting(object sender, FileManagerItemDeleteEventArgs e) {
			RichEdit.RaiseDocumentSelectorItemDeleting(e);
		}
		protected void FileManager_ItemMoving(object sender, FileManagerItemMoveEventArgs e) {
			RichEdit.RaiseDocumentSelectorItemMoving(e);
		}
		protected void FileManager_ItemRenaming(object sender, FileManagerItemRenameEventArgs e) {
			RichEdit.RaiseDocumentSelectorItemRenaming(e);
		}
		protected void FileManager_FileUploading(object sender, FileManagerFileUploadEventArgs e) {
			RichEdit.RaiseDocumentSelectorFileUploading(e);
		}
		/// <summary>
		/// Returns both dialog buttons, Select first and Cancel second.
		/// </summary>
		protected override ASPxButton[] GetChildDxButtons() {
			return new ASPxButton[] { SelectButton, CancelButton };
		}
	}
}
