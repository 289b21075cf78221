/*
 * Stand-in for an outside library's office texts: the abbreviations of the measurement units the
 * dialogs print after their numbers.
 */
using DevExpress.Utils.Localization;

namespace DevExpress.Office.Localization {
	public enum OfficeStringId {
		UnitAbbreviation_Inch,
		UnitAbbreviation_Centimeter
	}

	public class OfficeLocalizer : XtraLocalizer<OfficeStringId> {
		static readonly OfficeLocalizer defaultLocalizer = new OfficeLocalizer();

		public static string GetString(OfficeStringId id) {
			return (Active ?? defaultLocalizer).GetLocalizedString(id);
		}
		public override XtraLocalizer<OfficeStringId> CreateResXLocalizer() {
			return new OfficeLocalizer();
		}
		protected override void PopulateStringTable() {
			AddString(OfficeStringId.UnitAbbreviation_Inch, "\"");
			AddString(OfficeStringId.UnitAbbreviation_Centimeter, " cm");
		}
	}
}
