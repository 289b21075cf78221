/*
 * Converts a ParagraphFormattingBase to and from a Hashtable keyed "0" to "24". It uses the same
 * keys as the paragraph info exporter, plus "24" for the UseValue mask. The four borders are
 * stored as nested tables written and read by BorderInfoExporter, and on restore each border
 * property is assigned the object that FromHashtable returns. Most scalar entries are read through
 * Convert, so a missing key becomes 0 or false instead of throwing. The enum, color and mask
 * entries use direct unboxing casts and throw when they are missing.
 */
using System;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export
{
    using DevExpress.XtraRichEdit.Model;
    using System.Drawing;

    public class ParagraphFormattingBaseExporter : FormattingExporterBase<ParagraphFormattingBase>
    {
        /// <summary>
        /// Adds 25 entries, and Add throws ArgumentException if result already has one of the keys.
        /// SpacingAfter goes under "8" and SpacingBefore under "7", the reverse of the call order.
        /// </summary>
        public override void FillHashtable(Hashtable result, ParagraphFormattingBase info)
        {
            result.Add("0", (int)info.Alignment);
            result.Add("1", info.FirstLineIndent);
            result.Add("2", (int)info.FirstLineIndentType);
            result.Add("3", info.LeftIndent);
            result.Add("4", info.LineSpacing);
            result.Add("5", (int)info.LineSpacingType);
            result.Add("6", info.RightIndent);
            result.Add("8", info.SpacingAfter);
            result.Add("7", info.SpacingBefore);
            result.Add("9", info.SuppressHyphenation);
            result.Add("10", info.SuppressLineNumbers);
            result.Add("11", info.ContextualSpacing);
            result.Add("12", info.PageBreakBefore);
            result.Add("13", info.BeforeAutoSpacing);
            result.Add("14", info.AfterAutoSpacing);
            result.Add("15", info.KeepWithNext);
            result.Add("16", info.KeepLinesTogether);
            result.Add("17", info.WidowOrphanControl);
            result.Add("18", info.OutlineLevel);
            // Stored as a 32-bit ARGB int. The restored Color has the same ARGB value but not a
            // known-color name.
            result.Add("19", info.BackColor.ToArgb());
            result.Add("20", BorderInfoExporter.ToHashtable(info.LeftBorder));
            result.Add("21", BorderInfoExporter.ToHashtable(info.RightBorder));
            result.Add("22", BorderInfoExporter.ToHashtable(info.TopBorder));
            result.Add("23", BorderInfoExporter.ToHashtable(info.BottomBorder));
            result.Add("24", (int)info.UseValue);
        }

        /// <summary>
        /// Reads every key that FillHashtable writes, so a table from FillHashtable round-trips.
        /// Convert.ToInt32 also accepts longs or doubles and uses banker's rounding, so 2.5 becomes
        /// 2 and 3.5 becomes 4.
        /// </summary>
        public override void RestoreInfo(Hashtable source, ParagraphFormattingBase info)
        {
            info.Alignment = (ParagraphAlignment)source["0"];
            info.FirstLineIndent = Convert.ToInt32(source["1"]);
            info.FirstLineIndentType = (ParagraphFirstLineIndent)source["2"];
            info.LeftIndent = Convert.ToInt32(source["3"]);
            // Convert.ToSingle takes any numeric box for the spacing value, and a missing entry
            // becomes 0.
            info.LineSpacing = Convert.ToSingle(source["4"]);
            info.LineSpacingType = (ParagraphLineSpacing)source["5"];
            info.RightIndent = Convert.ToInt32(source["6"]);
            info.SpacingAfter = Convert.ToInt32(source["8"]);
            info.SpacingBefore = Convert.ToInt32(source["7"]);
            info.SuppressHyphenation = Convert.ToBoolean(source["9"]);
            info.SuppressLineNumbers = Convert.ToBoolean(source["10"]);
            info.ContextualSpacing = Convert.ToBoolean(source["11"]);
            info.PageBreakBefore = Convert.ToBoolean(source["12"]);
            info.BeforeAutoSpacing = Convert.ToBoolean(source["13"]);
            info.AfterAutoSpacing = Convert.ToBoolean(source["14"]);
            info.KeepWithNext = Convert.ToBoolean(source["15"]);
            info.KeepLinesTogether = Convert.ToBoolean(source["16"]);
            info.WidowOrphanControl = Convert.ToBoolean(source["17"]);
            info.OutlineLevel = Convert.ToInt32(source["18"]);
            info.BackColor = Color.FromArgb((int)source["19"]);
            // Each nested entry is cast to Hashtable before BorderInfoExporter reads it, and an
            // entry of another type throws InvalidCastException.
            info.LeftBorder = BorderInfoExporter.FromHashtable((Hashtable)source["20"]);
            info.RightBorder = BorderInfoExporter.FromHashtable((Hashtable)source["21"]);
            info.TopBorder = BorderInfoExporter.FromHashtable((Hashtable)source["22"]);
            info.BottomBorder = BorderInfoExporter.FromHashtable((Hashtable)source["23"]);
            // Unboxes the int written under "24" back into the mask. A missing entry throws here,
            // after all the earlier properties have already been set.
            info.UseValue = (ParagraphFormattingOptions.Mask)source["24"];
        }
    } 
}
