/*
 * Handles a client request that changes one character property over a range. The command reads the
 * property key and a state list from its parameters, looks the key up in a static table of
 * factories, and calls Modify on a modifier built for the current piece table. A key missing from
 * the table makes the request do nothing.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// Maps each property key to a factory that builds a modifier for a given piece table.
	/// </summary>
	public class JSONCharacterModifiersTable : Dictionary<JSONCharacterFormattingProperty, JSONModelModifier> { }
	public abstract class WebRichEditModifyPropertyCommandBase<T> : WebRichEditSynchronizeModelCommandBase {
		protected WebRichEditModifyPropertyCommandBase(Hashtable parameters) : base(parameters) { }
		protected override void PerformModifyModel() {
			// The property parameter is cast straight to T, so it must be a boxed T.
			T property = (T)Parameters["property"];
			ArrayList state = ToArrayList();
			PerformModifyModelCore(property, state);
		}
		/// <summary>
		/// State layout is start, length, raw value and an optional fourth use flag; start and
		/// length must be boxed ints for their casts to succeed.
		/// </summary>
		void PerformModifyModelCore(T property, ArrayList state) {
			IModelModifier modifier = CreateModifier(property);
			// An unknown property ends the request here, before the state is read, so a short
			// state list is never indexed.
			if (modifier == null)
				return;
			int start = (int)state[0];
			int length = (int)state[1];
			object newValue = state[2];
			// Without a fourth entry the flag defaults to true, so the mask bit is set; a fourth
			// entry goes through Convert.ToBoolean, which also accepts strings such as "false".
			bool newUse = state.Count == 4 ? Convert.ToBoolean(state[3]) : true;
			modifier.Modify(start, length, newValue, newUse);
		}
		protected abstract IModelModifier CreateModifier(T property);
	}
	public class ChangeCharacterFormattingCommand : WebRichEditModifyPropertyCommandBase<JSONCharacterFormattingProperty> {
		/// <summary>
		/// Built once when the type is initialized and shared by all instances; after that the
		/// table is only read.
		/// </summary>
		static JSONCharacterModifiersTable modifiers = CreateModifiers();
		static JSONCharacterModifiersTable CreateModifiers() {
			return new JSONCharacterModifiersTable {
				{ JSONCharacterFormattingProperty.FontName, new JSONModelModifier(pt => new CharacterPropertiesFontNameModifier(pt)) },
				{ JSONCharacterFormattingProperty.FontSize, new JSONModelModifier(pt => new CharacterPropertiesFontSizeModifier(pt)) },
				{ JSONCharacterFormattingProperty.FontBold, new JSONModelModifier(pt => new CharacterPropertiesFontBoldModifier(pt)) },
				{ JSONCharacterFormattingProperty.FontItalic, new JSONModelModifier(pt => new CharacterPropertiesFontItalicModifier(pt)) },
				{ JSONCharacterFormattingProperty.FontStrikeoutType, new JSONModelModifier(pt => new CharacterPropertiesFontStrikeoutTypeModifier(pt)) },
				{ JSONCharacterFormattingProperty.FontUnderlineType, new JSONModelModifier(pt => new CharacterPropertiesFontUnderlineTypeModifier(pt)) },
				{ JSONCharacterFormattingProperty.AllCaps, new JSONModelModifier(pt => new CharacterPropertiesAllCapsModifier(pt)) },
				{ JSONCharacterFormattingProperty.StrikeoutWordsOnly, new JSONModelModifier(pt => new CharacterPropertiesStrikeoutWordsOnlyModifier(pt)) },
				{ JSONCharacterFormattingProperty.UnderlineWordsOnly, new JSONModelModifier(pt => new CharacterPropertiesUnderlineWordsOnlyModifier(pt)) },
				{ JSONCharacterFormattingProperty.ForeColor, new JSONModelModifier(pt => new CharacterPropertiesForeColorModifier(pt)) },
				{ JSONCharacterFormattingProperty.BackColor, new JSONModelModifier(pt => new CharacterPropertiesBackColorModifier(pt)) },
				{ JSONCharacterFormattingProperty.UnderlineColor, new JSONModelModifier(pt => new CharacterPropertiesUnderlineColorModifier(pt)) },
				{ JSONCharacterFormattingProperty.StrikeoutColor, new JSONModelModifier(pt => new CharacterPropertiesStrikeoutColorModifier(pt)) },
				{ JSONCharacterFormattingProperty.Superscript, new JSONModelModifier(pt => new CharacterPropertiesScriptModifier(pt)) },
				{ JSONCharacterFormattingProperty.Hidden, new JSONModelModifier(pt => new CharacterPropertiesHiddenModifier(pt)) },
				{ JSONCharacterFormattingProperty.NoProof, new JSONModelModifier(pt => new CharacterPropertiesNoProofModifier(pt)) }
			};
		}
		#region MULTI
		public ChangeCharacterFormattingCommand(Hashtable parameters) : base(parameters) { }
		#endregion
		public override CommandType Type {
			get { return CommandType.ChangeCharacterProperties; }
		}
		protected override IModelModifier CreateModifier(JSONCharacterFormattingProperty property) {
			JSONModelModifier modifier;
			if (!modifiers.TryGetValue(property, out modifier))
				return null;
			// Each request creates a new modifier, bound to the piece table that GetPieceTable
			// returns.
			return modifier(GetPieceTable());
		}
	}
}
