/*
 * Renders a div with a fixed ID and the measurer style class, both set when the hierarchy is
 * built, and always emits its root tag.
 */
using System.Web.UI;
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditMeasureContainer : ASPxWebControlBase {
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			this.ID = "Measure";
			this.CssClass = "dxre-measurer";
		}
		protected override HtmlTextWriterTag TagKey {
			get {
				return HtmlTextWriterTag.Div;
			}
		}
		protected override bool HasRootTag() { return true; }
	}
}
