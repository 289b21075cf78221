/*
 * Converts a TableIndent to a two-entry Hashtable, with "0" holding its WidthUnitType as an int
 * and "1" its value. It also writes such a table back onto an existing TableIndent by direct
 * unboxing casts.
 */
using System;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export
{
    using DevExpress.XtraRichEdit.Model;

    public static class TableIndentExporter
    {
        public static Hashtable ToHashtable(TableIndent info)
        {
            return new Hashtable { 
                { "0", (int)info.Type }, 
                { "1", info.Value }
            };
        }

        public static void FromHashtable(Hashtable source, TableIndent info)
        {
            info.Type = (WidthUnitType)source["0"];
            info.Value = (int)source["1"];
        }
    }
}
