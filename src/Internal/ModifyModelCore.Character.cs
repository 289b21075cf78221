/*
 * Applies one character formatting property to a range of a piece table, given as a start
 * position, a length, a raw value and a use flag. Each concrete modifier names its mask bit,
 * converts the raw value to its own type and creates the run modifier that writes it. The shared
 * Modify then makes two passes over the range: the first writes the value, and the second sets or
 * clears that mask bit in each run's use-value flags.
 */
using DevExpress.Office;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Drawing;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// Keeps the piece table given at construction and lets subclasses reach it; each subclass
	/// decides how Modify reads its start, length, value and use flag.
	/// </summary>
	public abstract class ModelModifierBase : IModelModifier {
		readonly PieceTable pieceTable;
		protected ModelModifierBase(PieceTable pieceTable) {
			this.pieceTable = pieceTable;
		}
		protected PieceTable PieceTable { get { return pieceTable; } }
		public abstract void Modify(int start, int length, object newValue, bool newUse);
	}
	/// <summary>
	/// Template for one character property of type T: subclasses supply Mask and CreateModifier,
	/// and override GetNewValue when the raw value is not already a T.
	/// </summary>
	public abstract class CharacterPropertiesModifier<T> : ModelModifierBase {
		protected CharacterPropertiesModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		/// <summary>
		/// Runs two formatting passes over the same range: the first writes the converted value
		/// into the runs, and the second sets the Mask bit when newUse is true or clears it when
		/// false. The use pass comes last, so whatever the value pass left in that bit, newUse
		/// decides it.
		/// </summary>
		public override void Modify(int start, int length, object newValue, bool newUse) {
			// A zero length returns before the raw value is converted, so the model is untouched
			// and even an unconvertible value does not throw.
			if (length == 0)
				return;
			DocumentLogPosition startPos = new DocumentLogPosition(start);
			RunPropertyModifier<T> generalModifier = CreateModifier(GetNewValue(newValue));
			PieceTable.ApplyCharacterFormatting(startPos, length, generalModifier);
			RunCharacterPropertiesUseValueModifier useValueModifier = new RunCharacterPropertiesUseValueModifier(Mask, newUse);
			PieceTable.ApplyCharacterFormatting(startPos, length, useValueModifier);
		}
		/// <summary>
		/// The single flag bit that the second pass in Modify sets or clears.
		/// </summary>
		public abstract CharacterFormattingOptions.Mask Mask { get; }
		protected abstract RunPropertyModifier<T> CreateModifier(T newValue);
		/// <summary>
		/// Default conversion is a plain unboxing cast, so the value must already be a boxed T; a
		/// boxed value of another type, such as a long for an int property, throws
		/// InvalidCastException.
		/// </summary>
		protected virtual T GetNewValue(object obj) {
			return (T)obj;
		}
	}
	#region CharacterPropertiesColorModifier
	/// <summary>
	/// Shared by the color properties: the raw value arrives as a 32-bit integer and is turned into
	/// a Color.
	/// </summary>
	public abstract class CharacterPropertiesColorModifier : CharacterPropertiesModifier<Color> {
		protected CharacterPropertiesColorModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		/// <summary>
		/// Color.FromArgb reads the integer as alpha, red, green and blue bytes from high to low,
		/// so -65536 (0xFFFF0000) gives opaque red; the value must be a boxed int.
		/// </summary>
		protected override Color GetNewValue(object obj) {
			return Color.FromArgb((int)obj);
		}
	}
	#endregion
	#region CharacterPropertiesFontNameModifier
	public class CharacterPropertiesFontNameModifier : CharacterPropertiesModifier<string> {
		public CharacterPropertiesFontNameModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontName; } }
		/// <summary>
		/// A plain cast, so a null value passes through as a null font name and any non-string
		/// value throws.
		/// </summary>
		protected override string GetNewValue(object obj) {
			return (string)obj;
		}
		protected override RunPropertyModifier<string> CreateModifier(string newValue) {
			return new RunFontNamePropertyModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesFontSizeModifier
	public class CharacterPropertiesFontSizeModifier : CharacterPropertiesModifier<int> {
		public CharacterPropertiesFontSizeModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontSize; } }
		protected override RunPropertyModifier<int> CreateModifier(int newValue) {
			// The run modifier receives the doubled integer from GetNewValue, not the size as it
			// was sent.
			return new RunDoubleFontSizePropertyModifier(newValue);
		}
		/// <summary>
		/// Convert.ToSingle accepts any convertible value, including strings; the result is doubled
		/// and then truncated toward zero, so 10.5 gives 21 and 10.3 gives 20 because the fraction
		/// of 20.6 is dropped.
		/// </summary>
		protected override int GetNewValue(object obj) {
			return (int)(Convert.ToSingle(obj) * 2.0f);
		}
	}
	#endregion
	#region CharacterPropertiesFontBoldModifier
	/// <summary>
	/// The boolean modifiers here, from bold through no-proof, all use the default cast, so their
	/// raw value must be a boxed bool.
	/// </summary>
	public class CharacterPropertiesFontBoldModifier : CharacterPropertiesModifier<bool> {
		public CharacterPropertiesFontBoldModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontBold; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunFontBoldModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesFontItalicModifier
	public class CharacterPropertiesFontItalicModifier : CharacterPropertiesModifier<bool> {
		public CharacterPropertiesFontItalicModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontItalic; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunFontItalicModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesAllCapsModifier
	public class CharacterPropertiesAllCapsModifier : CharacterPropertiesModifier<bool> {
		public CharacterPropertiesAllCapsModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseAllCaps; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunAllCapsModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesStrikeoutWordsOnlyModifier
	public class CharacterPropertiesStrikeoutWordsOnlyModifier : CharacterPropertiesModifier<bool> {
		public CharacterPropertiesStrikeoutWordsOnlyModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseStrikeoutWordsOnly; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunStrikeoutWordsOnlyModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesUnderlineWordsOnlyModifier
	public class CharacterPropertiesUnderlineWordsOnlyModifier : CharacterPropertiesModifier<bool> {
		public CharacterPropertiesUnderlineWordsOnlyModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseUnderlineWordsOnly; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunUnderlineWordsOnlyModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesFontStrikeoutTypeModifier
	/// <summary>
	/// The modifiers for strikeout type, underline type and script also use the default cast of the
	/// raw value.
	/// </summary>
	public class CharacterPropertiesFontStrikeoutTypeModifier : CharacterPropertiesModifier<StrikeoutType> {
		public CharacterPropertiesFontStrikeoutTypeModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontStrikeoutType; } }
		protected override RunPropertyModifier<StrikeoutType> CreateModifier(StrikeoutType newValue) {
			return new RunFontStrikeoutTypeModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesFontUnderlineTypeModifier
	public class CharacterPropertiesFontUnderlineTypeModifier : CharacterPropertiesModifier<UnderlineType> {
		public CharacterPropertiesFontUnderlineTypeModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontUnderlineType; } }
		protected override RunPropertyModifier<UnderlineType> CreateModifier(UnderlineType newValue) {
			return new RunFontUnderlineTypeModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesForeColorModifier
	/// <summary>
	/// Supplies only the mask bit and run modifier; the integer-to-Color conversion is inherited,
	/// as for the other color modifiers.
	/// </summary>
	public class CharacterPropertiesForeColorModifier : CharacterPropertiesColorModifier {
		public CharacterPropertiesForeColorModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseForeColor; } }
		protected override RunPropertyModifier<Color> CreateModifier(Color newValue) {
			return new RunForeColorModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesBackColorModifier
	public class CharacterPropertiesBackColorModifier : CharacterPropertiesColorModifier {
		public CharacterPropertiesBackColorModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseBackColor; } }
		protected override RunPropertyModifier<Color> CreateModifier(Color newValue) {
			return new RunBackColorModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesUnderlineColorModifier
	public class CharacterPropertiesUnderlineColorModifier : CharacterPropertiesColorModifier {
		public CharacterPropertiesUnderlineColorModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseUnderlineColor; } }
		protected override RunPropertyModifier<Color> CreateModifier(Color newValue) {
			return new RunUnderlineColorModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesStrikeoutColorModifier
	public class CharacterPropertiesStrikeoutColorModifier : CharacterPropertiesColorModifier {
		public CharacterPropertiesStrikeoutColorModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseStrikeoutColor; } }
		protected override RunPropertyModifier<Color> CreateModifier(Color newValue) {
			return new RunStrikeoutColorModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesScriptModifier
	/// <summary>
	/// Takes a CharacterFormattingScript value; the command table registers it under the
	/// Superscript property key.
	/// </summary>
	public class CharacterPropertiesScriptModifier : CharacterPropertiesModifier<CharacterFormattingScript> {
		public CharacterPropertiesScriptModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseScript; } }
		protected override RunPropertyModifier<CharacterFormattingScript> CreateModifier(CharacterFormattingScript newValue) {
			return new RunScriptModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesHiddenModifier
	public class CharacterPropertiesHiddenModifier : CharacterPropertiesModifier<bool> {
		public CharacterPropertiesHiddenModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseHidden; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunHiddenModifier(newValue);
		}
	}
	#endregion
	#region CharacterPropertiesNoProofModifier
	public class CharacterPropertiesNoProofModifier : CharacterPropertiesModifier<bool> {
		public CharacterPropertiesNoProofModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseNoProof; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunNoProofModifier(newValue);
		}
	}
	#endregion
	#region RunCharacterPropertiesUseValueModifier
	/// <summary>
	/// Runs as the second pass of CharacterPropertiesModifier.Modify: the mask given to the base
	/// constructor comes back as NewValue and names the bits to change, and useValue decides
	/// whether they are set or cleared.
	/// </summary>
	public class RunCharacterPropertiesUseValueModifier : RunPropertyModifier<CharacterFormattingOptions.Mask> {
		bool useValue;
		public RunCharacterPropertiesUseValueModifier(CharacterFormattingOptions.Mask mask, bool useValue)
			: base(mask) {
			this.useValue = useValue;
		}
		public override void ModifyTextRun(TextRunBase run, RunIndex runIndex) {
			// Only the run's use-value flags change; its stored property values stay as they are.
			run.CharacterProperties.Info.UseValue = GetNewMask(run.CharacterProperties.Info.UseValue);
		}
		/// <summary>
		/// Bits outside the mask keep their state. Example: with an old mask of
		/// UseFontName|UseFontBold, a mask of UseFontBold and useValue false, the result is
		/// UseFontName; with UseFontItalic and useValue true, the result has all three bits.
		/// </summary>
		CharacterFormattingOptions.Mask GetNewMask(CharacterFormattingOptions.Mask oldMask) {
			if (useValue)
				return oldMask | NewValue;
			else
				return oldMask & ~NewValue;
		}
	}
	#endregion
}
