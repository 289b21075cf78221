/*
 * Hosts a copy of the example web site in its own ASP.NET application domain so tests can drive
 * its pages in-process. Site finds the example folder by climbing up from the test assembly,
 * copies it to a fresh temp folder and puts the test assembly in its bin so the Host type loads
 * there. Host then runs requests through HttpRuntime and captures the output in a StringWriter.
 * HeaderRecordingRequest collects the response headers and PostRequest supplies a preloaded body.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using DevExpress.Office.Model;
using System.Web;
using System.Web.Hosting;

namespace RichEdit.Tests {
	/// Runs requests inside the ASP.NET application of a site folder.
	public class Host : MarshalByRefObject {
		/// <summary>
		/// Runs a GET for the page with the given query string and returns the response body as
		/// text.
		/// </summary>
		public string Get(string page, string query) {
			using (StringWriter writer = new StringWriter()) {
				HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, writer));
				return writer.ToString();
			}
		}
		/// The answer's headers, one "Name: value" a line, a blank line, then the body.
		public string GetWithHeaders(string page, string query) {
			using (StringWriter writer = new StringWriter()) {
				HeaderRecordingRequest request = new HeaderRecordingRequest(page, query, writer);
				HttpRuntime.ProcessRequest(request);
				// The headers are filled in while ProcessRequest runs, so they are complete only
				// here; each ends in "\n", so this extra "\n" makes the blank line.
				return request.Headers + "\n" + writer;
			}
		}
		/// Posts a multipart form of the fields and one file.
		public string Post(string page, string[] fields, string fileField, string fileName, byte[] file) {
			string boundary = "----boundary" + Guid.NewGuid().ToString("N");
			MemoryStream body = new MemoryStream();
			StringBuilder head = new StringBuilder();
			// The fields alternate name and value, so i steps by two: {"a","1"} gives one part
			// named a with value 1, and an odd-length array throws on fields[i + 1].
			for (int i = 0; i < fields.Length; i += 2)
				head.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fields[i] + "\"\r\n\r\n" + fields[i + 1] + "\r\n");
			head.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
			byte[] bytes = Encoding.UTF8.GetBytes(head.ToString());
			// The header text is encoded as UTF-8, but the file bytes are written raw, so binary
			// content is not changed.
			body.Write(bytes, 0, bytes.Length);
			body.Write(file, 0, file.Length);
			// The trailing "--" after the boundary marks the end of the multipart body.
			bytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
			body.Write(bytes, 0, bytes.Length);
			using (StringWriter writer = new StringWriter()) {
				HttpRuntime.ProcessRequest(new PostRequest(page, body.ToArray(), "multipart/form-data; boundary=" + boundary, writer));
				return writer.ToString();
			}
		}
		public byte[] GetCachedImage(int id) {
			return new PersistentImageCache(null).GetImage(id);
		}
		/// <summary>
		/// Returning null gives the cross-domain proxy an unlimited lease, so the Host stays
		/// reachable for the life of its domain.
		/// </summary>
		public override object InitializeLifetimeService() { return null; }
	}
	class HeaderRecordingRequest : SimpleWorkerRequest {
		public HeaderRecordingRequest(string page, string query, TextWriter output) : base(page, query, output) { }
		public StringBuilder Headers { get; } = new StringBuilder();
		/// <summary>
		/// Known headers arrive as an index, which is turned back into its name.
		/// </summary>
		public override void SendKnownResponseHeader(int index, string value) { Headers.Append(GetKnownResponseHeaderName(index) + ": " + value + "\n"); }
		public override void SendUnknownResponseHeader(string name, string value) { Headers.Append(name + ": " + value + "\n"); }
	}
	class PostRequest : SimpleWorkerRequest {
		readonly byte[] body;
		readonly string contentType;
		public PostRequest(string page, byte[] body, string contentType, TextWriter output) : base(page, "", output) {
			this.body = body;
			this.contentType = contentType;
		}
		public override string GetHttpVerbName() { return "POST"; }
		/// <summary>
		/// Only the content type and length come from the posted body; all other headers fall
		/// through to the base request.
		/// </summary>
		public override string GetKnownRequestHeader(int index) {
			if (index == HeaderContentType)
				return contentType;
			if (index == HeaderContentLength)
				return body.Length.ToString();
			return base.GetKnownRequestHeader(index);
		}
		public override byte[] GetPreloadedEntityBody() { return body; }
		/// <summary>
		/// Reporting the whole body as preloaded lets the runtime take it all from
		/// GetPreloadedEntityBody.
		/// </summary>
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }
	}
	/// A copy of the example site, hosted in-process, with the editor's UniqueID on its page.
	public class Site : IDisposable {
		public const string EditorId = "RichEdit";
		public Site() {
			string testAssembly = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
			string root = Path.GetDirectoryName(testAssembly);
			// If no parent up to the root holds example/Default.aspx, root becomes null and
			// Path.Combine throws.
			while (!File.Exists(Path.Combine(root, "example", "Default.aspx")))
				root = Path.GetDirectoryName(root);
			// A new GUID per Site keeps separate instances from sharing a folder.
			Folder = Path.Combine(Path.GetTempPath(), "re-site-" + Guid.NewGuid().ToString("N"));
			CopyFolder(Path.Combine(root, "example"), Folder);
			File.Copy(testAssembly, Path.Combine(Folder, "bin", Path.GetFileName(testAssembly)), true);
			// The returned Host lives in the new domain; calls on it cross domains.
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
			// Only the first ASPxRichEdit tag, through the next "/>", is replaced; with no such
			// tag, start is -1 and IndexOf throws.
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
			// Only IOException is swallowed, so a file still in use leaves the folder behind
			// instead of failing the test.
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}
	}
}
