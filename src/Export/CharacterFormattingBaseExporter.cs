/*
 * Converts a CharacterFormattingBase to and from a Hashtable whose keys are numeric strings, and
 * FillHashtable and RestoreInfo use the same key for each property. The font name goes through the
 * shared WebFontInfoCache: FillHashtable stores the value that AddItem returns, and RestoreInfo
 * passes that value back to GetItem. Both directions must therefore use the same cache instance.
 * Colors are stored as ARGB ints, and the enums and the UseValue mask are stored as their int
 * values.
 */
using System;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export
{
    using DevExpress.XtraRichEdit.Model;
    using DevExpress.Office;
    using System.Drawing;

    public class CharacterFormattingBaseExporter : FormattingExporterBase<CharacterFormattingBase>
    {
        /// <summary>
        /// Entry "0" can only be resolved against this same cache instance, so the exporter keeps
        /// the one it was given.
        /// </summary>
        WebFontInfoCache fontInfoCache;
        public CharacterFormattingBaseExporter(WebFontInfoCache fontInfoCache) {
            this.fontInfoCache = fontInfoCache;
        }
        /// <summary>
        /// Adds 17 entries, and key "15" is not written. Hashtable.Add throws ArgumentException if
        /// result already holds any of these keys. The font size is halved, so a DoubleFontSize of
        /// 23 is stored as 11.5f.
        /// </summary>
        public override void FillHashtable(Hashtable result, CharacterFormattingBase info)
        {
            result.Add("6", info.AllCaps);
            result.Add("10", info.BackColor.ToArgb());
            result.Add("2", info.FontBold);
            result.Add("3", info.FontItalic);
            result.Add("0", fontInfoCache.AddItem(info.FontName));
            result.Add("1", info.DoubleFontSize / 2.0f);
            result.Add("4", (int)info.FontStrikeoutType);
            result.Add("5", (int)info.FontUnderlineType);
            result.Add("9", info.ForeColor.ToArgb());
            result.Add("13", (int)info.Script);
            result.Add("12", info.StrikeoutColor.ToArgb());
            result.Add("7", info.StrikeoutWordsOnly);
            result.Add("11", info.UnderlineColor.ToArgb());
            result.Add("8", info.UnderlineWordsOnly);
            result.Add("14", info.Hidden);
            result.Add("16", info.NoProof);
            result.Add("17", (int)info.UseValue);
        }

        /// <summary>
        /// Every entry must be present, because a missing key returns null and the direct casts
        /// then throw. The bool and int casts unbox, so each entry must still hold exactly the type
        /// that FillHashtable boxed.
        /// </summary>
        public override void RestoreInfo(Hashtable source, CharacterFormattingBase info)
        {
            info.AllCaps = (bool)source["6"];
            info.BackColor = Color.FromArgb((int)source["10"]);
            info.FontBold = (bool)source["2"];
            info.FontItalic = (bool)source["3"];
            info.FontName = fontInfoCache.GetItem((int)source["0"]).Name;
            info.DoubleFontSize = (int)(Convert.ToDouble(source["1"]) * 2.0f);
            info.FontStrikeoutType = (StrikeoutType)source["4"];
            info.FontUnderlineType = (UnderlineType)source["5"];
            info.ForeColor = Color.FromArgb((int)source["9"]);
            info.Script = (CharacterFormattingScript)source["13"];
            info.StrikeoutColor = Color.FromArgb((int)source["12"]);
            info.StrikeoutWordsOnly = (bool)source["7"];
            info.UnderlineColor = Color.FromArgb((int)source["11"]);
            info.UnderlineWordsOnly = (bool)source["8"];
            info.Hidden = (bool)source["14"];
            info.NoProof = (bool)source["16"];
            info.UseValue = (CharacterFormattingOptions.Mask)source["17"];
        }
    } 
}
