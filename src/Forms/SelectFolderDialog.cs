/*
 * A rich-edit dialog control that lets the user browse a folder tree in a file manager and pick a
 * folder, and optionally a file, from it. FrameworkInitialize builds the whole child tree in code.
 * That tree holds an inline client script and a panel containing the file manager and the Select
 * and Cancel buttons. PrepareChildControls later localizes the button captions and points the file
 * manager at the owning editor's work directory and allowed extensions. All of the selection logic
 * runs in the browser: both buttons and the file manager's open event call script functions that
 * hide a popup named BrowsePopup and fill text boxes and a combo box named elsewhere on the
 * client.
 */
using System;
using System.Text;
using System.Web.Profile;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Localization;
using System.Web;
using DevExpress.Web.Internal;
using System.Web.UI;

namespace DevExpress.Web.ASPxRichEdit.Forms {
	#region SelectFolderDialog
	[CLSCompliant(false)]
	public class SelectFolderDialog : RichEditDialogUserControl {
		/// <summary>
		/// Assigned by __BuildControlFileManager during FrameworkInitialize, so it is non-null by
		/// the time PrepareFileManager dereferences it.
		/// </summary>
		protected RichEditFolderManager FileManager;
		protected ASPxButton SelectButton;
		protected ASPxButton CancelButton;
		protected PanelContent PanelContent1;
		protected ASPxPanel MainPanel;
		private static bool __initialized;
		/// <summary>
		/// Captions are set before the base preparation runs, and the file manager is configured
		/// after it, once RichEdit settings are reachable through the base class.
		/// </summary>
		protected override void PrepareChildControls() {
			Localize();
			base.PrepareChildControls();
			PrepareFileManager();
		}
		void Localize() {
			SelectButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SelectButton);
			CancelButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CancelButton);
		}
		/// <summary>
		/// Copies the allowed extensions from the editor's document selector, turns off uploads,
		/// shows ASP.NET system folders, and roots browsing at the editor's work directory, so the
		/// user cannot navigate above that folder.
		/// </summary>
		protected void PrepareFileManager() {
			FileManager.Settings.AllowedFileExtensions = RichEdit.SettingsDocumentSelector.CommonSettings.AllowedFileExtensions;
			FileManager.SettingsUpload.Enabled = false;
			FileManager.SettingsFolders.HideAspNetFolders = false;
			FileManager.Settings.RootFolder = RichEdit.GetWorkDirectory();
		}
		 /// <summary>
		 /// Exposes the two footer buttons to the base dialog class, Select first and then Cancel.
		 /// </summary>
		 protected override ASPxButton[] GetChildDxButtons() {
			return new ASPxButton[] { SelectButton, CancelButton };
		}
		#region SuppressFxCopCheck
		#pragma warning disable
		/// <summary>
		/// Sets the virtual path that ASP.NET uses to identify this user control.
		/// </summary>
		public SelectFolderDialog() {
			this.AppRelativeVirtualPath = "~/SelectFolderDialog.ascx";
			if (!__initialized) {
				__initialized = true;
			}
		}
		/// <summary>
		/// Casts the request's profile, so any profile object that is not a DefaultProfile raises
		/// an InvalidCastException here.
		/// </summary>
		protected System.Web.Profile.DefaultProfile Profile {
			get {return (System.Web.Profile.DefaultProfile)this.Context.Profile;}
		}		protected System.Web.HttpApplication ApplicationInstance {
			get {return this.Context.ApplicationInstance;}
		}		private void __BuildControlFileManagerClientSideEvents(FileManagerClientSideEvents __ctrl) {
			// The handler hides BrowsePopup and writes the current folder path plus a trailing
			// backslash into _dxTbxFolderPath. If a file is selected, it splits the file name at
			// its last dot. For example, "report.docx" gives the name "report" and the extension
			// ".docx". The name goes into _dxTbxFileName, and the extension selects the matching
			// _dxCbxFileType item when one exists.
			__ctrl.SelectedFileOpened = "function(s, e) { aspxRESelectFolderForm_FolderSelected(); }";
		}
		private void __BuildControlFolderContainerStyle(FileManagerFolderContainerStyle __ctrl) {
			__ctrl.Width = new System.Web.UI.WebControls.Unit(250d, System.Web.UI.WebControls.UnitType.Pixel);
		}
		private void __BuildControlFileMargins(DevExpress.Web.Margins __ctrl) {
			__ctrl.Margin = new System.Web.UI.WebControls.Unit(1d, System.Web.UI.WebControls.UnitType.Pixel);
		}
		private void __BuildControlFileStyle(FileManagerFileStyle __ctrl) {
			 this.__BuildControlFileMargins(__ctrl.Margins);
		}
		private void __BuildControlFileManagerStyles(FileManagerStyles __ctrl) {
			 this.__BuildControlFolderContainerStyle(__ctrl.FolderContainer);
			 this.__BuildControlFileStyle(__ctrl.File);
		}
		/// <summary>
		/// Builds the 800 by 500 pixel, borderless file manager. Its client instance name must stay
		/// "FileManager", because the inline script calls the global FileManager object by that
		/// name.
		/// </summary>
		private DevExpress.Web.ASPxRichEdit.RichEditFolderManager __BuildControlFileManager() {
			DevExpress.Web.ASPxRichEdit.RichEditFolderManager __ctrl;
			__ctrl = new DevExpress.Web.ASPxRichEdit.RichEditFolderManager();
			this.FileManager = __ctrl;
			__ctrl.ApplyStyleSheetSkin(Page);
			__ctrl.ApplyStyleSheetThemeInternal();			
			__ctrl.ID = "FileManager";
			__ctrl.Height = new System.Web.UI.WebControls.Unit(500d, System.Web.UI.WebControls.UnitType.Pixel);
			__ctrl.Width = new System.Web.UI.WebControls.Unit(800d, System.Web.UI.WebControls.UnitType.Pixel);
			__ctrl.ClientInstanceName = "FileManager";
			__ctrl.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
			this.__BuildControlFileManagerClientSideEvents(__ctrl.ClientSideEvents);
			this.__BuildControlFileManagerStyles(__ctrl.Styles);
			return __ctrl;
		}
		private void __BuildControlSelectButtonClientSideEvents(ButtonClientSideEvents __ctrl) {
			__ctrl.Click = "function(s, e) { aspxRESelectFolderForm_FolderSelected(); }";
		}
		private ASPxButton __BuildControlSelectButton() {
			ASPxButton __ctrl;
			__ctrl = new ASPxButton();
			this.SelectButton = __ctrl;
			__ctrl.ApplyStyleSheetSkin(Page);
			__ctrl.ApplyStyleSheetThemeInternal();			
			__ctrl.ID = "SelectButton";
			__ctrl.AutoPostBack = false;
			__ctrl.CssClass = "dxreDlgFooterBtn";
			__ctrl.CausesValidation = false;
			__ctrl.ClientEnabled = true;
			// The client instance name publishes this button as a global script object under that
			// name.
			__ctrl.ClientInstanceName = "dxreSelectFolderForm_SelectButton";
			this.__BuildControlSelectButtonClientSideEvents(__ctrl.ClientSideEvents);
			return __ctrl;
		}
		private void __BuildControlCancelButtonClientSideEvents(ButtonClientSideEvents __ctrl) {
			// Cancel only hides the popup and leaves the folder, file name and file type fields
			// unchanged.
			__ctrl.Click = "function(s, e) { aspxRESelectFolderForm_Canceled(); }";
		}
		private ASPxButton __BuildControlCancelButton() {
			ASPxButton __ctrl;
			__ctrl = new ASPxButton();
			this.CancelButton = __ctrl;
			__ctrl.ApplyStyleSheetSkin(Page);
			__ctrl.ApplyStyleSheetThemeInternal();			
			__ctrl.ID = "CancelButton";
			__ctrl.AutoPostBack = false;
			__ctrl.CssClass = "dxreDlgFooterBtn";
			__ctrl.CausesValidation = false;
			this.__BuildControlCancelButtonClientSideEvents(__ctrl.ClientSideEvents);
			return __ctrl;
		}
		/// <summary>
		/// Adds the children in the order file manager, Select, Cancel. __RenderPanelContent1 reads
		/// them back by index 0, 1 and 2, so changing this order would render the wrong controls in
		/// each table cell.
		/// </summary>
		private DevExpress.Web.PanelContent __BuildControlPanelContent1() {
			DevExpress.Web.PanelContent __ctrl;
			__ctrl = new DevExpress.Web.PanelContent();
			this.PanelContent1 = __ctrl;
			__ctrl.ApplyStyleSheetSkin(Page);
			__ctrl.ID = "PanelContent1";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(this.__BuildControlFileManager());
			__parser.AddParsedSubObject(this.__BuildControlSelectButton());
			__parser.AddParsedSubObject(this.__BuildControlCancelButton());
			__ctrl.SetRenderMethodDelegate(new RenderMethod(this.__RenderPanelContent1));
			return __ctrl;
		}		private void __RenderPanelContent1(HtmlTextWriter __w, Control parameterContainer) {
	__w.Write("\r\n            <table ");
	__w.Write(DevExpress.Web.Internal.RenderUtils.GetTableSpacings(this, 0, 0));
	__w.Write(" id=\"dxSelectFolderForm\">\r\n                <tr>\r\n                    <td>\r\n" +
"                        ");
	parameterContainer.Controls[0].RenderControl(__w);
	__w.Write("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n          " +
"          <td class=\"dxreDlgFooter\">\r\n                        ");
	parameterContainer.Controls[1].RenderControl(__w);
	__w.Write("\r\n                        ");
	parameterContainer.Controls[2].RenderControl(__w);
	__w.Write("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n        ");
}
		private void __BuildControlMainPanelCollection(DevExpress.Web.PanelCollection __ctrl) {
			__ctrl.Add(this.__BuildControlPanelContent1());
		}
		/// <summary>
		/// DefaultButton refers to the Select button's ID, so pressing Enter inside the panel
		/// triggers the folder selection. The panel fills the full width of its container.
		/// </summary>
		private DevExpress.Web.ASPxPanel __BuildControlMainPanel() {
			DevExpress.Web.ASPxPanel __ctrl;
			__ctrl = new DevExpress.Web.ASPxPanel();
			this.MainPanel = __ctrl;
			__ctrl.ApplyStyleSheetSkin(Page);
			__ctrl.ApplyStyleSheetThemeInternal();			
			__ctrl.ID = "MainPanel";
			__ctrl.Width = new System.Web.UI.WebControls.Unit(100d, System.Web.UI.WebControls.UnitType.Percentage);
			__ctrl.DefaultButton = "SelectButton";
			this.__BuildControlMainPanelCollection(__ctrl.PanelCollection);
			return __ctrl;
		}		private void __BuildControlTree(DevExpress.Web.ASPxRichEdit.Forms.SelectFolderDialog __ctrl) {
			((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<script type=\"text/javascript\" id=\"dxss_SelectFolderDialog\">\r\n    function aspxREC" +
"losePopup() {\r\n        BrowsePopup.Hide();\r\n    }\r\n    function aspxRESelectFolderForm" +
"_FolderSelected() {\r\n        aspxREClosePopup();\r\n        var documentUrl = FileManage" +
"r.GetCurrentFolderPath() + \"\\\\\";\r\n        _dxTbxFolderPath.SetText(documentUrl);\r\n   " +
"     if (FileManager.GetSelectedFile()) {\r\n            documentUrl = documentUrl + Fil" +
"eManager.GetSelectedFile().name;\r\n            var fileName = FileManager.GetSelectedFil" +
"e().name.substr(0, FileManager.GetSelectedFile().name.lastIndexOf(\".\"));\r\n            var " +
"fileExt = FileManager.GetSelectedFile().name.substr(FileManager.GetSelectedFile().name" +
".lastIndexOf(\".\"), FileManager.GetSelectedFile().name.length - FileManager.GetSelectedF" +
"ile().name.lastIndexOf(\".\"));\r\n            var comboBoxExtItem = _dxCbxFileType.FindItemBy" +
"Value(fileExt);\r\n            if (comboBoxExtItem) {\r\n                _dxCbxFileType.SetSel" +
"ectedItem(comboBoxExtItem);\r\n            }\r\n            _dxTbxFileName.SetText(fileName" +
");\r\n        }\r\n    }\r\n    function aspxRESelectFolderForm_Canceled() {\r\n        aspxREC" +
"losePopup();\r\n    }\r\n</script>\r\n"));
			((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(this.__BuildControlMainPanel());
			((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
		}		protected override void FrameworkInitialize() {
			// The base initialization runs first, and then the control tree is built. This
			// ordering populates FileManager, SelectButton and CancelButton before
			// PrepareChildControls reads them.
			base.FrameworkInitialize();
			this.__BuildControlTree(this);
		}
		#pragma warning restore
		#endregion
	}
	#endregion
}
