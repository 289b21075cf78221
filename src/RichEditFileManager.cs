/*
 * Extends the file manager for the editor, adding its own client script and client class, keeping
 * the current folder rather than resetting to the initial one.
 */
using System.Web.UI;
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit {
	[ToolboxItem(false)]
	public class RichEditFileManager : ASPxFileManager {
		protected internal bool IsRichEditCallback { get; set; }
		protected internal const string ScriptName = "DevExpress.Web.ASPxRichEdit.Scripts.UI.FileManager.js";
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			this.RegisterIncludeScript(typeof(RichEditFileManager), ScriptName);
		}
		protected override string GetClientObjectClassName() {
			return "ASPxClientRichEditFileManager";
		}
		/// <summary>
		/// Runs the command in the argument string as a postback, then returns the callback result;
		/// setting IsRichEditCallback first makes IsNeedToAddCallbackCommandResult true whatever
		/// the base check says.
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
