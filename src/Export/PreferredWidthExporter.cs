/*
 * Converts a PreferredWidth to a two-entry Hashtable, with "0" holding its WidthUnitType as an int
 * and "1" its value. Restoring onto an existing PreferredWidth needs both entries as boxed ints.
 */
using System;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export
{
    using DevExpress.XtraRichEdit.Model;

    public static class PreferredWidthExporter
    {
        public static Hashtable ToHashtable(PreferredWidth info)
        {
            return new Hashtable { 
                { "0", (int)info.Type }, 
                { "1", info.Value }
            };
        }

        public static void FromHashtable(Hashtable source, PreferredWidth info)
        {
            info.Type = (WidthUnitType)source["0"];
            info.Value = (int)source["1"];
        }
    }
}
