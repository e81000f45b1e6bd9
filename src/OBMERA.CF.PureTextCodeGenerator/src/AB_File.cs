using System;
using System.IO;

namespace OBMERA.CF.PureTextCodeGenerator
{
    /// <summary>
    /// Represents a file on the filesystem.
    /// </summary>
    public class AB_File
    {
        private string _FileContents;

        /// <summary>
        /// The file contents have been changed.
        /// </summary>
        public event EventHandler ae_FileContentsChanged;

        /// <summary>
        /// The file contents are about to be changed.
        /// </summary>
        public event EventHandler ae_FileContentsChanging;

        /// <summary>
        /// Fires the FileContentsChanged event
        /// </summary>
        private void _fireContentsChanged()
        {
            if (this.ae_FileContentsChanged != null)
            {
                this.ae_FileContentsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fires the FileContentsChanging event
        /// </summary>
        private void _fireContentsChanging()
        {
            if (this.ae_FileContentsChanging != null)
            {
                this.ae_FileContentsChanging(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AB_File() { }

        /// <summary>
        /// Constructor; constructs an object for the specified file.
        /// </summary>
        /// <param name="fullFilePath"></param>
        public AB_File(string fullFilePath)
        {
            if (String.IsNullOrWhiteSpace(fullFilePath) == false)
            { this.ap_FileInfo = new FileInfo(fullFilePath); }
        }

        /// <summary>
        /// Gets or sets the FileInfo for the file this represents.
        /// </summary>
        public System.IO.FileInfo ap_FileInfo { get; set; }

        /// <summary>
        /// Gets or sets the contents of the file this represents.
        /// </summary>
        public string ap_FileContents
        {
            get
            {
                if (this._FileContents == null)
                {
                    try
                    { this._FileContents = System.IO.File.ReadAllText(this.ap_FileInfo.FullName); }
                    catch (Exception)
                    {
                        this._FileContents = String.Empty;
                    }
                }
                return this._FileContents;
            }

            set
            {
                if (value != null && value != this._FileContents)
                {
                    this._FileContents = value;
                    // Fires the FileContentsChanging event.
                    this._fireContentsChanging();
                    System.IO.File.WriteAllText(this.ap_FileInfo.FullName, this.ap_FileContents.TrimStart());
                    // Fires the FileContentsChanged event.
                    this._fireContentsChanged();
                }
            }
        }
    }
}
