/*
 * Stand-in for an outside library's URL helpers: maps an application-relative path ("~/..." or
 * "~\...") to a physical path under the application's root, and turns every backslash into the
 * platform's directory separator. It does not check that the path exists.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace DevExpress.Web.Internal {
	public static class UrlUtils {
		public static string ResolvePhysicalPath(string url) {
			if (url == null)
				return null;
			string path = url.Replace('\\', Path.DirectorySeparatorChar);
			if (path == "~" || path.StartsWith("~" + Path.DirectorySeparatorChar) || path.StartsWith("~/"))
				path = Path.Combine(GetApplicationRoot(), path.Substring(1).TrimStart(Path.DirectorySeparatorChar, '/'));
			return path;
		}
		static string GetApplicationRoot() {
			string root = HostingEnvironment.IsHosted ? HostingEnvironment.ApplicationPhysicalPath : null;
			if (string.IsNullOrEmpty(root))
				root = HttpRuntime.AppDomainAppPath;
			return string.IsNullOrEmpty(root) ? Directory.GetCurrentDirectory() : root;
		}
	}
}
