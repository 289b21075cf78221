/*
 * Groups seven file manager sub-settings objects under one settings object for the rich editor.
 * The constructor builds each child once through a protected virtual factory, and the children are
 * exposed as getter-only inner properties, so markup and the designer fill their contents rather
 * than replacing them. Assign copies a source's base state and then each child in turn, and
 * GetStateManagedObjects hands the same seven children over so they take part in view state.
 */
using System.ComponentModel;
using System.Web.UI;
namespace DevExpress.Web.ASPxRichEdit {
    public class RichEditFileManagerSettingsBase : ASPxRichEditSettingsBase {
        RichEditFileManagerCommonSettings commonSettings;
        RichEditFileManagerEditingSettings editingSettings;
        RichEditFileManagerFoldersSettings foldersSettings;
        RichEditFileManagerToolbarSettings toolbarSettings;
        RichEditFileManagerUploadSettings uploadSettings;
        RichEditFileManagerPermissionsSettings permissionSettings;
        RichEditFileManagerFileListSettings fileListSettings;
        /// <summary>
        /// Each child is created here and never reassigned, so references handed out by the
        /// properties stay valid for the object's lifetime. The factories are virtual and run
        /// during this base constructor, before any derived constructor body, so an override must
        /// not rely on fields a subclass sets in its own constructor.
        /// </summary>
        public RichEditFileManagerSettingsBase(IPropertiesOwner owner)
            : base(owner) {
            this.commonSettings = CreateCommonSettings();
            this.editingSettings = CreateEditingSettings();
            this.foldersSettings = CreateFoldersSettings();
            this.toolbarSettings = CreateToolbarSettings();
            this.uploadSettings = CreateUploadSettings();
            this.permissionSettings = CreatePermissionsSettings();
            this.fileListSettings = CreateFileListSettings();
        }
        /// <summary>
        /// Default factory, which a subclass may override to return a derived settings type. Every
        /// factory passes the same Owner, so all children report to one owner.
        /// </summary>
        protected virtual RichEditFileManagerCommonSettings CreateCommonSettings() {
            return new RichEditFileManagerCommonSettings(Owner);
        }
        protected virtual RichEditFileManagerEditingSettings CreateEditingSettings() {
            return new RichEditFileManagerEditingSettings(Owner);
        }
        protected virtual RichEditFileManagerFoldersSettings CreateFoldersSettings() {
            return new RichEditFileManagerFoldersSettings(Owner);
        }
        protected virtual RichEditFileManagerToolbarSettings CreateToolbarSettings() {
            return new RichEditFileManagerToolbarSettings(Owner);
        }
        protected virtual RichEditFileManagerUploadSettings CreateUploadSettings() {
            return new RichEditFileManagerUploadSettings(Owner);
        }
        protected virtual RichEditFileManagerPermissionsSettings CreatePermissionsSettings() {
            return new RichEditFileManagerPermissionsSettings(Owner);
        }
        protected virtual RichEditFileManagerFileListSettings CreateFileListSettings() {
            return new RichEditFileManagerFileListSettings(Owner);
        }
        /// <summary>
        /// DesignerSerializationVisibility.Content and PersistenceMode.InnerProperty make the
        /// designer and page parser write into this existing object as a nested tag, which is why
        /// no setter is needed. The other six properties follow the same pattern.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatDisable]
        public RichEditFileManagerCommonSettings CommonSettings { get { return commonSettings; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatDisable]
        public RichEditFileManagerEditingSettings EditingSettings { get { return editingSettings; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatDisable]
        public RichEditFileManagerFoldersSettings FoldersSettings { get { return foldersSettings; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatDisable]
        public RichEditFileManagerToolbarSettings ToolbarSettings { get { return toolbarSettings; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatDisable]
        public RichEditFileManagerUploadSettings UploadSettings { get { return uploadSettings; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatDisable]
        public RichEditFileManagerPermissionsSettings PermissionSettings { get { return permissionSettings; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatDisable]
        public RichEditFileManagerFileListSettings FileListSettings { get { return fileListSettings; } }
        /// <summary>
        /// Copies in place: each child receives the source child's values through its own Assign,
        /// so the target keeps its own child instances. If source is not a
        /// RichEditFileManagerSettingsBase, only the base part is copied and the children stay
        /// unchanged. The finally makes EndUpdate pair with BeginUpdate even when a nested Assign
        /// throws.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            BeginUpdate();
            try {
                base.Assign(source);
                RichEditFileManagerSettingsBase src = source as RichEditFileManagerSettingsBase;
                if (src != null) {
                    CommonSettings.Assign(src.CommonSettings);
                    EditingSettings.Assign(src.EditingSettings);
                    FoldersSettings.Assign(src.FoldersSettings);
                    ToolbarSettings.Assign(src.ToolbarSettings);
                    UploadSettings.Assign(src.UploadSettings);
                    PermissionSettings.Assign(src.PermissionSettings);
                    FileListSettings.Assign(src.FileListSettings);
                }
            } finally {
                EndUpdate();
            }
        }
        /// <summary>
        /// Lists the same seven children the constructor created. A child added to the class needs
        /// an entry here as well as in Assign.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return new IStateManager[] {
                CommonSettings,
                EditingSettings,
                FoldersSettings,
                ToolbarSettings,
                UploadSettings,
                PermissionSettings,
                FileListSettings
            };
        }
    }
}
