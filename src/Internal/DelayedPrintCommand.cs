/*
 * Declares the delayed-print command. Executing it adds nothing to the result, so only its
 * DelayedPrint type distinguishes it from other commands.
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class DelayedPrintCommand : WebRichEditCommandBase {
		public DelayedPrintCommand() { }
		public DelayedPrintCommand(Hashtable parameters) : base(parameters) { }
		protected override void ExecuteInternal(Hashtable result) { }
		public override CommandType Type { get { return CommandType.DelayedPrint; } }
	}
}
