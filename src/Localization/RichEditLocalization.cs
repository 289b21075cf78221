/*
 * Looks up a display name for a System.Drawing.Printing.PaperKind value in resources. The
 * one-argument overload creates a new ResourceManager on each call, over the PropertyNamesRes
 * resources in ResFinder's namespace and assembly, and passes it to the overload that takes a
 * manager.
 */
using System.Text;
using System.Resources;
using System.Drawing.Printing;

namespace DevExpress.Web.ASPxRichEdit.Localization {
	public static class RichEditLocalization {
		public static string GetPaperKindDisplayName(PaperKind paperKind) {
			ResourceManager resourceManager = new ResourceManager(typeof(DevExpress.Data.ResFinder).Namespace + "." + "PropertyNamesRes", typeof(DevExpress.Data.ResFinder).Assembly);
			return GetPaperKindDisplayName(resourceManager, paperKind);
		}
		public static string GetPaperKindDisplayName(ResourceManager resourceManager, PaperKind paperKind) {
			return resourceManager.GetString(GetResourceName(paperKind));
		}
		static string GetResourceName(object enumValue) {
			// The key is the enum's full type name, a dot and the value's name. For example,
			// PaperKind.A4 gives "System.Drawing.Printing.PaperKind.A4".
			return enumValue.GetType().FullName + "." + enumValue;
		}
	}
}
