/*
 * Stand-in for an outside library's resource anchor: an empty class whose namespace and assembly
 * locate the PropertyNamesRes resources (display names of paper kinds) that sit beside it.
 */
namespace DevExpress.Data {
	public class ResFinder {
	}
}
