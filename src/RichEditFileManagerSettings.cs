/*
 * Adds a root folder path to the shared file manager settings for selector dialogs. A document
 * selector variant swaps in its own common and upload settings types through the base factories.
 * The remaining classes wrap the general file manager permission, file list and upload settings
 * without adding members.
 */
using System.ComponentModel;
namespace DevExpress.Web.ASPxRichEdit {
    public class RichEditSelectorSettings : RichEditFileManagerSettingsBase {
        public RichEditSelectorSettings(IPropertiesOwner owner)
            : base(owner) {
        }
        [DefaultValue(""), AutoFormatDisable]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string RootFolderUrlPath {
            get { return GetStringProperty("RootFolderUrlPath", ""); }
            set {
                // Skips the write when the value is unchanged, so setting the same path, or "" on
                // a fresh object, leaves stored state untouched.
                if (value == RootFolderUrlPath) return;
                SetStringProperty("RootFolderUrlPath", "", value);
            }
        }
        /// <summary>
        /// Copies the base part first and then the path, all inside one update bracket. A source of
        /// another type copies only what the base understands.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            BeginUpdate();
            try {
                base.Assign(source);
                RichEditSelectorSettings src = source as RichEditSelectorSettings;
                if (src != null) {
                    RootFolderUrlPath = src.RootFolderUrlPath;
                }
            } finally {
                EndUpdate();
            }
        }
    }
    public class RichEditDocumentSelectorSettings : RichEditSelectorSettings {
        public RichEditDocumentSelectorSettings(IPropertiesOwner owner)
            : base(owner) {
        }
        /// <summary>
        /// Called from the base constructor, so CommonSettings holds this subtype from the start
        /// and Assign copies into it.
        /// </summary>
        protected override RichEditFileManagerCommonSettings CreateCommonSettings() {
            return new RichEditDocumentSelectorCommonSettings(Owner);
        }
        protected override RichEditFileManagerUploadSettings CreateUploadSettings() {
            return new RichEditDocumentSelectorUploadSettings(Owner);
        }
    }
    public class RichEditFileManagerPermissionsSettings : FileManagerSettingsPermissions {
        public RichEditFileManagerPermissionsSettings(IPropertiesOwner owner)
            : base(owner) {
        }
    }
    public class RichEditFileManagerFileListSettings : FileManagerSettingsFileList {
        public RichEditFileManagerFileListSettings(IPropertiesOwner owner)
            : base(owner) {
        }
    }
    public class RichEditDocumentSelectorUploadSettings : RichEditFileManagerUploadSettings {
        public RichEditDocumentSelectorUploadSettings(IPropertiesOwner owner)
            : base(owner) {
        }
    }
}
namespace DevExpress.Web.ASPxRichEdit {
    public class RichEditFileManagerCommonSettings : FileManagerSettings {
        public RichEditFileManagerCommonSettings(IPropertiesOwner owner)
            : base(owner) {
        }
    }
    /// <summary>
    /// Allows the document types the save form offers unless the page sets others.
    /// </summary>
    public class RichEditDocumentSelectorCommonSettings : RichEditFileManagerCommonSettings {
        public RichEditDocumentSelectorCommonSettings(IPropertiesOwner owner)
            : base(owner) {
            AllowedFileExtensions = new string[] { ".docx", ".doc", ".rtf", ".txt", ".html", ".mht", ".odt", ".xml", ".epub" };
        }
    }
    public class RichEditFileManagerEditingSettings : FileManagerSettingsEditing {
        public RichEditFileManagerEditingSettings(IPropertiesOwner owner)
            : base(owner) {
        }
    }
    public class RichEditFileManagerFoldersSettings : FileManagerSettingsFolders {
        public RichEditFileManagerFoldersSettings(IPropertiesOwner owner)
            : base(owner) {
        }
    }
    public class RichEditFileManagerToolbarSettings : FileManagerSettingsToolbar {
        public RichEditFileManagerToolbarSettings(IPropertiesOwner owner)
            : base(owner) {
        }
    }
    public class RichEditFileManagerUploadSettings : FileManagerSettingsUpload {
        public RichEditFileManagerUploadSettings(IPropertiesOwner owner)
            : base(owner) {
        }
    }
}
