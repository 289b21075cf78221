/*
 * Serves a rich edit dialog that inserts an image from a web URL or from an uploaded local file.
 * PrepareChildControls builds the child controls and fills their captions and validation text from
 * the localizer. It also limits uploads to a few image extensions and sets standard upload mode. A
 * finished upload's bytes are added to the editor's image cache, and the returned value goes back
 * as callback data. Any exception instead marks the upload invalid with its message.
 */
namespace DevExpress.Web.ASPxRichEdit.Forms {
	using System;
	using System.Data;
	using System.Web;
	using System.Web.Security;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using DevExpress.Web;
	using DevExpress.Web.ASPxRichEdit.Internal;
	using DevExpress.Web.ASPxRichEdit.Localization;
	using System.IO;

	[System.CLSCompliant(false)]
	public partial class InsertImageDialog : RichEditDialogUserControl {
		protected override void PrepareChildControls() {
			// The declared controls must exist before Localize assigns their text and settings.
			this.EnsureChildControls();
			Localize();
			base.PrepareChildControls();
			uplImage.UploadMode = UploadControlUploadMode.Standard;
		}
		void Localize() {
			rblFromTheWeb.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertImage_FromWeb);
			rblFromThisComputer.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertImage_FromLocal);
			lblImageUrl.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertImage_EnterUrl) + ":";
			txbInsertImageUrl.ValidationSettings.RequiredField.ErrorText = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.RequiredFieldError);
			lblBrowse.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertImage_UploadInstructions) + ":";
			btnInsertImage.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertButton);
			btnChangeImage.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ChangeButton);
			btnInsertImageCancel.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CancelButton);
			uplImage.ValidationSettings.AllowedFileExtensions = new string[] { ".jpe", ".jpeg", ".jpg", ".gif", ".png" };
			// The required-field message is also stored under a fixed key in the hidden field,
			// alongside the text box's own error text.
			dxHiddenField.Add("RequiredFieldError", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.RequiredFieldError));
		}
		protected override ASPxButton[] GetChildDxButtons() {
			return new ASPxButton[] { btnInsertImage, btnChangeImage, btnInsertImageCancel };
		}
		protected override ASPxEditBase[] GetChildDxEdits() {
			return new ASPxEditBase[] { rblFromTheWeb, rblFromThisComputer, txbInsertImageUrl };
		}
		protected void uplImage_FileUploadComplete(object sender, FileUploadCompleteEventArgs e) {
			try {
				using(MemoryStream stream = new MemoryStream(e.UploadedFile.FileBytes))
					e.CallbackData = RichEdit.AddImageToCache(stream);
			}
			catch(Exception ex) {
				e.IsValid = false;
				e.ErrorText = ex.Message;
			}
		}
		protected bool HasFile() {
			// True only when at least one file was posted and the first one has a non-empty name;
			// later files are not checked.
			return (uplImage.UploadedFiles != null) && (uplImage.UploadedFiles.Length > 0) && (uplImage.UploadedFiles[0].FileName != "");
		}
	}
}
