/*
 * Renders an iframe that always has a root tag; its default style class is appended each time the
 * hierarchy is prepared.
 */
using System.Web.UI;
using DevExpress.Web.Internal;
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditInputTarget : ASPxWebControlBase {
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, "dxre-inputTarget");
		}
		protected override HtmlTextWriterTag TagKey {
			get {
				return HtmlTextWriterTag.Iframe;
			}
		}
		protected override bool HasRootTag() { return true; }
	}
}
