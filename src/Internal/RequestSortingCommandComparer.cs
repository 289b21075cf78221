/*
 * Holds a decoded command state and orders request hashtables by their integer "incId", lowest
 * first.
 */
using System;
using System.Collections;
using System.Web;
using System.Collections.Generic;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class CommandState<T> {
		DevExpress.XtraRichEdit.Model.DocumentLogPosition position;
		int length;
		T value;
		public CommandState(ArrayList list) {
			// The list needs at least three entries, with ints first and second, or indexing or
			// the casts throw.
			this.position = new DevExpress.XtraRichEdit.Model.DocumentLogPosition((int)list[0]);
			this.length = (int)list[1];
			this.value = (T)list[2];
		}
		public DevExpress.XtraRichEdit.Model.DocumentLogPosition Position { get { return this.position; } }
		public int Length { get { return this.length; } }
		public T Value { get { return this.value; } }
	}
	public class RequestSortingComparer : IComparer {
		public int Compare(object x, Object y) {
			// A missing "incId" throws when the null is unboxed. For incId 3 against 7 the result
			// is negative, so 3 sorts first.
			int xResult = (int)((Hashtable)x)["incId"];
			int yResult = (int)((Hashtable)y)["incId"];
			return Comparer<int>.Default.Compare(xResult, yResult);
		}
	}
}
