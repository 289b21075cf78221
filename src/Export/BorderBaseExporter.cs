/*
 * Converts a BorderBase to a table keyed "0" to "5" (style, ARGB colour, width, offset, frame,
 * shadow) and writes such a table back into an existing BorderBase.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class BorderBaseExporter {
        public static Hashtable ToHashtable(BorderBase info) {
            return new Hashtable {
                { "0", (int)info.Style },
                { "1", info.Color.ToArgb() },
                { "2", info.Width },
                { "3", info.Offset },
                { "4", info.Frame },
                { "5", info.Shadow }
            };
        }
        public static void FromHashtable(Hashtable source, BorderBase info) {
            // Each cast unboxes, so values must arrive boxed as exactly int or bool. A missing key
            // yields null, and the cast then throws.
            info.Style = (BorderLineStyle)source["0"];
            info.Color = System.Drawing.Color.FromArgb((int)source["1"]);
            info.Width = (int)source["2"];
            info.Offset = (int)source["3"];
            info.Frame = (bool)source["4"];
            info.Shadow = (bool)source["5"];
        }
    }
}
