/*
 * Packs a TableFloatingPosition into a new Hashtable with eleven entries and writes such a table
 * back onto an existing TableFloatingPosition. The four distances from text and the two table
 * positions are stored as they are, and the alignment, anchor and wrapping enums are stored as
 * ints.
 */
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export
{
    using DevExpress.XtraRichEdit.Model;

    public static class FloatingPositionExporter
    {
        /// <summary>
        /// Builds a fresh table on each call, so the caller can keep or change it without touching
        /// info.
        /// </summary>
        public static Hashtable ToHashtable(TableFloatingPosition info)
        {
            return new Hashtable { 
                { "0", info.BottomFromText }, 
                { "1", info.LeftFromText }, 
                { "2", info.TopFromText }, 
                { "3", info.RightFromText }, 
                { "4", info.TableHorizontalPosition }, 
                { "5", info.TableVerticalPosition }, 
                { "6", (int)info.HorizontalAlign }, 
                { "7", (int)info.VerticalAlign }, 
                { "8", (int)info.HorizontalAnchor }, 
                { "9", (int)info.VerticalAnchor }, 
                { "10", (int)info.TextWrapping }
            };
        }

        /// <summary>
        /// Sets all eleven properties of info in place. Every value is unboxed with a direct cast,
        /// so each key must be present and hold an int. A null entry throws NullReferenceException,
        /// and a boxed long or double throws InvalidCastException.
        /// </summary>
        public static void FromHashtable(Hashtable source,TableFloatingPosition info)
        {
            info.BottomFromText = (int)source["0"];
            info.LeftFromText = (int)source["1"];
            info.TopFromText = (int)source["2"];
            info.RightFromText = (int)source["3"];
            info.TableHorizontalPosition = (int)source["4"];
            info.TableVerticalPosition = (int)source["5"];
            info.HorizontalAlign = (HorizontalAlignMode)source["6"];
            info.VerticalAlign = (VerticalAlignMode)source["7"];
            info.HorizontalAnchor = (HorizontalAnchorTypes)source["8"];
            info.VerticalAnchor = (VerticalAnchorTypes)source["9"];
            info.TextWrapping = (TextWrapping)source["10"];
        }
    }
}
