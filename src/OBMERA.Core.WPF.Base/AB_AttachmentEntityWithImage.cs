/*
 * Wraps an attachment entity for WPF display, adding selection and upload-progress state that
 * tells bindings about changes through PropertyChanged, plus a small icon that is loaded on first
 * use. The icon is looked up by media type first, then by the URL's extension, in shared caches on
 * AB_AttachmentTaskPane. The shell is asked only on a cache miss, and a generic image is the
 * fallback. am_Wrap and am_UnWrap convert between the plain entity and this wrapper by copying
 * same-named properties, so a caller wraps before binding and unwraps before passing the entity
 * back.
 */
namespace OBMERA.Core.WPF.Base
{
    #region Using
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.ShellIcons;
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Windows;
    using System.Windows.Media.Imaging;
    #endregion

    public class AB_AttachmentEntityWithImage : AB_AttachmentEntity, INotifyPropertyChanged
    {
        #region Private Fields
        private bool _isSelected;
        private int _uploadProgress;
        private bool _isUploading;
        #endregion
        #region Private Fields
        private BitmapImage _image;
        #endregion

        #region Properties
        public bool ap_IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    am_SignalChange("ap_IsSelected");
                }
            }
        }
        public int ap_UploadProgress
        {
            get { return _uploadProgress; }
            set
            {
                if (_uploadProgress != value)
                {
                    _uploadProgress = value;
                    am_SignalChange("ap_UploadProgress");
                }
            }
        }
        public bool ap_IsUploading
        {
            get { return _isUploading; }
            set
            {
                if (_isUploading != value)
                {
                    _isUploading = value;
                    am_SignalChange("ap_IsUploading");
                    // ap_ProgressVisibility is derived from this flag and has no setter, so its
                    // change must be raised here or bound controls keep showing the old
                    // visibility.
                    am_SignalChange("ap_ProgressVisibility");
                }
            }
        }
        public Visibility ap_ProgressVisibility
        {
            get 
            {
                if (ap_IsUploading) return Visibility.Visible;
                else return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Plain auto-property: assigning it raises no PropertyChanged, so a binding sees only the
        /// value present when it reads.
        /// </summary>
        public String ap_ProgressMessage { get; set; }

        public BitmapImage Image 
        {
            get 
            {
                // Resolved on first read. The fallback normally leaves _image non-null, so the
                // lookup runs once; it runs again only if the generic image also came back null.
                if (_image == null) _AssignImageToAttachmentEntity();
                return _image;
            } 
        }
        #endregion

        #region Constructors
        #endregion
        #region Public Static Methods
        public static AB_AttachmentEntityWithImage am_Wrap(AB_AttachmentEntity entity)
        {
            // The as-cast yields null if the copy returns an object of another type.
            AB_AttachmentEntityWithImage unversioned = entity.am_CopyPropertiesWithCommonNames(typeof(AB_AttachmentEntityWithImage)) as AB_AttachmentEntityWithImage;
            return unversioned;
        }

        public static AB_AttachmentEntity am_UnWrap(AB_AttachmentEntityWithImage entity)
        {
            AB_AttachmentEntity unversioned = entity.am_CopyPropertiesWithCommonNames(typeof(AB_AttachmentEntity)) as AB_AttachmentEntity;
            return unversioned;
        }
        #endregion
        #region Private Methods
        private void _AssignImageToAttachmentEntity()
        {
            _image = null;

            // Any exception from the lookups, such as one from a null AttachmentURL, is swallowed
            // so that the generic image below is still used.
            try
            {
                /// Try first by retrieving the icon from the media type in the AttachmentEntity.
                if (!string.IsNullOrWhiteSpace(AttachmentMediaType))
                {
                    // A cache hit returns the stored value even when it is null, so a media type
                    // the shell had no icon for is not retried and control falls through to the
                    // extension lookup.
                    if (!AB_AttachmentTaskPane.ImageForMediaType.TryGetValue(AttachmentMediaType, out _image))
                    {
                        // If not cached, get it from System
                        System.Drawing.Icon sysIcon = AB_ShellIcons.IconFromMediaType(AttachmentMediaType, AB_ShellIcons.SystemIconSize.Small);
                        // The next line caches the result even when it is null, which lets later
                        // hits skip the shell call.
                        if (sysIcon != null) _image = AB_ShellIcons.ConvertIconToBitmap(sysIcon);
                        // Whatever is retrieved, we cache it to be nice.
                        AB_AttachmentTaskPane.ImageForMediaType.Add(AttachmentMediaType, _image);
                    }
                }

                /// If we still don't have an image, get the extension and build it from that or get a 
                /// cached icon that was built from the extension.
                if (_image == null)
                {
                    // Finds the last dot, and Substring from there keeps the dot:
                    // "docs/report.pdf" gives ".pdf" as both cache key and shell lookup. With no
                    // dot, _image stays null for the generic fallback.
                    int lastSlashIndex = AttachmentURL.LastIndexOf('.');

                    if (lastSlashIndex >= 0)
                    {
                        string ext = AttachmentURL.Substring(lastSlashIndex);
                        if (!AB_AttachmentTaskPane.ImageForExtension.TryGetValue(ext, out _image))
                        {
                            // If not cached, get it from System
                            System.Drawing.Icon sysIcon = AB_ShellIcons.IconFromExtension(AttachmentURL.Substring(lastSlashIndex), AB_ShellIcons.SystemIconSize.Small);
                            if (sysIcon != null) _image = AB_ShellIcons.ConvertIconToBitmap(sysIcon);
                            // Whatever is retrieved, we cache it to be nice.
                            AB_AttachmentTaskPane.ImageForExtension.Add(ext, _image);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            /// Throw up our hands and display a generic case.
            if (_image == null)
            {
                 // The as-cast gives null if the created image source is not a BitmapImage.
                 _image = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource("atmt-icon.png", false, false) as BitmapImage;
   
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void am_SignalChange(String PropertyName)
        {
            // Bindings update only when the string passed in matches the property's name exactly.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
        #endregion
    }
}
