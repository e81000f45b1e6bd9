/*
 * Holds two plain data classes for file uploads: settings for an upload control, whose constructor
 * fills in default labels, element IDs and CSS classes, and a per-file response item whose
 * lowercase property names are used as they stand.
 */
namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_FileUploadControl
    {
        public string ControlLabel { get; set; } // Add files
        public string ControlIcon { get; set; }
        public string InputControlID { get; set; } // Fileupload
        public string ProgressID { get; set; } //progress
        public string FileListID { get; set; } // files
        public string ButtonClass { get; set; } //btn-success
        public string ProgressClass { get; set; } //progress-bar-success
        public string UploadController { get; set; }
        public string UploadAction { get; set; }
        public string DeleteAction { get; set; }

        public string LabelProcessing { get; set; }
        public string LabelAbort { get; set; }
        public string LabelUpload { get; set; }
        public string MessageFailed { get; set; }

        /// <summary>
        /// Every property gets a default here except UploadController, UploadAction and
        /// DeleteAction, which stay null until the caller sets them.
        /// </summary>
        public AB_FileUploadControl()
        {
            ControlIcon = "glyphicon-plus";
            // Label and message texts are read from the DescriptionResource resources rather than
            // fixed in code.
            ControlLabel = Resources.DescriptionResource.AB_FileUploadControl_Add_files;

            LabelProcessing = Resources.DescriptionResource.AB_FileUploadControl_Processing;
            LabelAbort = Resources.DescriptionResource.AB_FileUploadControl_Abort;
            LabelUpload = Resources.DescriptionResource.AB_FileUploadControl_Upload;
            MessageFailed = Resources.DescriptionResource.AB_FileUploadControl_File_upload_failed;

            // Element IDs and CSS classes are fixed strings that a caller may overwrite after
            // construction.
            InputControlID = "fileupload";
            ProgressID = "progress";
            FileListID = "files";

            ButtonClass = "btn-success";
            ProgressClass = "progress-bar-success";
        }
    }

    public class AB_FileUploadControlResponseItem   //server response item
    {
        public string name { get; set; }
        /// <summary>
        /// Size is a long, so file sizes beyond the int range still fit.
        /// </summary>
        public long size { get; set; }
        public string url { get; set; }
        public string thumbnailUrl { get; set; }
        public string deleteUrl { get; set; }
        public string deleteType { get; set; }
        public string error { get; set; }
    }
}
