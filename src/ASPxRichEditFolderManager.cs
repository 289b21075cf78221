/*
 * Same adaptation as the file manager but for folders, with its own script and client class name;
 * the current folder is kept between requests rather than reset.
 */
using System.Web.UI;
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit {
	[ToolboxItem(false)]
	public class RichEditFolderManager : ASPxFileManager {
		protected internal bool IsRichEditCallback { get; set; }
		protected internal const string ScriptName = "DevExpress.Web.ASPxRichEdit.Scripts.UI.FolderManager.js";
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			this.RegisterIncludeScript(typeof(RichEditFolderManager), ScriptName);
		}
		protected override string GetClientObjectClassName() {
			return "ASPxClientRichEditFolderManager";
		}
		/// <summary>
		/// The postback command is run before the result is built; with IsRichEditCallback set,
		/// IsNeedToAddCallbackCommandResult returns true even when the base check returns false.
		/// </summary>
		protected internal object GetCallbackResult(string callbackArgs) {
			RaisePostBackEventCore(callbackArgs);
			return GetCallbackResult();
		}
		protected override bool IsNeedResetToInitalFolder() {
			return false;
		}
		protected override bool IsNeedToAddCallbackCommandResult() {
			return base.IsNeedToAddCallbackCommandResult() || IsRichEditCallback;
		}
	}
}
