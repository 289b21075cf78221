/*
 * These tests check the editor page's HTML and its callbacks through the shared Site fixture. The
 * default page must render the default ribbon tabs with every client command. A page with its own
 * markup must render its custom tabs, popup items and client-side events instead. A raw JSON
 * callback without a sid creates a session, and a later callback that names the sid runs in that
 * same session.
 */
using System.Collections;
using DevExpress.Web.ASPxRichEdit.Internal;
using Xunit;

namespace RichEdit.Tests {
	public class EditorPageTests : IClassFixture<Site> {
		readonly Site site;
		public EditorPageTests(Site site) {
			this.site = site;
		}
		[Fact]
		public void DefaultPageShowsTheDefaultTabsWithAllTheirItems() {
			// An empty query string requests the page as it is first shown.
			string html = site.Host.Get("Default.aspx", "");
			Assert.Contains(">File</li>", html);
			Assert.Contains(">Home</li>", html);
			foreach (string group in new[] { "Common", "Font", "Paragraph", "Styles" })
				Assert.Contains(group + "\n", html.Replace("\r", "").Replace("\t", ""));
			// Every client command except None must be rendered as a ribbon item.
			foreach (RichEditClientCommand command in System.Enum.GetValues(typeof(RichEditClientCommand)))
				if (command != RichEditClientCommand.None)
					Assert.Contains("data-name=\"" + command + "\"", html);
			Assert.Contains("<span class=\"dxrText\">Save As</span>", html);
			Assert.Contains("title=\"", html);
			Assert.Contains("data-subgroup=\"Align\"", html);
			Assert.Contains("id=\"RichEdit_View\"", html);
			Assert.Contains("id=\"RichEdit_REDC\"", html);
		}
		[Fact]
		public void TabsPopupMenuItemsAndClientSideEventsFromMarkupRender() {
			string page = site.AddPage("OwnTabs.aspx", "<dxre:ASPxRichEdit ID=\"RichEdit\" runat=\"server\" WorkDirectory=\"~/Documents\">"
				+ "<ClientSideEvents Init=\"function(s, e) { ready(); }\" />"
				+ "<PopupMenuItems><dxre:RichEditPopupMenuItem Text=\"Cut here\" CommandName=\"Cut\" BeginGroup=\"true\" /></PopupMenuItems>"
				+ "<RibbonTabs><dx:RibbonTab Text=\"Mine\"><Groups><dxre:RERUndoGroup><Items>"
				+ "<dxre:RERAlignCenterCommand /><dxre:RERPrintCommand Text=\"Print it\" />"
				+ "</Items></dxre:RERUndoGroup></Groups></dx:RibbonTab></RibbonTabs></dxre:ASPxRichEdit>");
			string html = site.Host.Get(page, "");
			Assert.Contains(">Mine</li>", html);
			// The markup's own RibbonTabs replace the default tabs, so Home and FileNew are
			// missing.
			Assert.DoesNotContain(">Home</li>", html);
			Assert.DoesNotContain("data-name=\"FileNew\"", html);
			Assert.Contains("data-name=\"ToggleParagraphAlignmentCenter\"", html);
			Assert.Contains("<span class=\"dxrText\">Print it</span>", html);
			Assert.Contains("Undo", html);
			// BeginGroup adds the dxmBeginGroup class, and the item keeps its own Text.
			Assert.Contains("data-name=\"Cut\" class=\"dxmItem dxmBeginGroup\">Cut here</li>", html);
			// The client-side events are rendered as JSON inside an attribute, HTML-encoded.
			Assert.Contains("data-client-side-events=\"{&quot;Init&quot;:&quot;function(s, e) { ready(); }&quot;}\"", html);
		}
		[Fact]
		public void CallbacksRunCommandsInTheSessionTheyName() {
			// No sid is given, so the first command starts a session, the second edits it, and the
			// third answers with sections.
			string answer = site.Callback("Default.aspx", "{\"commands\":[{\"type\":1,\"incId\":1},"
				+ "{\"type\":7,\"incId\":2,\"editIncId\":1,\"serverParams\":{\"property\":2,\"state\":[[0,1,true]]}},{\"type\":5,\"incId\":3}]}");
			Assert.StartsWith("0|", answer);
			Hashtable result = (Hashtable)CommandManager.FromJSON(answer.Substring(2));
			string sid = (string)result["sid"];
			Assert.NotEmpty(sid);
			// Results follow the order of the incIds, so index 2 is the answer to the third
			// command.
			Hashtable sections = (Hashtable)((ArrayList)result["results"])[2];
			Assert.Single((ArrayList)sections["sections"]);
			// The second callback names the sid it received, so its styles come from the same
			// session.
			answer = site.Callback("Default.aspx", "{\"sid\":\"" + sid + "\",\"commands\":[{\"type\":6,\"incId\":4}]}");
			result = (Hashtable)CommandManager.FromJSON(answer.Substring(2));
			Assert.Equal(sid, result["sid"]);
			Hashtable styles = (Hashtable)((ArrayList)result["results"])[0];
			Assert.Equal("Normal", ((Hashtable)((ArrayList)((Hashtable)styles["paragraphStyles"])["paragraphStyles"])[0])["name"]);
		}
	}
}
