/*
 * Converts the four cell margins to nested tables through WidthUnitExporter and back, writing into
 * the target's existing margin objects.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class CellMarginsExporter {
        public static Hashtable ToHashtable(CellMargins info) {
            // Key order is top, left, right, bottom, which is not clockwise. The reader uses the
            // same mapping, so both sides must change together.
            return new Hashtable {
                { "0", WidthUnitExporter.ToHashtable(info.Top) },
                { "1", WidthUnitExporter.ToHashtable(info.Left) },
                { "2", WidthUnitExporter.ToHashtable(info.Right) },
                { "3", WidthUnitExporter.ToHashtable(info.Bottom) }
            };
        }
        public static void FromHashtable(Hashtable source, CellMargins info) {
            // A missing key casts to null, and that null is passed on to WidthUnitExporter.
            WidthUnitExporter.FromHashtable((Hashtable)source["0"], info.Top);
            WidthUnitExporter.FromHashtable((Hashtable)source["1"], info.Left);
            WidthUnitExporter.FromHashtable((Hashtable)source["2"], info.Right);
            WidthUnitExporter.FromHashtable((Hashtable)source["3"], info.Bottom);
        }
    }
}
