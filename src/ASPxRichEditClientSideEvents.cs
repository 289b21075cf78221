/*
 * Declares an empty internal class and a client-side events class whose AddEventNames override
 * only calls the base method, adding no event names of its own.
 */
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Web.UI;
namespace DevExpress.Web.ASPxRichEdit {
	internal class ToolboxBitmapAccess {
		public ToolboxBitmapAccess() { }
	}
	public class RichEditClientSideEvents : CallbackClientSideEventsBase {
		public RichEditClientSideEvents() { }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
		}
	}
}
