namespace DevExpress.Web.ASPxRichEdit.Forms {
	using DevExpress.Web;

	public partial class InsertImageDialog {
		protected ASPxRadioButton rblFromTheWeb;
		protected ASPxRadioButton rblFromThisComputer;
		protected ASPxLabel lblImageUrl;
		protected ASPxButtonEdit txbInsertImageUrl;
		protected ASPxLabel lblBrowse;
		protected ASPxUploadControl uplImage;
		protected PanelContent PanelContentInsertImage;
		protected ASPxRoundPanel rpInsertImage;
		protected ASPxButton btnInsertImage;
		protected ASPxButton btnChangeImage;
		protected ASPxButton btnInsertImageCancel;
		protected PanelContent PanelContentMain;
		protected ASPxPanel MainPanel;
		protected ASPxHiddenField dxHiddenField;
	}
}
