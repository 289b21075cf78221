/*
 * The base of the formatting exporters: each writes one kind of formatting into a hashtable keyed
 * by short numbers and reads it back. RegisterItem builds a property cache for the client: the
 * formatting written once under the cache index the caller gives.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// Implemented by wrappers that write themselves into a table the caller supplies, so they can
	/// be nested inside a larger JSON result.
	/// </summary>
	public interface IHashtableProvider {
		void FillHashtable(Hashtable result);
	}
	public interface IConvertToHashtableCollection {
		IEnumerable<Hashtable> ToHashtableCollection();
	}
	/// <summary>
	/// Each exporter's keys are the strings "0", "1" and so on. RestoreInfo must read each key as
	/// the same kind of value that FillHashtable wrote under it.
	/// </summary>
	public abstract class FormattingExporterBase<T> {
		readonly Hashtable cache = new Hashtable();
		public Hashtable Cache { get { return cache; } }
		public abstract void FillHashtable(Hashtable result, T info);
		public abstract void RestoreInfo(Hashtable source, T info);
		/// <summary>
		/// The first registration of an index wins. A later call with the same index is ignored
		/// even if its info differs, so registering index 3 twice leaves one entry, built from the
		/// first info.
		/// </summary>
		public void RegisterItem(int index, T info) {
			if (cache.ContainsKey(index))
				return;
			Hashtable item = new Hashtable();
			FillHashtable(item, info);
			cache.Add(index, item);
		}
	}
	public static class WidthUnitExporter {
		/// <summary>
		/// Key "0" holds the width type as an int and key "1" holds the value.
		/// </summary>
		public static Hashtable ToHashtable(WidthUnit info) {
			return new Hashtable {
				{ "0", (int)info.Type },
				{ "1", info.Value }
			};
		}
		public static void FromHashtable(Hashtable source, WidthUnit info) {
			// These are unboxing casts, so the values must arrive boxed as the exact types
			// expected.
			info.Type = (WidthUnitType)source["0"];
			info.Value = (int)source["1"];
		}
	}
	public class TablePropertiesExporter : FormattingExporterBase<TableProperties> {
		/// <summary>
		/// Nested parts are written as tables produced by their own exporters. The background
		/// colour is written as an ARGB int, and the alignment and the UseValue mask are written as
		/// ints.
		/// </summary>
		public override void FillHashtable(Hashtable result, TableProperties info) {
			result.Add("0", PreferredWidthExporter.ToHashtable(info.PreferredWidth));
			result.Add("1", CellMarginsExporter.ToHashtable(info.CellMargins));
			result.Add("2", TableBordersExporter.ToHashtable(info.Borders));
			result.Add("3", CellSpacingExporter.ToHashtable(info.CellSpacing));
			result.Add("4", TableIndentExporter.ToHashtable(info.TableIndent));
			result.Add("5", FloatingPositionExporter.ToHashtable(info.FloatingPosition));
			result.Add("6", info.BackgroundColor.ToArgb());
			result.Add("7", (int)info.TableAlignment);
			result.Add("8", (int)info.UseValue);
		}
		/// <summary>
		/// Reverses FillHashtable key by key. The colour is rebuilt from its ARGB int, and the ints
		/// are cast back to the alignment and mask types.
		/// </summary>
		public override void RestoreInfo(Hashtable source, TableProperties info) {
			PreferredWidthExporter.FromHashtable((Hashtable)source["0"], info.PreferredWidth);
			CellMarginsExporter.FromHashtable((Hashtable)source["1"], info.CellMargins);
			TableBordersExporter.FromHashtable((Hashtable)source["2"], info.Borders);
			CellSpacingExporter.FromHashtable((Hashtable)source["3"], info.CellSpacing);
			TableIndentExporter.FromHashtable((Hashtable)source["4"], info.TableIndent);
			FloatingPositionExporter.FromHashtable((Hashtable)source["5"], info.FloatingPosition);
			info.BackgroundColor = System.Drawing.Color.FromArgb((int)source["6"]);
			info.TableAlignment = (TableRowAlignment)source["7"];
			info.UseValue = (TablePropertiesOptions.Mask)source["8"];
		}
	}
	public class TableRowPropertiesExporter : FormattingExporterBase<TableRowProperties> {
		/// <summary>
		/// Key "1" holds the width before and key "2" the width after, using the same layout as
		/// WidthUnitExporter.
		/// </summary>
		public override void FillHashtable(Hashtable result, TableRowProperties info) {
			result.Add("0", HeightUnitExporter.ToHashtable(info.Height));
			result.Add("1", WidthUnitExporter.ToHashtable(info.WidthBefore));
			result.Add("2", WidthUnitExporter.ToHashtable(info.WidthAfter));
			result.Add("3", CellSpacingExporter.ToHashtable(info.CellSpacing));
			result.Add("4", info.Header);
			result.Add("5", info.CantSplit);
			result.Add("6", (int)info.TableRowAlignment);
			result.Add("7", (int)info.UseValue);
		}
		public override void RestoreInfo(Hashtable source, TableRowProperties info) {
			HeightUnitExporter.FromHashtable((Hashtable)source["0"], info.Height);
			WidthUnitExporter.FromHashtable((Hashtable)source["1"], info.WidthBefore);
			WidthUnitExporter.FromHashtable((Hashtable)source["2"], info.WidthAfter);
			CellSpacingExporter.FromHashtable((Hashtable)source["3"], info.CellSpacing);
			info.Header = (bool)source["4"];
			info.CantSplit = (bool)source["5"];
			info.TableRowAlignment = (TableRowAlignment)source["6"];
			info.UseValue = (TableRowPropertiesOptions.Mask)source["7"];
		}
	}
}
