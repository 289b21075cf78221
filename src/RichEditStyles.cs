/*
 * Style containers for the rich editor's ribbon, dialogs, menus, buttons, editors, file manager
 * and status bar, each built on the matching general style class. Most only pass the owner through
 * and return an empty string from ToString. The dialog styles change two defaults, and the file
 * manager styles add a named Control style and hide the CSS path properties from the designer.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Internal;
namespace DevExpress.Web.ASPxRichEdit
{
    #region RichEditRibbonStyles
    public class RichEditRibbonStyles : RibbonStyles
    {
        public RichEditRibbonStyles(ASPxRichEdit richedit)
            : base(richedit)
        {
        }
    }
    #endregion #RichEditRibbonStyles

    #region RichEditDialogFormStyles
    public class RichEditDialogFormStyles : PopupControlStyles
    {
        public RichEditDialogFormStyles(ISkinOwner owner)
            : base(owner)
        {
        }
        protected override PopupControlModalBackgroundStyle GetDefaultModalBackgroundStyle()
        {
            // Builds a fresh style from the named ModalBackLite style and then sets Opacity to 1,
            // overriding any opacity the copy brought in.
            PopupControlModalBackgroundStyle style = new PopupControlModalBackgroundStyle();
            style.CopyFrom(CreateStyleByName("ModalBackLite"));
            style.Opacity = 1;
            return style;
        }
        protected override PopupWindowContentStyle GetDefaultContentStyle()
        {
            PopupWindowContentStyle style = base.GetDefaultContentStyle();
            // Zero pixels on every side replaces the base content padding.
            style.Paddings.Assign(new Paddings(System.Web.UI.WebControls.Unit.Pixel(0)));
            return style;
        }
    }
    #endregion

    #region RichEditMenuStyles
    public class RichEditMenuStyles : MenuStyles
    {
        public RichEditMenuStyles(ASPxRichEdit richedit)
            : base(richedit)
        {
        }
        public override string ToString()
        {
            return string.Empty;
        }
    }
    #endregion #RichEditMenuStyles
    #region RichEditButtonStyles
    public class RichEditButtonStyles : ButtonControlStyles
    {
        public RichEditButtonStyles(ISkinOwner skinOwner)
            : base(skinOwner)
        {
        }
        public override string ToString()
        {
            return string.Empty;
        }
    }
    #endregion #RichEditButtonStyles
    #region RichEditEditorsStyles
    public class RichEditEditorsStyles : EditorStyles
    {
        public RichEditEditorsStyles(ISkinOwner skinOwner)
            : base(skinOwner)
        {
        }
        public override string ToString()
        {
            return string.Empty;
        }
    }
    #endregion #RichEditEditorsStyles
    #region RichEditFileManagerStyles
    public class RichEditFileManagerStyles : FileManagerStyles
    {
        private const string ControlStyleName = "ControlStyle";
        public RichEditFileManagerStyles(ISkinOwner owner) : base(owner) { }
        /// <summary>
        /// Hidden from the property grid; both accessors pass straight to the base, so only
        /// visibility differs. Because this uses new rather than override, code holding the base
        /// type reaches the base property directly, with the same result.
        /// </summary>
        [Browsable(false)]
        public new string CssFilePath
        {
            get { return base.CssFilePath; }
            set { base.CssFilePath = value; }
        }
        [Browsable(false)]
        public override string CssPostfix
        {
            get { return base.CssPostfix; }
            set { base.CssPostfix = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable]
        public AppearanceStyleBase Control { get { return GetStyle(ControlStyleName); } }
        protected override void PopulateStyleInfoList(System.Collections.Generic.List<StyleInfo> list)
        {
            base.PopulateStyleInfoList(list);
            // The factory returns a new AppearanceStyleBase on each call, so it never hands out a
            // shared instance.
            list.Add(new StyleInfo(ControlStyleName, () => { return new AppearanceStyleBase(); }));
        }
    }
    #endregion #RichEditFileManagerStyles
    #region RichEditStatusBarStyles
    public class RichEditStatusBarStyles : StylesBase
    {
        public RichEditStatusBarStyles(ISkinOwner owner) : base(owner) { }
        public override string ToString()
        {
            return string.Empty;
        }
    }
    #endregion #RichEditStatusBarStyles
}
