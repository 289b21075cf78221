/*
 * Uses the same six-key layout as BorderBaseExporter, but reading builds a new BorderInfo instead
 * of filling an existing one.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class BorderInfoExporter {
        public static Hashtable ToHashtable(BorderInfo info) {
            return new Hashtable {
                { "0", (int)info.Style },
                { "1", info.Color.ToArgb() },
                { "2", info.Width },
                { "3", info.Offset },
                { "4", info.Frame },
                { "5", info.Shadow }
            };
        }
        public static BorderInfo FromHashtable(Hashtable source) {
            return new BorderInfo {
                Style = (BorderLineStyle)source["0"],
                Color = System.Drawing.Color.FromArgb((int)source["1"]),
                Width = (int)source["2"],
                Offset = (int)source["3"],
                Frame = (bool)source["4"],
                Shadow = (bool)source["5"]
            };
        }
    }
}
