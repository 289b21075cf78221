/*
 * Converts TableCellProperties to and from a Hashtable. The preferred width, cell margins and
 * borders are nested as tables from their own exporters, and colors and enums are stored as ints.
 * Borders use key "12" and the UseValue mask uses "13", while key "2" is not used. On restore, the
 * three nested parts are filled into the objects that info already holds, and the remaining
 * properties are assigned directly.
 */
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export
{
    using DevExpress.XtraRichEdit.Model;
    using System.Drawing;
    using DevExpress.Office;

    public class TableCellPropertiesExporter : FormattingExporterBase<TableCellProperties>
    {
        /// <summary>
        /// Writes 13 entries through Add, which throws ArgumentException if a key is already
        /// present in result.
        /// </summary>
        public override void FillHashtable(Hashtable result, TableCellProperties info)
        {
            result.Add("0", PreferredWidthExporter.ToHashtable(info.PreferredWidth));
            result.Add("1", CellMarginsExporter.ToHashtable(info.CellMargins));
            result.Add("12", TableCellBordersExporter.ToHashtable(info.Borders));
            result.Add("3", info.HideCellMark);
            result.Add("4", info.NoWrap);
            result.Add("5", info.FitText);
            result.Add("6", info.BackgroundColor.ToArgb());
            result.Add("7", (int)info.TextDirection);
            result.Add("8", (int)info.VerticalAlignment);
            result.Add("9", info.ColumnSpan);
            result.Add("10", (int)info.VerticalMerging);
            result.Add("11", (int)info.CellConditionalFormatting);
            result.Add("13", (int)info.UseValue);
        }

        /// <summary>
        /// The nested tables are applied first, so if a later direct cast fails, the width, margins
        /// and borders have already changed. The flag, ColumnSpan, color and enum entries are
        /// unboxed directly and must hold the bool or int types that FillHashtable wrote.
        /// </summary>
        public override void RestoreInfo(Hashtable source, TableCellProperties info)
        {
            PreferredWidthExporter.FromHashtable((Hashtable)source["0"], info.PreferredWidth);
            CellMarginsExporter.FromHashtable((Hashtable)source["1"], info.CellMargins);
            TableCellBordersExporter.FromHashtable((Hashtable)source["12"],info.Borders);
            info.HideCellMark = (bool)source["3"];
            info.NoWrap = (bool)source["4"];
            info.FitText = (bool)source["5"];
            // A stored -1, which is 0xFFFFFFFF, restores opaque white.
            info.BackgroundColor = Color.FromArgb((int)source["6"]);
            info.TextDirection = (TextDirection)source["7"];
            info.VerticalAlignment = (VerticalAlignment)source["8"];
            info.ColumnSpan = (int)source["9"];
            info.VerticalMerging = (MergingState)source["10"];
            info.CellConditionalFormatting = (ConditionalTableStyleFormattingTypes)source["11"];
            info.UseValue = (TableCellPropertiesOptions.Mask)source["13"];
        }
    }
}
