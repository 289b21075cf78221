/*
 * Converts cell spacing to a two-key table, with the unit type as an int under "0" and the value
 * under "1", and writes such a table back into an existing CellSpacing.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class CellSpacingExporter {
        public static Hashtable ToHashtable(CellSpacing info) {
            return new Hashtable {
                { "0", (int)info.Type },
                { "1", info.Value }
            };
        }
        public static void FromHashtable(Hashtable source, CellSpacing info) {
            info.Type = (WidthUnitType)source["0"];
            info.Value = (int)source["1"];
        }
    }
}
