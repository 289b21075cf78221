using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Hosting;

namespace RichEdit.Tests {
	/// Runs requests inside the ASP.NET application of a site folder.
	public class Host : MarshalByRefObject {
		public string Get(string page, string query) {
			using (StringWriter writer = new StringWriter()) {
				HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, writer));
				return writer.ToString();
			}
		}
		public override object InitializeLifetimeService() { return null; }
	}
	/// A copy of the example site, hosted in-process, with the editor's UniqueID on its page.
	public class Site : IDisposable {
		public const string EditorId = "RichEdit";
		public Site() {
			string testAssembly = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
			string root = Path.GetDirectoryName(testAssembly);
			while (!File.Exists(Path.Combine(root, "example", "Default.aspx")))
				root = Path.GetDirectoryName(root);
			Folder = Path.Combine(Path.GetTempPath(), "re-site-" + Guid.NewGuid().ToString("N"));
			CopyFolder(Path.Combine(root, "example"), Folder);
			File.Copy(testAssembly, Path.Combine(Folder, "bin", Path.GetFileName(testAssembly)), true);
			Host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Folder);
		}
		public string Folder { get; private set; }
		public Host Host { get; private set; }
		public string Callback(string page, string argument) {
			return Host.Get(page, "__CALLBACKID=" + EditorId + "&__CALLBACKPARAM=" + HttpUtility.UrlEncode(argument) + "&__VIEWSTATE=");
		}
		/// Writes a page of the given editor markup beside Default.aspx.
		public string AddPage(string name, string editorMarkup) {
			string page = File.ReadAllText(Path.Combine(Folder, "Default.aspx"));
			int start = page.IndexOf("<dxre:ASPxRichEdit");
			int end = page.IndexOf("/>", start) + 2;
			string register = "<%@ Register Assembly=\"DevExpress.Web.v14.2\" Namespace=\"DevExpress.Web\" TagPrefix=\"dx\" %>\n";
			File.WriteAllText(Path.Combine(Folder, name), register + page.Substring(0, start) + editorMarkup + page.Substring(end));
			return name;
		}
		static void CopyFolder(string source, string target) {
			Directory.CreateDirectory(target);
			foreach (string file in Directory.GetFiles(source))
				File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
			foreach (string folder in Directory.GetDirectories(source))
				CopyFolder(folder, Path.Combine(target, Path.GetFileName(folder)));
		}
		public void Dispose() {
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}
	}
}
