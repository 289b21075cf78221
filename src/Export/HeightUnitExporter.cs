/*
 * Converts a HeightUnit to a two-entry Hashtable, with "0" holding its type as an int and "1" its
 * value. It also copies such a table back onto an existing HeightUnit by direct unboxing casts.
 */
using System;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export
{
    using DevExpress.XtraRichEdit.Model;

    public static class HeightUnitExporter
    {
        public static Hashtable ToHashtable(HeightUnit info)
        {
            return new Hashtable { 
                { "0", (int)info.Type }, 
                { "1", info.Value }
            };
        }

        public static void FromHashtable(Hashtable source, HeightUnit info)
        {
            info.Type = (HeightUnitType)source["0"];
            info.Value = (int)source["1"];
        }
    }
}
