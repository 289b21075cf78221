/*
 * Sends the document's sections to the client as a list of log-position ranges plus a shared table
 * of section properties. Each section record stores only an index into that table, and both are
 * added to the result under "sections" and "sectionPropertiesCache".
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Web.ASPxRichEdit.Export;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class SectionsCommand : WebRichEditServerResponseCommandBase {
		public SectionsCommand() { }
		public SectionsCommand(Hashtable parameters) : base(parameters) { }
		protected override void FillHashtable(Hashtable result) {
			var sections = new WebSectionCollection();
			var sectionPropertiesCache = new WebSectionPropertiesCache();
			foreach (Section section in DocumentModel.Sections) {
				var element = new WebSection();
				// A section's range runs from the start of its first paragraph to the end of its
				// last one in the main piece table.
				element.LogPosition = DocumentModel.MainPieceTable.Paragraphs[section.FirstParagraphIndex].LogPosition;
#pragma warning disable 0618
				element.EndLogPosition = DocumentModel.MainPieceTable.Paragraphs[section.LastParagraphIndex].EndLogPosition;
#pragma warning restore 0618
				var properties = new WebSectionProperties(section);
				element.SectionPropertiesCacheIndex = sectionPropertiesCache.AddItem(properties);
				sections.Add(element);
			}
			result.Add("sections", sections.ToHashtableCollection());
			{
				Hashtable hashtable = new Hashtable();
				sectionPropertiesCache.FillHashtable(hashtable);
				result.Add("sectionPropertiesCache", hashtable);
			}
		}
		public override CommandType Type { get { return CommandType.Sections; } }
		protected override bool CanHaveFontInfoCache { get { return false; } }
	}
}
