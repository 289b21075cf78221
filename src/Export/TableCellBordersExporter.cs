/*
 * Serializes the eight borders of a TableCellBorders as nested tables built by BorderBaseExporter,
 * and restores them into the border objects the target already holds. Keys "0" to "5" follow the
 * same layout as the table borders exporter. The two diagonal borders are added under "6" and "7".
 */
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export
{
    using DevExpress.XtraRichEdit.Model;

    public static class TableCellBordersExporter
    {
        /// <summary>
        /// The diagonals come first in the initializer but are keyed "6" and "7". Hashtable lookup
        /// does not depend on insertion order, so a reader only needs the keys.
        /// </summary>
        public static Hashtable ToHashtable(TableCellBorders info)
        {
            return new Hashtable { 
                { "6", BorderBaseExporter.ToHashtable(info.TopLeftDiagonalBorder) }, 
                { "7", BorderBaseExporter.ToHashtable(info.TopRightDiagonalBorder) }, 
                { "0", BorderBaseExporter.ToHashtable(info.TopBorder) }, 
                { "1", BorderBaseExporter.ToHashtable(info.LeftBorder) }, 
                { "2", BorderBaseExporter.ToHashtable(info.RightBorder) }, 
                { "3", BorderBaseExporter.ToHashtable(info.BottomBorder) }, 
                { "4", BorderBaseExporter.ToHashtable(info.InsideHorizontalBorder) }, 
                { "5", BorderBaseExporter.ToHashtable(info.InsideVerticalBorder) }
            };
        }

        /// <summary>
        /// Restores all eight borders in key order. A key missing from source yields null, which
        /// the cast to Hashtable lets through unchanged to BorderBaseExporter.
        /// </summary>
        public static void FromHashtable(Hashtable source,TableCellBorders info)
        {
            BorderBaseExporter.FromHashtable((Hashtable)source["0"], info.TopBorder);
            BorderBaseExporter.FromHashtable((Hashtable)source["1"], info.LeftBorder);
            BorderBaseExporter.FromHashtable((Hashtable)source["2"], info.RightBorder);
            BorderBaseExporter.FromHashtable((Hashtable)source["3"], info.BottomBorder);
            BorderBaseExporter.FromHashtable((Hashtable)source["4"], info.InsideHorizontalBorder);
            BorderBaseExporter.FromHashtable((Hashtable)source["5"], info.InsideVerticalBorder);
            BorderBaseExporter.FromHashtable((Hashtable)source["6"], info.TopLeftDiagonalBorder);
            BorderBaseExporter.FromHashtable((Hashtable)source["7"], info.TopRightDiagonalBorder);
        }
    }
}
