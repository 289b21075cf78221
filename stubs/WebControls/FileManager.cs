/*
 * Stand-in for an outside web controls library: its file manager. It lists a folder under its root
 * folder (files filtered by the allowed extensions; ASP.NET folders such as App_Data and bin hidden
 * when HideAspNetFolders is set) and runs commands that come as a callback argument or a postback
 * event argument, each raising its event first; a handler's Cancel stops the command and its
 * ErrorText is the command's error. Paths that lead outside the root are refused.
 *
 * Command format: the command name and its arguments separated by '|'; paths are relative to the
 * root folder with '/' or '\' between names ("" is the root).
 *   Open|folder                 makes folder the current folder
 *   Create|parentFolder|name    creates a folder                     (FolderCreating)
 *   Delete|item                 deletes a file or a folder and all it holds (ItemDeleting)
 *   Move|item|destinationFolder moves a file or folder into another   (ItemMoving)
 *   Rename|item|newName         renames a file or folder              (ItemRenaming)
 *   Upload|folder               saves the files posted in this request under the control's
 *                               UniqueID into folder                  (FileUploading, per file)
 *   Refresh or empty            only lists the current folder
 * The callback answer (GetCallbackResult) is a Hashtable, written as JSON:
 *   {"folder":"a/b","items":[{"name":…,"path":…,"isFolder":…,"size":…},…],
 *    "result":{"command":"Create","success":false,"error":"…"}}
 * where "result" is present when IsNeedToAddCallbackCommandResult() says so (by default: the
 * command came through this control's own callback).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public class FileManagerSettings : PropertiesBase {
		public FileManagerSettings(IPropertiesOwner owner) : base(owner) { }
		// A physical path, an application-relative "~/…" path, or a path relative to the application; "" is the application root.
		public string RootFolder { get { return GetStringProperty("RootFolder", ""); } set { SetStringProperty("RootFolder", "", value); } }
		[TypeConverter(typeof(StringArrayConverter))]
		public string[] AllowedFileExtensions { get { return (string[])GetObjectProperty("AllowedFileExtensions", new string[0]); } set { SetObjectProperty("AllowedFileExtensions", null, value); } }
	}
	/// <summary>
	/// Each Allow setting defaults to true in this stub. In the library, creating, deleting, moving
	/// and renaming are off until they are enabled.
	/// </summary>
	public class FileManagerSettingsEditing : PropertiesBase {
		public FileManagerSettingsEditing(IPropertiesOwner owner) : base(owner) { }
		public bool AllowCreate { get { return GetBoolProperty("AllowCreate", true); } set { SetBoolProperty("AllowCreate", true, value); } }
		public bool AllowDelete { get { return GetBoolProperty("AllowDelete", true); } set { SetBoolProperty("AllowDelete", true, value); } }
		public bool AllowMove { get { return GetBoolProperty("AllowMove", true); } set { SetBoolProperty("AllowMove", true, value); } }
		public bool AllowRename { get { return GetBoolProperty("AllowRename", true); } set { SetBoolProperty("AllowRename", true, value); } }
	}
	public class FileManagerSettingsFolders : PropertiesBase {
		public FileManagerSettingsFolders(IPropertiesOwner owner) : base(owner) { }
		public bool HideAspNetFolders { get { return GetBoolProperty("HideAspNetFolders", true); } set { SetBoolProperty("HideAspNetFolders", true, value); } }
	}
	/// <summary>
	/// This stub holds no properties here. The library's toolbar settings choose which toolbar
	/// parts are shown.
	/// </summary>
	public class FileManagerSettingsToolbar : PropertiesBase {
		public FileManagerSettingsToolbar(IPropertiesOwner owner) : base(owner) { }
	}
	public class FileManagerSettingsUpload : PropertiesBase {
		public FileManagerSettingsUpload(IPropertiesOwner owner) : base(owner) { }
		public bool Enabled { get { return GetBoolProperty("Enabled", true); } set { SetBoolProperty("Enabled", true, value); } }
	}
	/// <summary>
	/// This stub holds no properties here. The library's permission settings carry access rules for
	/// folders and files.
	/// </summary>
	public class FileManagerSettingsPermissions : PropertiesBase {
		public FileManagerSettingsPermissions(IPropertiesOwner owner) : base(owner) { }
	}
	/// <summary>
	/// This stub holds no properties here. The library's file list settings choose how the list of
	/// files is shown.
	/// </summary>
	public class FileManagerSettingsFileList : PropertiesBase {
		public FileManagerSettingsFileList(IPropertiesOwner owner) : base(owner) { }
	}

	public class FileManagerClientSideEvents : CallbackClientSideEventsBase {
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "SelectedFileChanged", "SelectedFileOpened" });
		}
		public string SelectedFileChanged { get { return GetEventHandler("SelectedFileChanged"); } set { SetEventHandler("SelectedFileChanged", value); } }
		public string SelectedFileOpened { get { return GetEventHandler("SelectedFileOpened"); } set { SetEventHandler("SelectedFileOpened", value); } }
	}

	// A file or folder: its name, its path relative to the root ('/'-separated) and its physical path.
	public class FileManagerItem {
		/// <summary>
		/// One concrete type serves both files and folders here, told apart by IsFolder. The
		/// library uses separate file and folder classes.
		/// </summary>
		internal FileManagerItem(string relativeName, string fullName, bool isFolder) {
			RelativeName = relativeName;
			FullName = fullName;
			IsFolder = isFolder;
		}
		public string Name { get { return Path.GetFileName(FullName); } }
		public string RelativeName { get; private set; }
		public string FullName { get; private set; }
		public bool IsFolder { get; private set; }
		public long Length { get { return IsFolder ? 0 : new FileInfo(FullName).Length; } }
	}
	public class FileManagerActionEventArgsBase : EventArgs {
		public bool Cancel { get; set; }
		public string ErrorText { get; set; }
	}
	public class FileManagerFolderCreateEventArgs : FileManagerActionEventArgsBase {
		public FileManagerFolderCreateEventArgs(FileManagerItem parentFolder, string name) {
			ParentFolder = parentFolder;
			Name = name;
		}
		public FileManagerItem ParentFolder { get; private set; }
		public string Name { get; private set; }
	}
	public class FileManagerItemDeleteEventArgs : FileManagerActionEventArgsBase {
		public FileManagerItemDeleteEventArgs(FileManagerItem item) { Item = item; }
		public FileManagerItem Item { get; private set; }
	}
	public class FileManagerItemMoveEventArgs : FileManagerActionEventArgsBase {
		public FileManagerItemMoveEventArgs(FileManagerItem item, FileManagerItem destinationFolder) {
			Item = item;
			DestinationFolder = destinationFolder;
		}
		public FileManagerItem Item { get; private set; }
		public FileManagerItem DestinationFolder { get; private set; }
	}
	public class FileManagerItemRenameEventArgs : FileManagerActionEventArgsBase {
		public FileManagerItemRenameEventArgs(FileManagerItem item, string newName) {
			Item = item;
			NewName = newName;
		}
		public FileManagerItem Item { get; private set; }
		public string NewName { get; private set; }
	}
	public class FileManagerFileUploadEventArgs : FileManagerActionEventArgsBase {
		public FileManagerFileUploadEventArgs(FileManagerItem folder, string fileName, Stream inputStream) {
			Folder = folder;
			FileName = fileName;
			InputStream = inputStream;
		}
		public FileManagerItem Folder { get; private set; }
		public string FileName { get; private set; }
		public Stream InputStream { get; private set; }
	}
	public delegate void FileManagerFolderCreateEventHandler(object source, FileManagerFolderCreateEventArgs e);
	public delegate void FileManagerItemDeleteEventHandler(object source, FileManagerItemDeleteEventArgs e);
	public delegate void FileManagerItemMoveEventHandler(object source, FileManagerItemMoveEventArgs e);
	public delegate void FileManagerItemRenameEventHandler(object source, FileManagerItemRenameEventArgs e);
	public delegate void FileManagerFileUploadEventHandler(object source, FileManagerFileUploadEventArgs e);

	public class ASPxFileManager : ASPxWebControl, IPostBackEventHandler {
		static readonly string[] aspNetFolders = { "App_Browsers", "App_Code", "App_Data", "App_GlobalResources", "App_LocalResources", "App_Themes", "App_WebReferences", "bin", "aspnet_client" };
		readonly FileManagerSettings settings;
		readonly FileManagerSettingsEditing settingsEditing;
		readonly FileManagerSettingsFolders settingsFolders;
		readonly FileManagerSettingsToolbar settingsToolbar;
		readonly FileManagerSettingsUpload settingsUpload;
		readonly FileManagerSettingsPermissions settingsPermissions;
		readonly FileManagerSettingsFileList settingsFileList;
		readonly FileManagerClientSideEvents clientSideEvents = new FileManagerClientSideEvents();
		string commandName, commandError;
		bool ownCallback;
		public ASPxFileManager() {
			settings = new FileManagerSettings(this);
			settingsEditing = new FileManagerSettingsEditing(this);
			settingsFolders = new FileManagerSettingsFolders(this);
			settingsToolbar = new FileManagerSettingsToolbar(this);
			settingsUpload = new FileManagerSettingsUpload(this);
			settingsPermissions = new FileManagerSettingsPermissions(this);
			settingsFileList = new FileManagerSettingsFileList(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerSettings Settings { get { return settings; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerSettingsEditing SettingsEditing { get { return settingsEditing; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerSettingsFolders SettingsFolders { get { return settingsFolders; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerSettingsToolbar SettingsToolbar { get { return settingsToolbar; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerSettingsUpload SettingsUpload { get { return settingsUpload; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerSettingsPermissions SettingsPermissions { get { return settingsPermissions; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerSettingsFileList SettingsFileList { get { return settingsFileList; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FileManagerStyles Styles { get { return (FileManagerStyles)GetStyles(); } }
		protected override StylesBase CreateStyles() { return new FileManagerStyles(this); }
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { settings, settingsEditing, settingsFolders, settingsToolbar, settingsUpload, settingsPermissions, settingsFileList };
		}
		public event FileManagerFolderCreateEventHandler FolderCreating;
		public event FileManagerItemDeleteEventHandler ItemDeleting;
		public event FileManagerItemMoveEventHandler ItemMoving;
		public event FileManagerItemRenameEventHandler ItemRenaming;
		public event FileManagerFileUploadEventHandler FileUploading;

		// Relative to the root; kept in view state unless IsNeedResetToInitalFolder sends each request back to the root.
		public string CurrentFolder { get { return (string)ViewState["CurrentFolder"] ?? ""; } set { ViewState["CurrentFolder"] = value; } }
		protected virtual bool IsNeedResetToInitalFolder() { return true; }
		protected virtual bool IsNeedToAddCallbackCommandResult() { return ownCallback; }
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (IsNeedResetToInitalFolder())
				CurrentFolder = "";
		}
		protected override void RaiseCallbackEvent(string eventArgument) {
			ownCallback = true;
			RaisePostBackEventCore(eventArgument);
		}
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { RaisePostBackEventCore(eventArgument); }
		protected virtual void RaisePostBackEventCore(string eventArgument) {
			string[] args = (eventArgument ?? "").Split('|');
			commandName = args[0];
			try {
				commandError = RunCommand(args);
			} catch (Exception e) {
				if (!(e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException))
					throw;
				commandError = e.Message;
			}
		}
		protected override object GetCallbackResult() {
			Hashtable result = new Hashtable();
			FileManagerItem folder;
			try {
				folder = GetFolder(CurrentFolder);
			} catch (Exception e) {
				if (!(e is IOException || e is ArgumentException))
					throw;
				folder = new FileManagerItem("", RootPath, true);
			}
			ArrayList items = new ArrayList();
			if (Directory.Exists(folder.FullName))
				foreach (FileManagerItem item in GetItems(folder)) {
					Hashtable entry = new Hashtable();
					entry["name"] = item.Name;
					entry["path"] = item.RelativeName;
					entry["isFolder"] = item.IsFolder;
					entry["size"] = item.Length;
					items.Add(entry);
				}
			result["folder"] = folder.RelativeName;
			result["items"] = items;
			if (commandName != null && IsNeedToAddCallbackCommandResult()) {
				Hashtable command = new Hashtable();
				command["command"] = commandName;
				command["success"] = commandError == null;
				command["error"] = commandError ?? "";
				result["result"] = command;
			}
			return result;
		}

		static string Arg(string[] args, int index) { return index < args.Length ? args[index] : ""; }
		static string Canceled(FileManagerActionEventArgsBase e) {
			return e.Cancel ? (string.IsNullOrEmpty(e.ErrorText) ? "The operation was canceled." : e.ErrorText) : null;
		}
		// Returns the command's error, or null when it was done.
		string RunCommand(string[] args) {
			switch (args[0]) {
				case "":
				case "Refresh":
					return null;
				case "Open":
					CurrentFolder = GetFolder(Arg(args, 1)).RelativeName;
					return null;
				case "Create": {
						if (!settingsEditing.AllowCreate)
							return "Creating folders is not allowed.";
						FileManagerItem parent = GetFolder(Arg(args, 1));
						string name = CheckName(Arg(args, 2));
						string path = Path.Combine(parent.FullName, name);
						if (Directory.Exists(path) || File.Exists(path))
							return "An item named " + name + " already exists.";
						FileManagerFolderCreateEventArgs e = new FileManagerFolderCreateEventArgs(parent, name);
						if (FolderCreating != null)
							FolderCreating(this, e);
						if (Canceled(e) == null) {
							Directory.CreateDirectory(path);
							CurrentFolder = parent.RelativeName;
						}
						return Canceled(e);
					}
				case "Delete": {
						if (!settingsEditing.AllowDelete)
							return "Deleting is not allowed.";
						FileManagerItem item = GetItem(Arg(args, 1));
						FileManagerItemDeleteEventArgs e = new FileManagerItemDeleteEventArgs(item);
						if (ItemDeleting != null)
							ItemDeleting(this, e);
						if (Canceled(e) == null) {
							if (item.IsFolder)
								Directory.Delete(item.FullName, true);
							else
								File.Delete(item.FullName);
							CurrentFolder = ParentOf(item.RelativeName);
						}
						return Canceled(e);
					}
				case "Move": {
						if (!settingsEditing.AllowMove)
							return "Moving is not allowed.";
						FileManagerItem item = GetItem(Arg(args, 1));
						FileManagerItem destination = GetFolder(Arg(args, 2));
						if (item.IsFolder && (destination.FullName + Path.DirectorySeparatorChar).StartsWith(item.FullName + Path.DirectorySeparatorChar, StringComparison.Ordinal))
							return "A folder cannot be moved into itself.";
						string target = Path.Combine(destination.FullName, item.Name);
						if (Directory.Exists(target) || File.Exists(target))
							return "An item named " + item.Name + " already exists in " + destination.RelativeName + ".";
						FileManagerItemMoveEventArgs e = new FileManagerItemMoveEventArgs(item, destination);
						if (ItemMoving != null)
							ItemMoving(this, e);
						if (Canceled(e) == null) {
							MoveItem(item, target);
							CurrentFolder = destination.RelativeName;
						}
						return Canceled(e);
					}
				case "Rename": {
						if (!settingsEditing.AllowRename)
							return "Renaming is not allowed.";
						FileManagerItem item = GetItem(Arg(args, 1));
						string name = CheckName(Arg(args, 2));
						if (!item.IsFolder && !FileNames.HasExtension(name, settings.AllowedFileExtensions))
							return "The file type is not allowed: " + name;
						string target = Path.Combine(Path.GetDirectoryName(item.FullName), name);
						if (Directory.Exists(target) || File.Exists(target))
							return "An item named " + name + " already exists.";
						FileManagerItemRenameEventArgs e = new FileManagerItemRenameEventArgs(item, name);
						if (ItemRenaming != null)
							ItemRenaming(this, e);
						if (Canceled(e) == null) {
							MoveItem(item, target);
							CurrentFolder = ParentOf(item.RelativeName);
						}
						return Canceled(e);
					}
				case "Upload": {
						if (!settingsUpload.Enabled)
							return "Uploading is not allowed.";
						FileManagerItem folder = GetFolder(Arg(args, 1));
						List<HttpPostedFile> files = FileNames.GetPostedFiles(Context, UniqueID);
						if (files.Count == 0)
							return "No file was posted.";
						List<string> errors = new List<string>();
						foreach (HttpPostedFile file in files) {
							string name = CheckName(Path.GetFileName(file.FileName ?? ""));
							string error = null;
							if (!FileNames.HasExtension(name, settings.AllowedFileExtensions))
								error = "The file type is not allowed: " + name;
							else if (File.Exists(Path.Combine(folder.FullName, name)) || Directory.Exists(Path.Combine(folder.FullName, name)))
								error = "An item named " + name + " already exists.";
							else {
								FileManagerFileUploadEventArgs e = new FileManagerFileUploadEventArgs(folder, name, file.InputStream);
								if (FileUploading != null)
									FileUploading(this, e);
								error = Canceled(e);
								if (error == null) {
									file.InputStream.Position = 0;
									file.SaveAs(Path.Combine(folder.FullName, name));
								}
							}
							if (error != null)
								errors.Add(error);
						}
						CurrentFolder = folder.RelativeName;
						return errors.Count > 0 ? string.Join(" ", errors) : null;
					}
				default:
					return "Unknown command: " + args[0];
			}
		}
		static void MoveItem(FileManagerItem item, string target) {
			if (item.IsFolder)
				Directory.Move(item.FullName, target);
			else
				File.Move(item.FullName, target);
		}
		static string ParentOf(string relativeName) {
			int slash = relativeName.LastIndexOf('/');
			return slash < 0 ? "" : relativeName.Substring(0, slash);
		}
		string CheckName(string name) {
			name = name.Trim();
			if (name.Length == 0 || name == "." || name == ".." || name.IndexOfAny(new[] { '/', '\\' }) >= 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || IsHidden(name))
				throw new ArgumentException("The name is not valid: " + name);
			return name;
		}

		string RootPath {
			get {
				string root = settings.RootFolder.Trim();
				string appPath = HostingEnvironment.IsHosted ? HttpRuntime.AppDomainAppPath : AppDomain.CurrentDomain.BaseDirectory;
				if (root.StartsWith("~"))
					root = root.TrimStart('~').TrimStart('/', '\\');
				root = Path.GetFullPath(Path.Combine(appPath, root.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar)));
				return root.Length > 1 ? root.TrimEnd(Path.DirectorySeparatorChar) : root;
			}
		}
		bool IsHidden(string name) {
			return settingsFolders.HideAspNetFolders && Array.Exists(aspNetFolders, f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
		}
		// The item the relative path names; refused when it leads outside the root or through a hidden folder.
		FileManagerItem Resolve(string relativeName) {
			string root = RootPath;
			string[] parts = (relativeName ?? "").Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
			string full = Path.GetFullPath(Path.Combine(root, string.Join(Path.DirectorySeparatorChar.ToString(), parts)));
			string rootPrefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
			if (full != root && !full.StartsWith(rootPrefix, StringComparison.Ordinal))
				throw new ArgumentException("The path leads outside the root folder: " + relativeName);
			string relative = full == root ? "" : full.Substring(rootPrefix.Length).Replace(Path.DirectorySeparatorChar, '/');
			if (relative.Length > 0 && Array.Exists(relative.Split('/'), IsHidden))
				throw new DirectoryNotFoundException("Not found: " + relativeName);
			return new FileManagerItem(relative, full, Directory.Exists(full));
		}
		FileManagerItem GetFolder(string relativeName) {
			FileManagerItem folder = Resolve(relativeName);
			if (!folder.IsFolder)
				throw new DirectoryNotFoundException("Folder not found: " + relativeName);
			return folder;
		}
		FileManagerItem GetItem(string relativeName) {
			FileManagerItem item = Resolve(relativeName);
			if (item.RelativeName.Length == 0)
				throw new ArgumentException("The root folder cannot be changed.");
			if (!item.IsFolder && !(File.Exists(item.FullName) && FileNames.HasExtension(item.Name, settings.AllowedFileExtensions)))
				throw new FileNotFoundException("Not found: " + relativeName);
			return item;
		}
		// Folders (less hidden ones) and then allowed files, each by name.
		List<FileManagerItem> GetItems(FileManagerItem folder) {
			List<FileManagerItem> items = new List<FileManagerItem>();
			string prefix = folder.RelativeName.Length > 0 ? folder.RelativeName + "/" : "";
			List<string> dirs = new List<string>(Directory.GetDirectories(folder.FullName));
			List<string> files = new List<string>(Directory.GetFiles(folder.FullName));
			dirs.Sort(StringComparer.OrdinalIgnoreCase);
			files.Sort(StringComparer.OrdinalIgnoreCase);
			foreach (string dir in dirs)
				if (!IsHidden(Path.GetFileName(dir)))
					items.Add(new FileManagerItem(prefix + Path.GetFileName(dir), dir, true));
			foreach (string file in files)
				if (FileNames.HasExtension(file, settings.AllowedFileExtensions))
					items.Add(new FileManagerItem(prefix + Path.GetFileName(file), file, false));
			return items;
		}

		protected override void RenderContents(HtmlTextWriter writer) {
			FileManagerItem folder = null;
			try {
				folder = GetFolder(CurrentFolder);
			} catch (IOException) {
			} catch (ArgumentException) {
			}
			RenderUtils.WriteElement(writer, HtmlTextWriterTag.Div, "dxfmPath", "/" + (folder != null ? folder.RelativeName : ""));
			List<FileManagerItem> items = folder != null ? GetItems(folder) : new List<FileManagerItem>();
			RenderUtils.AddClassAndStyle(writer, "dxfmFolders", Styles.FolderContainer);
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			if (folder != null && folder.RelativeName.Length > 0)
				RenderItem(writer, "dxfmFolder", ParentOf(folder.RelativeName), "..", null);
			foreach (FileManagerItem item in items)
				if (item.IsFolder)
					RenderItem(writer, "dxfmFolder", item.RelativeName, item.Name, null);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxfmFiles");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (FileManagerItem item in items)
				if (!item.IsFolder)
					RenderItem(writer, "dxfmFile", item.RelativeName, item.Name, Styles.File);
			writer.RenderEndTag();
		}
		static void RenderItem(HtmlTextWriter writer, string className, string path, string text, Style style) {
			writer.AddAttribute("data-path", path);
			RenderUtils.AddClassAndStyle(writer, className, style);
			RenderUtils.WriteElement(writer, HtmlTextWriterTag.Li, null, text);
		}
	}
}

namespace DevExpress.Web.Internal {
	internal static class FileNames {
		// The files of the request posted under the name (several inputs may share it).
		internal static List<HttpPostedFile> GetPostedFiles(HttpContext context, string name) {
			List<HttpPostedFile> files = new List<HttpPostedFile>();
			HttpFileCollection posted = context != null ? context.Request.Files : null;
			for (int i = 0; posted != null && i < posted.Count; i++)
				if (posted.AllKeys[i] == name)
					files.Add(posted[i]);
			return files;
		}
		internal static string NormalizeExtension(string extension) {
			extension = (extension ?? "").Trim();
			return extension.StartsWith(".") ? extension : "." + extension;
		}
		// True when no extensions are given or the name ends in one of them (any case).
		internal static bool HasExtension(string fileName, string[] extensions) {
			if (extensions == null || extensions.Length == 0)
				return true;
			string extension = Path.GetExtension(fileName ?? "");
			return Array.Exists(extensions, e => string.Equals(NormalizeExtension(e), extension, StringComparison.OrdinalIgnoreCase));
		}
	}
}
