/*
 * Stand-in for an outside library's localization base: a localizer keeps a table of texts keyed by
 * an enum id, filled once on first use, and answers the id's name for an id it has no text for. For
 * each id type one localizer is active; until one is set, the registered provider supplies it.
 */
using System.Collections.Generic;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.Utils.Localization {
	public abstract class XtraLocalizer<T> where T : struct {
		static XtraLocalizer<T> active;
		static ActiveLocalizerProvider<T> provider;
		readonly Dictionary<T, string> table = new Dictionary<T, string>();
		bool populated;

		public static XtraLocalizer<T> Active {
			get {
				XtraLocalizer<T> localizer = active;
				if (localizer != null)
					return localizer;
				ActiveLocalizerProvider<T> current = provider;
				return current != null ? current.GetActiveLocalizer() : null;
			}
			set { active = value; }
		}
		protected static void SetActiveLocalizerProvider(ActiveLocalizerProvider<T> provider) {
			XtraLocalizer<T>.provider = provider;
		}
		public abstract XtraLocalizer<T> CreateResXLocalizer();
		protected abstract void PopulateStringTable();
		protected void AddString(T id, string text) {
			table[id] = text;
		}
		public virtual string GetLocalizedString(T id) {
			lock (table) {
				if (!populated) {
					populated = true;
					PopulateStringTable();
				}
				string text;
				return table.TryGetValue(id, out text) ? text : id.ToString();
			}
		}
	}
}

namespace DevExpress.Utils.Localization.Internal {
	public abstract class ActiveLocalizerProvider<T> where T : struct {
		readonly object syncRoot = new object();
		XtraLocalizer<T> localizer;

		public XtraLocalizer<T> GetActiveLocalizer() {
			lock (syncRoot) {
				if (localizer == null)
					localizer = CreateActiveLocalizer();
				return localizer;
			}
		}
		public void SetActiveLocalizer(XtraLocalizer<T> localizer) {
			lock (syncRoot)
				this.localizer = localizer;
		}
		protected abstract XtraLocalizer<T> CreateActiveLocalizer();
	}
}
