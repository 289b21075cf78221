/*
 * One editing session: its id, the document server holding its document and the font names its
 * client has been sent. Sessions live in an application-wide registry, found again by id.
 */
using System;
using System.Collections.Generic;
using DevExpress.Web.ASPxRichEdit.Export;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class RichEditWorkSession {
		static readonly Dictionary<string, RichEditWorkSession> sessions = new Dictionary<string, RichEditWorkSession>();
		public static RichEditWorkSession Find(string id) {
			lock (sessions) {
				RichEditWorkSession session;
				return id != null && sessions.TryGetValue(id, out session) ? session : null;
			}
		}
		public static void Add(RichEditWorkSession session) {
			lock (sessions)
				sessions[session.ID] = session;
		}
		public static void Remove(RichEditWorkSession session) {
			lock (sessions)
				sessions.Remove(session.ID);
		}
		public RichEditWorkSession() {
			ID = Guid.NewGuid().ToString("N");
			RichEdit = new ASPxInternalRichEditDocumentServer();
			FontInfoCache = new WebFontInfoCache();
		}
		public string ID { get; private set; }
		public ASPxInternalRichEditDocumentServer RichEdit { get; private set; }
		public WebFontInfoCache FontInfoCache { get; private set; }
	}
}
