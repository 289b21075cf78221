/*
 * Renders the editing view as a div that always has a root tag, with a fixed ID and its style
 * class added before rendering.
 */
using System.Web.UI;
using DevExpress.Web.Internal;
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditViewControl : ASPxWebControlBase {
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// The ID is set each time the hierarchy is built, so any ID given earlier is replaced.
			this.ID = "View";
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, "dxre-view");
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override bool HasRootTag() { return true; }
	}
}
