/*
 * Runs a commands callback for one editor. The callback's JSON names a work session and lists
 * commands; an unknown or missing session id starts a new empty document session. The commands
 * run in incId order against that session and their results come back, with the session id that
 * holds after them, as JSON. JSON objects are read as Hashtable, arrays as ArrayList, whole
 * numbers as int and other numbers as double.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Web.Internal;
using System.Web.Script.Serialization;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public enum CommandType {
		NewDocument = 1,
		OpenDocument = 2,
		SaveDocument = 3,
		DelayedPrint = 4,
		Sections = 5,
		Styles = 6,
		ChangeCharacterProperties = 7,
		ChangeParagraphProperties = 8,
		ChangeSectionProperties = 9,
		ApplyCharacterStyle = 10,
		ApplyParagraphStyle = 11,
		SaveAsDocument = 12
	}
	public class CommandManager {
		public CommandManager(string workDirectory) {
			WorkDirectory = workDirectory;
		}
		public string WorkDirectory { get; private set; }
		public RichEditWorkSession WorkSession { get; set; }
		/// Starts a new work session on the file at the path, or on a new document for an empty path.
		public void SwitchDocument(string path) {
			RichEditWorkSession session = new RichEditWorkSession();
			if (!string.IsNullOrEmpty(path))
				session.RichEdit.LoadDocument(path);
			if (WorkSession != null)
				RichEditWorkSession.Remove(WorkSession);
			RichEditWorkSession.Add(session);
			WorkSession = session;
		}
		public string ProcessCallback(string json) {
			Hashtable request = (Hashtable)FromJSON(json);
			WorkSession = RichEditWorkSession.Find(request["sid"] as string);
			if (WorkSession == null)
				SwitchDocument(string.Empty);
			ArrayList requests = (ArrayList)request["commands"] ?? new ArrayList();
			requests.Sort(new RequestSortingComparer());
			ArrayList results = new ArrayList();
			foreach (Hashtable parameters in requests)
				results.Add(CreateCommand(parameters).Execute(this));
			return ToJSON(new Hashtable { { "sid", WorkSession.ID }, { "results", results } });
		}
		static WebRichEditCommandBase CreateCommand(Hashtable parameters) {
			CommandType type = (CommandType)Convert.ToInt32(parameters["type"]);
			switch (type) {
				case CommandType.NewDocument: return new NewDocumentCommand(parameters);
				case CommandType.OpenDocument: return new OpenDocumentCommand(parameters);
				case CommandType.SaveDocument: return new SaveDocumentCommand(parameters);
				case CommandType.DelayedPrint: return new DelayedPrintCommand(parameters);
				case CommandType.Sections: return new SectionsCommand(parameters);
				case CommandType.Styles: return new StylesCommand(parameters);
				case CommandType.ChangeCharacterProperties: return new ChangeCharacterFormattingCommand(parameters);
				case CommandType.ChangeParagraphProperties: return new ChangeParagraphFormattingCommand(parameters);
				case CommandType.ChangeSectionProperties: return new ChangeSectionFormattingCommand(parameters);
				case CommandType.ApplyCharacterStyle: return new ApplyCharacterStyleCommand(parameters);
				case CommandType.ApplyParagraphStyle: return new ApplyParagraphStyleCommand(parameters);
				case CommandType.SaveAsDocument: return new SaveAsDocumentCommand(parameters);
			}
			throw new ArgumentException("Unknown command type: " + type);
		}
		public static object FromJSON(string json) {
			return ToHashtables(new JavaScriptSerializer().DeserializeObject(json));
		}
		static object ToHashtables(object value) {
			IDictionary<string, object> dictionary = value as IDictionary<string, object>;
			if (dictionary != null) {
				Hashtable result = new Hashtable();
				foreach (KeyValuePair<string, object> entry in dictionary)
					result.Add(entry.Key, ToHashtables(entry.Value));
				return result;
			}
			if (value is IList) {
				ArrayList result = new ArrayList();
				foreach (object item in (IList)value)
					result.Add(ToHashtables(item));
				return result;
			}
			if (value is decimal)
				return Convert.ToDouble(value);
			return value;
		}
		public static string ToJSON(object value) {
			return JsonText.Write(value);
		}
	}
}
