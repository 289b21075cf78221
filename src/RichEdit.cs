/*
 * Declares ribbon command items and ribbon groups for the web rich text editor's toolbar. Each
 * command class only overrides members of its base class: the client command it sends, a display
 * caption and tooltip read from the localizer on every access, an image name and, for some, a
 * sub-group name. The base classes (toggle button, plain button, color picker, drop-down, combo
 * box, group) are not shown here, so how these values are rendered depends on them. The line
 * spacing drop-down is the only class that builds child items, adding seven spacing commands in a
 * fixed order. The group classes give their caption, image and dialog box launcher their defaults.
 */
using System;
using System.ComponentModel;
using System.Text;
using DevExpress.Web;
using DevExpress.XtraRichEdit.Export.Html;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Office;
using System.Drawing;
using System.Web.UI;
using System.Drawing.Printing;

namespace DevExpress.Web.ASPxRichEdit {
    #region RERFontSuperscriptCommand (class)
    /// <summary>
    /// Toggle item that sends ToggleFontSuperscript. Its sub-group "Script" matches
    /// RERFontSubscriptCommand, so any base-class logic that groups by this string treats the two
    /// as one set. Renaming one side without the other splits them.
    /// </summary>
    public class RERFontSuperscriptCommand : RERToggleButtonCommandBase {
        /// <summary>
        /// ShowText is false here and on most formatting items below; the file and drop-down child
        /// commands keep the base default.
        /// </summary>
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontSuperscript; } }
        /// <summary>
        /// The getter calls the localizer on each read and caches nothing, so the caption follows
        /// whatever localization is active when it is read.
        /// </summary>
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.FontSuperscriptCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.FontSuperscriptCommand_ShortDescription); } }
        /// <summary>
        /// The image name is a key passed to the base class, not a file path. It must match an
        /// image name the base class can resolve.
        /// </summary>
        protected override string ImageName { get { return "Superscript"; } }
        /// <summary>
        /// "Script" is a plain string key. It must be spelled exactly as in
        /// RERFontSubscriptCommand.GetSubGroupName for the two items to share a sub-group.
        /// </summary>
        protected override string GetSubGroupName() {
            return "Script";
        }
        /// <summary>
        /// The parameterless constructor leaves the item size to the base class default.
        /// </summary>
        public RERFontSuperscriptCommand() {
        }
        /// <summary>
        /// Passes the requested ribbon item size straight to the base constructor without checking
        /// it.
        /// </summary>
        public RERFontSuperscriptCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERFontSubscriptCommand (class)
    /// <summary>
    /// Subscript counterpart of RERFontSuperscriptCommand. It sends ToggleFontSubscript and shares
    /// the "Script" sub-group with it.
    /// </summary>
    public class RERFontSubscriptCommand : RERToggleButtonCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontSubscript; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.FontSubscriptCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.FontSubscriptCommand_ShortDescription); } }
        protected override string ImageName { get { return "Subscript"; } }
        protected override string GetSubGroupName() {
            return "Script";
        }
        public RERFontSubscriptCommand() {
        }
        public RERFontSubscriptCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERFontColorCommand (class)
    /// <summary>
    /// Color-picker item that sends ChangeFontForeColor. It uses the "Color" sub-group, which it
    /// shares with RERFontBackColorCommand but not with RERParagraphBackColorCommand.
    /// </summary>
    public class RERFontColorCommand : RERColorCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ChangeFontForeColor; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.FontColorCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.FontColorCommand_ShortDescription); } }
        /// <summary>
        /// The image key "FontColor" differs from the class name prefix, so it cannot be derived
        /// from the class name.
        /// </summary>
        protected override string ImageName { get { return "FontColor"; } }
        protected override string GetSubGroupName() {
            return "Color";
        }
        public RERFontColorCommand() {
        }
        public RERFontColorCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERFontBackColorCommand (class)
    /// <summary>
    /// Color-picker item that sends ChangeFontBackColor. It uses the image key "Highlight" and the
    /// same "Color" sub-group as the font color item.
    /// </summary>
    public class RERFontBackColorCommand : RERColorCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ChangeFontBackColor; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.FontBackColorCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.FontBackColorCommand_ShortDescription); } }
        protected override string ImageName { get { return "Highlight"; } }
        protected override string GetSubGroupName() {
            return "Color";
        }
        /// <summary>
        /// Unlike the other formatting commands here, this class has only a parameterless
        /// constructor, so it cannot be built with a RibbonItemSize through a constructor argument.
        /// </summary>
        public RERFontBackColorCommand() {
        }
    }
    #endregion
    #region RERClearFormattingCommand (class)
    /// <summary>
    /// Plain (non-toggle) button that sends ClearFormatting. It overrides no sub-group name, so it
    /// keeps whatever the base class returns.
    /// </summary>
    public class RERClearFormattingCommand : RERButtonCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ClearFormatting; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.ClearFormattingCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.ClearFormattingCommand_ShortDescription); } }
        protected override string ImageName { get { return "ClearFormatting"; } }
        public RERClearFormattingCommand() {
        }
        public RERClearFormattingCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERDecreaseIndentCommand (class)
    /// <summary>
    /// Plain button that sends DecreaseIndent. Because it is not a toggle item, it has no on/off
    /// state, unlike the alignment items. It shares the "Indent" sub-group with
    /// RERIncreaseIndentCommand.
    /// </summary>
    public class RERDecreaseIndentCommand : RERButtonCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.DecreaseIndent; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.DecreaseIndentCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.DecreaseIndentCommand_ShortDescription); } }
        protected override string ImageName { get { return "IndentDecrease"; } }
        /// <summary>
        /// "Indent" must match RERIncreaseIndentCommand.GetSubGroupName for the pair to be grouped
        /// together.
        /// </summary>
        protected override string GetSubGroupName() {
            return "Indent";
        }
        public RERDecreaseIndentCommand() {
        }
        public RERDecreaseIndentCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERIncreaseIndentCommand (class)
    /// <summary>
    /// Plain button that sends IncreaseIndent, paired with RERDecreaseIndentCommand in the "Indent"
    /// sub-group.
    /// </summary>
    public class RERIncreaseIndentCommand : RERButtonCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.IncreaseIndent; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.IncreaseIndentCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.IncreaseIndentCommand_ShortDescription); } }
        protected override string ImageName { get { return "IndentIncrease"; } }
        protected override string GetSubGroupName() {
            return "Indent";
        }
        public RERIncreaseIndentCommand() {
        }
        public RERIncreaseIndentCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERAlignLeftCommand (class)
    /// <summary>
    /// Toggle item that sends ToggleParagraphAlignmentLeft. It is one of four alignment toggles
    /// that all return the sub-group "Align".
    /// </summary>
    public class RERAlignLeftCommand : RERToggleButtonCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentLeft; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AlignLeftCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AlignLeftCommand_ShortDescription); } }
        protected override string ImageName { get { return "AlignLeft"; } }
        /// <summary>
        /// "Align" is returned by RERAlignLeftCommand, RERAlignCenterCommand, RERAlignRightCommand
        /// and RERAlignJustifyCommand. Changing it in one class moves only that item out of the
        /// set.
        /// </summary>
        protected override string GetSubGroupName() {
            return "Align";
        }
        public RERAlignLeftCommand() {
        }
        public RERAlignLeftCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERAlignCenterCommand (class)
    /// <summary>
    /// Toggle item that sends ToggleParagraphAlignmentCenter, in the shared "Align" sub-group.
    /// </summary>
    public class RERAlignCenterCommand : RERToggleButtonCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentCenter; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AlignCenterCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AlignCenterCommand_ShortDescription); } }
        protected override string ImageName { get { return "AlignCenter"; } }
        protected override string GetSubGroupName() {
            return "Align";
        }
        public RERAlignCenterCommand() {
        }
        public RERAlignCenterCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERAlignRightCommand (class)
    /// <summary>
    /// Toggle item that sends ToggleParagraphAlignmentRight, in the shared "Align" sub-group.
    /// </summary>
    public class RERAlignRightCommand : RERToggleButtonCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentRight; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AlignRightCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AlignRightCommand_ShortDescription); } }
        protected override string ImageName { get { return "AlignRight"; } }
        protected override string GetSubGroupName() {
            return "Align";
        }
        public RERAlignRightCommand() {
        }
        public RERAlignRightCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERAlignJustifyCommand (class)
    /// <summary>
    /// Toggle item that sends ToggleParagraphAlignmentJustify, the fourth member of the "Align"
    /// sub-group.
    /// </summary>
    public class RERAlignJustifyCommand : RERToggleButtonCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentJustify; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AlignJustifyCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AlignJustifyCommand_ShortDescription); } }
        protected override string ImageName { get { return "AlignJustify"; } }
        protected override string GetSubGroupName() {
            return "Align";
        }
        public RERAlignJustifyCommand() {
        }
        public RERAlignJustifyCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERParagraphLineSpacingCommand (class)
    /// <summary>
    /// Drop-down item whose own command is None. Selecting the parent therefore sends nothing, and
    /// only the child items added in FillItems carry real commands.
    /// </summary>
    public class RERParagraphLineSpacingCommand : RERDropDownCommandBase {
        protected override bool ShowText { get { return false; } }
        /// <summary>
        /// None marks this as a container: the spacing actions live in the child items, not here.
        /// </summary>
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.None; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.LineSpacingCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.LineSpacingCommand_ShortDescription); } }
        protected override string ImageName { get { return "LineSpacing"; } }
        /// <summary>
        /// DefaultDropDownMode is fixed at false. What that mode controls is decided by
        /// RERDropDownCommandBase.
        /// </summary>
        protected override bool DefaultDropDownMode { get { return false; } }
        public RERParagraphLineSpacingCommand() {
        }
        public RERParagraphLineSpacingCommand(RibbonItemSize size)
            : base(size) {
        }
        /// <summary>
        /// Adds the seven spacing commands to Items in a fixed order: the single, one-and-a-half
        /// and double line spacing toggles first, then add before, add after, remove before and
        /// remove after. Reordering these calls changes the order of the Items collection.
        /// </summary>
        protected override void FillItems() {
            // Each child is built with its parameterless constructor, so none of them receives the
            // parent's RibbonItemSize.
            Items.Add(new RERSetSingleParagraphSpacingCommand());
            Items.Add(new RERSetSesquialteralParagraphSpacingCommand());
            Items.Add(new RERSetDoubleParagraphSpacingCommand());
            Items.Add(new RERAddSpacingBeforeParagraphCommand());
            Items.Add(new RERAddSpacingAfterParagraphCommand());
            Items.Add(new RERRemoveSpacingBeforeParagraphCommand());
            Items.Add(new RERRemoveSpacingAfterParagraphCommand());
        }
    }
    #endregion
    #region RERSetSingleParagraphSpacingCommand (class)
    /// <summary>
    /// Drop-down toggle child that sends SetSingleParagraphSpacing. It is the first entry
    /// RERParagraphLineSpacingCommand.FillItems adds.
    /// </summary>
    public class RERSetSingleParagraphSpacingCommand : RERDropDownToggleCommandBase {
        /// <summary>
        /// It overrides neither ImageName nor ShowText, so both come from
        /// RERDropDownToggleCommandBase.
        /// </summary>
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetSingleParagraphSpacing; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SetSingleParagraphSpacingCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SetSingleParagraphSpacingCommand_ShortDescription); } }
        public RERSetSingleParagraphSpacingCommand() {
        }
        public RERSetSingleParagraphSpacingCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERSetSesquialteralParagraphSpacingCommand (class)
    /// <summary>
    /// Drop-down toggle child that sends SetSesquialteralParagraphSpacing (one-and-a-half line
    /// spacing). It is the second entry in the line spacing list.
    /// </summary>
    public class RERSetSesquialteralParagraphSpacingCommand : RERDropDownToggleCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetSesquialteralParagraphSpacing; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SetSesquialteralParagraphSpacingCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SetSesquialteralParagraphSpacingCommand_ShortDescription); } }
        public RERSetSesquialteralParagraphSpacingCommand() {
        }
        public RERSetSesquialteralParagraphSpacingCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERSetDoubleParagraphSpacingCommand (class)
    /// <summary>
    /// Drop-down toggle child that sends SetDoubleParagraphSpacing. It is the last of the three
    /// toggle entries in the line spacing list.
    /// </summary>
    public class RERSetDoubleParagraphSpacingCommand : RERDropDownToggleCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetDoubleParagraphSpacing; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SetDoubleParagraphSpacingCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SetDoubleParagraphSpacingCommand_ShortDescription); } }
        public RERSetDoubleParagraphSpacingCommand() {
        }
        public RERSetDoubleParagraphSpacingCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERAddSpacingBeforeParagraphCommand (class)
    /// <summary>
    /// Spacing child that sends AddSpacingBeforeParagraph. It derives from RERDropDownCommandBase
    /// rather than the toggle base, so unlike the three line spacing entries it is not a toggle.
    /// </summary>
    public class RERAddSpacingBeforeParagraphCommand : RERDropDownCommandBase {
        /// <summary>
        /// The command enum value alone decides what the client does. The caption and tooltip below
        /// only describe it.
        /// </summary>
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.AddSpacingBeforeParagraph; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AddSpacingBeforeParagraphCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AddSpacingBeforeParagraphCommand_ShortDescription); } }
        public RERAddSpacingBeforeParagraphCommand() {
        }
        public RERAddSpacingBeforeParagraphCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERAddSpacingAfterParagraphCommand (class)
    /// <summary>
    /// Spacing child that sends AddSpacingAfterParagraph. It is the fifth entry in the line spacing
    /// list.
    /// </summary>
    public class RERAddSpacingAfterParagraphCommand : RERDropDownCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.AddSpacingAfterParagraph; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AddSpacingAfterParagraphCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.AddSpacingAfterParagraphCommand_ShortDescription); } }
        public RERAddSpacingAfterParagraphCommand() {
        }
        public RERAddSpacingAfterParagraphCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERRemoveSpacingBeforeParagraphCommand (class)
    /// <summary>
    /// Spacing child that sends RemoveSpacingBeforeParagraph. It is the sixth entry in the line
    /// spacing list.
    /// </summary>
    public class RERRemoveSpacingBeforeParagraphCommand : RERDropDownCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.RemoveSpacingBeforeParagraph; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RemoveSpacingBeforeParagraphCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RemoveSpacingBeforeParagraphCommand_ShortDescription); } }
        public RERRemoveSpacingBeforeParagraphCommand() {
        }
        public RERRemoveSpacingBeforeParagraphCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERRemoveSpacingAfterParagraphCommand (class)
    /// <summary>
    /// Spacing child that sends RemoveSpacingAfterParagraph. It is the seventh and last entry added
    /// by FillItems.
    /// </summary>
    public class RERRemoveSpacingAfterParagraphCommand : RERDropDownCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.RemoveSpacingAfterParagraph; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RemoveSpacingAfterParagraphCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RemoveSpacingAfterParagraphCommand_ShortDescription); } }
        public RERRemoveSpacingAfterParagraphCommand() {
        }
        public RERRemoveSpacingAfterParagraphCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERParagraphBackColorCommand (class)
    /// <summary>
    /// Color-picker item that sends ChangeParagraphBackColor with the image key "Shading". It does
    /// not override GetSubGroupName, so it stays outside the "Color" sub-group used by the font
    /// color items.
    /// </summary>
    public class RERParagraphBackColorCommand : RERColorCommandBase {
        protected override bool ShowText { get { return false; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ChangeParagraphBackColor; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.ParagraphBackColorCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.ParagraphBackColorCommand_ShortDescription); } }
        protected override string ImageName { get { return "Shading"; } }
        public RERParagraphBackColorCommand() {
        }
        public RERParagraphBackColorCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERChangeStyleCommand (class)
    /// <summary>
    /// Combo box item that sends ChangeStyle. Its editor is configured in the constructor rather
    /// than through overrides.
    /// </summary>
    public class RERChangeStyleCommand : RERComboBoxCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ChangeStyle; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.ChangeStyleCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.ChangeStyleCommand_ShortDescription); } }
        /// <summary>
        /// The constructor is the only place the combo editor is set up. This class has no
        /// size-taking constructor, so every instance gets this setup with the base default size.
        /// </summary>
        public RERChangeStyleCommand() {
            // Setting the value type to string means the selected value is a string (the style
            // name), not an object or number.
            PropertiesComboBox.ValueType = typeof(string);
            // NullText reuses the same localized string as DefaultText. An empty combo therefore
            // shows the command caption, in the language that is active when the constructor runs.
            PropertiesComboBox.NullText = XtraRichEditLocalizer.GetString(XtraRichEditStringId.ChangeStyleCommand_Text);
        }        
        /// <summary>
        /// Default width of 150, in units the base class decides. This item overrides it, while the
        /// button items here use the base width.
        /// </summary>
        protected override int DefaultWidth { get { return 150; } }
    }
    #endregion
    #region RERNewCommand //(class)
    /// <summary>
    /// Button that sends FileNew. None of the file commands override ShowText or GetSubGroupName,
    /// so they keep the base defaults there.
    /// </summary>
    public class RERNewCommand : RERButtonCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.FileNew; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.NewCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.NewCommand_ShortDescription); } }
        protected override string ImageName { get { return "New"; } }
        public RERNewCommand() {
        }
        public RERNewCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region REROpenCommand //(class)
    /// <summary>
    /// Button that sends FileOpen with the image key "Open".
    /// </summary>
    public class REROpenCommand : RERButtonCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.FileOpen; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.OpenCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.OpenCommand_ShortDescription); } }
        protected override string ImageName { get { return "Open"; } }
        public REROpenCommand() {
        }
        public REROpenCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERSaveCommand //(class)
    /// <summary>
    /// Button that sends FileSave. Its image key "Save" is also the default image of
    /// RERFileCommonGroup.
    /// </summary>
    public class RERSaveCommand : RERButtonCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.FileSave; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SaveCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SaveCommand_ShortDescription); } }
        protected override string ImageName { get { return "Save"; } }
        public RERSaveCommand() {
        }
        public RERSaveCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERSaveAsCommand //(class)
    /// <summary>
    /// Button that sends FileSaveAs with the image key "SaveAs".
    /// </summary>
    public class RERSaveAsCommand : RERButtonCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.FileSaveAs; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SaveAsCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.SaveAsCommand_ShortDescription); } }
        protected override string ImageName { get { return "SaveAs"; } }
        public RERSaveAsCommand() {
        }
        public RERSaveAsCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERPrintCommand //(class)
    /// <summary>
    /// Button that sends FilePrint. Its image key is "PrintDialog", not "Print", so the key has to
    /// be used exactly as written.
    /// </summary>
    public class RERPrintCommand : RERButtonCommandBase {
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.FilePrint; } }
        protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.PrintCommand_Text); } }
        protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.PrintCommand_ShortDescription); } }
        protected override string ImageName { get { return "PrintDialog"; } }
        public RERPrintCommand() {
        }
        public RERPrintCommand(RibbonItemSize size)
            : base(size) {
        }
    }
    #endregion
    #region RERFileCommonGroup (class)
    /// <summary>
    /// Ribbon group whose own command is None, so the group itself sends nothing to the client. Its
    /// parameterless constructor supplies the localized GroupCommon caption.
    /// </summary>
    public class RERFileCommonGroup : RERGroup {
        /// <summary>
        /// Chains to the text constructor, so a group created without arguments gets its caption
        /// from the localizer when it is constructed.
        /// </summary>
        public RERFileCommonGroup()
            : this(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.GroupCommon)) {
        }
        public RERFileCommonGroup(string text)
            : base(text) {
        }
        /// <summary>
        /// DefaultValue(false) tells the designer and serializer that false is the default, so
        /// false is not written out. The getter and setter forward to the base member unchanged.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowDialogBoxLauncher { 
            get { return base.ShowDialogBoxLauncher; }
            set { base.ShowDialogBoxLauncher = value; }
        }
        /// <summary>
        /// The new Text property only adds the DefaultValue("Common") attribute and forwards to
        /// base.Text. Serialization omits the caption only when it equals "Common".
        /// </summary>
        [DefaultValue("Common")]
        public new string Text {
            get { return base.Text; }
            set { base.Text = value; }
        }
        /// <summary>
        /// The group falls back to the "Save" image when no other image is set.
        /// </summary>
        protected override string DefaultImage { get { return "Save"; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.None; } }
    }
    #endregion
    #region RERUndoGroup (class)
    /// <summary>
    /// Ribbon group with command None and the localized GroupUndo caption. Its default image is
    /// "Undo".
    /// </summary>
    public class RERUndoGroup : RERGroup {
        public RERUndoGroup()
            : this(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.GroupUndo)) {
        }
        public RERUndoGroup(string text)
            : base(text) {
        }
        /// <summary>
        /// Same forwarding as in the other groups: the DefaultValue(false) attribute affects only
        /// designer serialization, not behavior.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowDialogBoxLauncher {
            get { return base.ShowDialogBoxLauncher; }
            set { base.ShowDialogBoxLauncher = value; }
        }
        /// <summary>
        /// Serialization treats "Undo" as the default caption. A localized caption that differs
        /// from it is written out.
        /// </summary>
        [DefaultValue("Undo")]
        public new string Text {
            get { return base.Text; }
            set { base.Text = value; }
        }
        protected override string DefaultImage { get { return "Undo"; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.None; } }
    }
    #endregion
    #region RERClipboardGroup //(class)
    /// <summary>
    /// Ribbon group with command None and the localized GroupClipboard caption. It uses "Paste" as
    /// its default image.
    /// </summary>
    public class RERClipboardGroup : RERGroup {
        public RERClipboardGroup()
            : this(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.GroupClipboard)) {
        }
        public RERClipboardGroup(string text)
            : base(text) {
        }
        /// <summary>
        /// Forwards to base.ShowDialogBoxLauncher. The attribute marks false as the value left out
        /// of markup.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowDialogBoxLauncher {
            get { return base.ShowDialogBoxLauncher; }
            set { base.ShowDialogBoxLauncher = value; }
        }
        /// <summary>
        /// DefaultValue("Clipboard") makes "Clipboard" the caption that serialization leaves out.
        /// </summary>
        [DefaultValue("Clipboard")]
        public new string Text {
            get { return base.Text; }
            set { base.Text = value; }
        }
        /// <summary>
        /// "Paste" is the fallback image key for the clipboard group, whatever its caption is.
        /// </summary>
        protected override string DefaultImage { get { return "Paste"; } }
        protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.None; } }
    }
    #endregion
}
