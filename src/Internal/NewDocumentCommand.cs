/*
 * Two session-starting commands that differ only in what they pass to Manager.SwitchDocument. The
 * new-document command passes an empty path, and the open command passes a physical path resolved
 * from the "src" parameter under the work directory. Both report IsNewDocument.
 */
using System;
using System.Collections;
using System.IO;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class NewDocumentCommand : InitSessionCommand {
		public NewDocumentCommand(Hashtable parameters) : base(parameters) { }
		public override void SwitchSession() {
			Manager.SwitchDocument(string.Empty);
		}
		public override CommandType Type { get { return CommandType.NewDocument; } }
		public override bool IsNewDocument { get { return true; } }
	}
	public class OpenDocumentCommand : InitSessionCommand {
		public OpenDocumentCommand(Hashtable parameters) : base(parameters) { }
		public override void SwitchSession() {
			string workDirectory = GetWorkDirectory();
			// A missing "src" entry yields null here and throws on ToString.
			string file = Parameters["src"].ToString();
			string filePath = UrlUtils.ResolvePhysicalPath(workDirectory + "\\" + file);
			if (!IsInsideDirectory(filePath, UrlUtils.ResolvePhysicalPath(workDirectory)))
				throw new ArgumentException("The specified file is outside the work directory.");
			Manager.SwitchDocument(filePath);
		}
		internal static bool IsInsideDirectory(string path, string directory) {
			// Trailing separators are trimmed and exactly one is appended, so a sibling such as
			// "C:\Docs2" does not count as inside "C:\Docs"; the prefix test ignores case.
			string fullDirectory = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(fullDirectory, StringComparison.OrdinalIgnoreCase);
		}
		protected override bool AllowedExecute { get { return !String.IsNullOrEmpty(GetWorkDirectory()); } }
		public override CommandType Type { get { return CommandType.OpenDocument; } }
		public override bool IsNewDocument { get { return true; } }
	}
}
