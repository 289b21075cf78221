/*
 * Converts a LangInfo's Latin, bidi and East Asian cultures to and from a hashtable keyed "0", "1"
 * and "2", each value being the culture's string form or null.
 */
using System.Collections;
using System.Globalization;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public class LangInfoExporter {
		public static Hashtable ToHashtable(LangInfo info) {
			return new Hashtable() {
				{ "0", info.Latin != null ? info.Latin.ToString() : null },
				{ "1", info.Bidi != null ? info.Bidi.ToString() : null },
				{ "2", info.EastAsia != null ? info.EastAsia.ToString() : null }
			};
		}
		public static LangInfo FromHashtable(Hashtable source) {
			string latinLangInfo = (string)source["0"];
			string bidiLangInfo = (string)source["1"];
			string eastAsiaLangInfo = (string)source["2"];
			// Null or empty strings become null cultures, so a missing culture survives a round
			// trip; a name CultureInfo does not recognise makes its constructor throw, and a
			// non-string value makes the cast throw.
			CultureInfo latin = !string.IsNullOrEmpty(latinLangInfo) ? new CultureInfo(latinLangInfo) : null;
			CultureInfo bidi = !string.IsNullOrEmpty(bidiLangInfo) ? new CultureInfo(bidiLangInfo) : null;
			CultureInfo eastAsia = !string.IsNullOrEmpty(eastAsiaLangInfo) ? new CultureInfo(eastAsiaLangInfo) : null;
			return new LangInfo(latin, bidi, eastAsia);
		}
	}
}
