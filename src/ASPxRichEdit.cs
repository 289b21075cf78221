/*
 * The editor control. It renders a ribbon (the tabs the page gives, or the default File and Home
 * tabs), its popup menu, the editing view, the measuring container, the input target and the
 * dialog popup, and answers its browser client's callbacks: a commands callback goes to a
 * CommandManager working in the editor's work directory, a dialog callback loads a dialog form.
 * Requests naming a work session download or print its document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using DevExpress.XtraRichEdit.Export.Html;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office.Model;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Localization;

namespace DevExpress.Web.ASPxRichEdit {
	[ToolboxItem(true)]
	public class ASPxRichEdit : ASPxWebControl, INamingContainer {
		static readonly object documentSelectorFolderCreating = new object();
		static readonly object documentSelectorItemDeleting = new object();
		static readonly object documentSelectorItemMoving = new object();
		static readonly object documentSelectorItemRenaming = new object();
		static readonly object documentSelectorFileUploading = new object();
		readonly ASPxRichEditSettings settings;
		readonly RichEditDocumentSelectorSettings settingsDocumentSelector;
		readonly RichEditClientSideEvents clientSideEvents = new RichEditClientSideEvents();
		/// <summary>
		/// Filled from page markup. CreateControlHierarchy copies each item into a popup menu item,
		/// and it uses these tabs only when there is at least one; otherwise it uses the default
		/// File and Home tabs.
		/// </summary>
		readonly Collection<RichEditPopupMenuItem> popupMenuItems = new Collection<RichEditPopupMenuItem>();
		readonly Collection<RibbonTab> ribbonTabs = new Collection<RibbonTab>();
		readonly RichEditRibbonStyles stylesRibbon;
		readonly RichEditMenuStyles stylesPopupMenu;
		readonly RichEditDialogFormStyles stylesDialogForm;
		readonly RichEditButtonStyles stylesButton;
		readonly RichEditEditorsStyles stylesEditors;
		readonly RichEditFileManagerStyles stylesFileManager;
		readonly RichEditStatusBarStyles stylesStatusBar;
		/// <summary>
		/// Application-relative folder of the dialog user controls. LoadDialogForm appends the
		/// dialog name and ".ascx", so "OpenFileDialog" becomes
		/// "~/RichEditForms/OpenFileDialog.ascx".
		/// </summary>
		const string DialogFormsPath = "~/RichEditForms/";
		/// <summary>
		/// Maps dialog names to their localized title ids. It also limits which names
		/// LoadDialogForm accepts: any other name throws before a control path is built from it.
		/// </summary>
		static readonly Dictionary<string, ASPxRichEditStringId> dialogTitles = new Dictionary<string, ASPxRichEditStringId> {
			{ "OpenFileDialog", ASPxRichEditStringId.OpenFileTitle },
			{ "SaveFileDialog", ASPxRichEditStringId.SaveAsFileTitle },
			{ "InsertImageDialog", ASPxRichEditStringId.InsertImageTitle },
			{ "PageSetupDialog", ASPxRichEditStringId.PageSetupTitle },
			{ "ParagraphDialog", ASPxRichEditStringId.ParagraphTitle }
		};
		/// <summary>
		/// Created in CreateControlHierarchy. LoadDialogForm calls EnsureChildControls first, so
		/// the popup exists before a form is added to it.
		/// </summary>
		RichEditDialogControl dialogPopup;
		/// <summary>
		/// Set by RaiseCallbackEvent and read by GetCallbackResult. ASP.NET calls these in that
		/// order within one callback, so the field only carries the argument from one to the other.
		/// </summary>
		string callbackArgument;
		public ASPxRichEdit() {
			settings = new ASPxRichEditSettings(this);
			settingsDocumentSelector = new RichEditDocumentSelectorSettings(this);
			stylesRibbon = new RichEditRibbonStyles(this);
			stylesPopupMenu = new RichEditMenuStyles(this);
			stylesDialogForm = new RichEditDialogFormStyles(this);
			stylesButton = new RichEditButtonStyles(this);
			stylesEditors = new RichEditEditorsStyles(this);
			stylesFileManager = new RichEditFileManagerStyles(this);
			stylesStatusBar = new RichEditStatusBarStyles(this);
		}
		/// The folder of the documents, as the page gives it (for example "~/Documents").
		[DefaultValue("")]
		public string WorkDirectory {
			// A missing view state entry reads as an empty string, so callers never get null.
			get { return (string)ViewState["WorkDirectory"] ?? string.Empty; }
			set { ViewState["WorkDirectory"] = value; }
		}
		/// <summary>
		/// GetCallbackResult roots each CommandManager in the directory this returns.
		/// </summary>
		public string GetWorkDirectory() {
			return WorkDirectory;
		}
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ASPxRichEditSettings Settings { get { return settings; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditDocumentSelectorSettings SettingsDocumentSelector { get { return settingsDocumentSelector; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Collection<RichEditPopupMenuItem> PopupMenuItems { get { return popupMenuItems; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Collection<RibbonTab> RibbonTabs { get { return ribbonTabs; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditRibbonStyles StylesRibbon { get { return stylesRibbon; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditMenuStyles StylesPopupMenu { get { return stylesPopupMenu; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditDialogFormStyles StylesDialogForm { get { return stylesDialogForm; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditButtonStyles StylesButton { get { return stylesButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditEditorsStyles StylesEditors { get { return stylesEditors; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditFileManagerStyles StylesFileManager { get { return stylesFileManager; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditStatusBarStyles StylesStatusBar { get { return stylesStatusBar; } }
		public event FileManagerFolderCreateEventHandler DocumentSelectorFolderCreating {
			add { Events.AddHandler(documentSelectorFolderCreating, value); }
			remove { Events.RemoveHandler(documentSelectorFolderCreating, value); }
		}
		public event FileManagerItemDeleteEventHandler DocumentSelectorItemDeleting {
			add { Events.AddHandler(documentSelectorItemDeleting, value); }
			remove { Events.RemoveHandler(documentSelectorItemDeleting, value); }
		}
		public event FileManagerItemMoveEventHandler DocumentSelectorItemMoving {
			add { Events.AddHandler(documentSelectorItemMoving, value); }
			remove { Events.RemoveHandler(documentSelectorItemMoving, value); }
		}
		public event FileManagerItemRenameEventHandler DocumentSelectorItemRenaming {
			add { Events.AddHandler(documentSelectorItemRenaming, value); }
			remove { Events.RemoveHandler(documentSelectorItemRenaming, value); }
		}
		public event FileManagerFileUploadEventHandler DocumentSelectorFileUploading {
			add { Events.AddHandler(documentSelectorFileUploading, value); }
			remove { Events.RemoveHandler(documentSelectorFileUploading, value); }
		}
		protected internal void RaiseDocumentSelectorFolderCreating(FileManagerFolderCreateEventArgs e) {
			FileManagerFolderCreateEventHandler handler = (FileManagerFolderCreateEventHandler)Events[documentSelectorFolderCreating];
			if (handler != null)
				handler(this, e);
		}
		protected internal void RaiseDocumentSelectorItemDeleting(FileManagerItemDeleteEventArgs e) {
			FileManagerItemDeleteEventHandler handler = (FileManagerItemDeleteEventHandler)Events[documentSelectorItemDeleting];
			if (handler != null)
				handler(this, e);
		}
		protected internal void RaiseDocumentSelectorItemMoving(FileManagerItemMoveEventArgs e) {
			FileManagerItemMoveEventHandler handler = (FileManagerItemMoveEventHandler)Events[documentSelectorItemMoving];
			if (handler != null)
				handler(this, e);
		}
		protected internal void RaiseDocumentSelectorItemRenaming(FileManagerItemRenameEventArgs e) {
			FileManagerItemRenameEventHandler handler = (FileManagerItemRenameEventHandler)Events[documentSelectorItemRenaming];
			if (handler != null)
				handler(this, e);
		}
		protected internal void RaiseDocumentSelectorFileUploading(FileManagerFileUploadEventArgs e) {
			FileManagerFileUploadEventHandler handler = (FileManagerFileUploadEventHandler)Events[documentSelectorFileUploading];
			if (handler != null)
				handler(this, e);
		}
		/// Keeps the image in the application's persistent image cache and answers its id there.
		public string AddImageToCache(Stream stream) {
			using (MemoryStream data = new MemoryStream()) {
				stream.CopyTo(data);
				return new PersistentImageCache(null).AddImage(data.ToArray()).ToString();
			}
		}
		/// <summary>
		/// Settings, document selector settings and client-side events take part in view-state
		/// tracking, saving and loading along with the control.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { settings, settingsDocumentSelector, clientSideEvents };
		}
		/// <summary>
		/// Builds the children in a fixed order: ribbon, popup menu, view, measure container, input
		/// target, dialog popup. The fixed IDs "Ribbon", "PopupMenu" and "InputTarget" give
		/// predictable client IDs under this naming container.
		/// </summary>
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			ASPxRibbon ribbon = new ASPxRibbon();
			ribbon.ID = "Ribbon";
			// Page tabs replace the defaults entirely and are not merged with them, so a single
			// page tab hides both File and Home.
			foreach (RibbonTab tab in RibbonTabs.Count > 0 ? RibbonTabs : CreateDefaultRibbonTabs())
				ribbon.Tabs.Add(tab);
			ribbon.Styles.CopyFrom(StylesRibbon);
			Controls.Add(ribbon);
			ASPxPopupMenu popupMenu = new ASPxPopupMenu();
			popupMenu.ID = "PopupMenu";
			foreach (RichEditPopupMenuItem item in PopupMenuItems)
				popupMenu.Items.Add(new MenuItem(item.Text, item.CommandName) { ImageUrl = item.ImageName, BeginGroup = item.BeginGroup, Visible = item.Visible });
			popupMenu.Styles.CopyFrom(StylesPopupMenu);
			Controls.Add(popupMenu);
			Controls.Add(new RichEditViewControl());
			Controls.Add(new RichEditMeasureContainer());
			RichEditInputTarget inputTarget = new RichEditInputTarget();
			inputTarget.ID = "InputTarget";
			Controls.Add(inputTarget);
			dialogPopup = new RichEditDialogControl(this);
			// The dialog form styles are copied onto the popup each time the hierarchy is built.
			dialogPopup.GetStyles().CopyFrom(StylesDialogForm);
			Controls.Add(dialogPopup);
		}
		/// <summary>
		/// Creates new tab, group and command objects on every call, so no two controls share them.
		/// File has one group of five commands; Home has the Font, Paragraph and Styles groups,
		/// mostly with small items.
		/// </summary>
		static Collection<RibbonTab> CreateDefaultRibbonTabs() {
			RibbonGroup common = new RERFileCommonGroup();
			AddItems(common, new RERNewCommand(), new REROpenCommand(), new RERSaveCommand(), new RERSaveAsCommand(), new RERPrintCommand());
			RibbonGroup font = new RibbonGroup(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.GroupFont));
			AddItems(font, new RERFontSuperscriptCommand(RibbonItemSize.Small), new RERFontSubscriptCommand(RibbonItemSize.Small), new RERFontColorCommand(RibbonItemSize.Small),
				new RERFontBackColorCommand { Size = RibbonItemSize.Small }, new RERClearFormattingCommand(RibbonItemSize.Small));
			RibbonGroup paragraph = new RibbonGroup(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.GroupParagraph));
			AddItems(paragraph, new RERDecreaseIndentCommand(RibbonItemSize.Small), new RERIncreaseIndentCommand(RibbonItemSize.Small),
				new RERAlignLeftCommand(RibbonItemSize.Small), new RERAlignCenterCommand(RibbonItemSize.Small), new RERAlignRightCommand(RibbonItemSize.Small),
				new RERAlignJustifyCommand(RibbonItemSize.Small), new RERParagraphLineSpacingCommand(RibbonItemSize.Small), new RERParagraphBackColorCommand(RibbonItemSize.Small));
			RibbonGroup styles = new RibbonGroup(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.GroupStyles));
			AddItems(styles, new RERChangeStyleCommand());
			RibbonTab file = new RibbonTab(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.PageFile));
			file.Groups.Add(common);
			RibbonTab home = new RibbonTab(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.PageHome));
			home.Groups.Add(font);
			home.Groups.Add(paragraph);
			home.Groups.Add(styles);
			return new Collection<RibbonTab> { file, home };
		}
		/// <summary>
		/// Items are added in argument order, which becomes their order in the group.
		/// </summary>
		static void AddItems(RibbonGroup group, params RibbonItemBase[] items) {
			foreach (RibbonItemBase item in items)
				group.Items.Add(item);
		}
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			// Only events with non-empty handler text are collected. When every handler is empty,
			// no attribute is written at all.
			Hashtable events = new Hashtable();
			foreach (string name in ClientSideEvents.GetEventNames())
				if (ClientSideEvents.GetEventHandler(name).Length > 0)
					events[name] = ClientSideEvents.GetEventHandler(name);
			if (events.Count > 0)
				writer.AddAttribute("data-client-side-events", CommandManager.ToJSON(events));
		}
		/// A post that names a dialog form (the image upload) loads that form, which takes the post. A
		/// request that names a work session answers its document: as a download in the type it
		/// names, or as HTML to print.
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// The form field name is prefixed with this control's UniqueID, so several editors on
			// one page read only their own dialog and session values.
			string dialog = Page.Request.Form[UniqueID + "$Dialog"];
			if (!string.IsNullOrEmpty(dialog))
				LoadDialogForm(dialog);
			// The session check runs after the dialog check, so a request carrying both loads the
			// dialog form and then sends the document.
			string sid = Page.Request.QueryString[UniqueID + "$Session"];
			if (!string.IsNullOrEmpty(sid))
				SendDocument(RichEditWorkSession.Find(sid), Page.Request.QueryString[UniqueID + "$Download"]);
		}
		void SendDocument(RichEditWorkSession session, string downloadType) {
			if (session == null)
				throw new ArgumentException("Unknown work session.");
			DocumentModel documentModel = session.RichEdit.Model.DocumentModel;
			HttpResponse response = Page.Response;
			response.Clear();
			// A missing or empty download type means print: the whole document is sent as HTML.
			if (string.IsNullOrEmpty(downloadType)) {
				response.ContentType = "text/html";
				response.Write(new HtmlExporter(documentModel).Export());
			}
			else {
				string currentFileName = documentModel.DocumentSaveOptions.CurrentFileName;
				// The file name comes from the document's current file without its extension, or
				// "Document" when there is none. The type string is appended as it is, so
				// "C:\Docs\Report.docx" with a type of ".rtf" gives "Report.rtf".
				string name = string.IsNullOrEmpty(currentFileName) ? "Document" : Path.GetFileNameWithoutExtension(currentFileName);
				// The document is saved into memory in the format the type names, then written to
				// the response in one block as an attachment.
				using (MemoryStream stream = new MemoryStream()) {
					session.RichEdit.SaveDocument(stream, InternalRichEditDocumentServer.GetDocumentFormat(downloadType));
					response.ContentType = "application/octet-stream";
					response.AddHeader("Content-Disposition", "attachment; filename=\"" + name + downloadType + "\"");
					response.BinaryWrite(stream.ToArray());
				}
			}
			// HttpResponse.End ends the request here, so the page renders nothing after the
			// document.
			response.End();
		}
		/// Loads the named form from the forms folder into the dialog popup, titled with its title.
		Control LoadDialogForm(string name) {
			ASPxRichEditStringId title;
			// An unknown dialog name throws before any control is loaded.
			if (!dialogTitles.TryGetValue(name, out title))
				throw new ArgumentException("Unknown dialog: " + name);
			// OnLoad can call this method, so the child controls are built here to make sure
			// dialogPopup exists.
			EnsureChildControls();
			Control form = Page.LoadControl(DialogFormsPath + name + ".ascx");
			// The form's ID is set to the dialog name, giving its children the same IDs on each
			// request that loads the same dialog.
			form.ID = name;
			PopupControlContentControl content = new PopupControlContentControl();
			content.Controls.Add(form);
			dialogPopup.HeaderText = ASPxRichEditLocalizer.GetString(title);
			// Each call adds another content control to the popup.
			dialogPopup.ContentCollection.Add(content);
			return form;
		}
		/// <summary>
		/// Searches depth-first and returns the first control of type T, checking each child before
		/// that child's descendants and earlier children before later ones; returns null when there
		/// is none.
		/// </summary>
		static T FindControl<T>(Control parent) where T : Control {
			foreach (Control child in parent.Controls) {
				T found = child as T ?? FindControl<T>(child);
				if (found != null)
					return found;
			}
			return null;
		}
		protected override void RaiseCallbackEvent(string eventArgument) {
			// Only stores the argument; all of the work happens in GetCallbackResult.
			callbackArgument = eventArgument;
		}
		/// A callback naming a dialog answers the form's HTML, or its file manager's answer to the
		/// command it carries; any other callback is a commands callback.
		protected override object GetCallbackResult() {
			// The argument is read as a JSON object whose optional "dialog" and "fileManager" keys
			// choose the kind of answer.
			Hashtable request = (Hashtable)CommandManager.FromJSON(callbackArgument);
			string dialog = request["dialog"] as string;
			if (dialog == null)
				return new CommandManager(GetWorkDirectory()).ProcessCallback(callbackArgument);
			Control form = LoadDialogForm(dialog);
			string command = request["fileManager"] as string;
			// The form is loaded so that its file or folder manager can answer the command. A file
			// manager is preferred; the folder manager is searched for only when the form has no
			// file manager.
			if (command != null) {
				RichEditFileManager fileManager = FindControl<RichEditFileManager>(form);
				if (fileManager != null) {
					// The flag is set on the manager before it is asked for its answer.
					fileManager.IsRichEditCallback = true;
					return fileManager.GetCallbackResult(command);
				}
				RichEditFolderManager folderManager = FindControl<RichEditFolderManager>(form);
				folderManager.IsRichEditCallback = true;
				return folderManager.GetCallbackResult(command);
			}
			// Without a file manager command, the answer is the rendered HTML of the whole dialog
			// popup, with the newly loaded form inside it.
			using (StringWriter writer = new StringWriter()) {
				dialogPopup.RenderControl(new HtmlTextWriter(writer));
				return writer.ToString();
			}
		}
	}
}
