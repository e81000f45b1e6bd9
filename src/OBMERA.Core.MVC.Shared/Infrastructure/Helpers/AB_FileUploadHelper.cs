/*
 * Copies each non-empty file posted with the request into its own new subfolder of a temp
 * directory, and returns each file paired with the path it was saved to. Each saved path is also
 * handed to the running application to be deleted when the session ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using OBMERA.Core.MVC.Shared.Infrastructure.Helpers;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    public static class AB_FileUploadHelper
    {
        public static List<AB_UploadedFile> am_GetUploadedFiles( HttpRequestBase request , string tempPath = null )
        {
            // A null, empty or whitespace path falls back to the system temp folder.
            if ( string.IsNullOrWhiteSpace( tempPath ) )
            {
                tempPath = Path.GetTempPath();
            }

            List<AB_UploadedFile> uploadedFiles = new List<AB_UploadedFile>();
            for ( int i = 0 ; i < request.Files.Count ; i++ )
            {
                HttpPostedFileBase uploadedFile = request.Files[ i ];
                ulong intFileSize = Convert.ToUInt64( uploadedFile.ContentLength );

                // Zero-length entries are skipped, so the result can hold fewer items than
                // request.Files.Count.
                if ( intFileSize != 0 )
                {
                    // A fresh GUID-named folder per file keeps two uploads with the same name from
                    // overwriting each other.
                    string saveFolder = Directory.CreateDirectory( Path.Combine( tempPath , Guid.NewGuid().ToString( "N" ) ) ).FullName;
                    // GetFileName keeps only the name part of the client-sent file name.
                    string savePath = Path.Combine( saveFolder , Path.GetFileName( uploadedFile.FileName ) );
                    uploadedFile.SaveAs( savePath );
                    ( HttpContext.Current.ApplicationInstance as AB_MvcApplication ).am_DeleteTempFileWhenSessionEnds( savePath );
                    uploadedFiles.Add( new AB_UploadedFile( uploadedFile , savePath ) );
                }
            }
            return uploadedFiles;
        }
    }

    public class AB_UploadedFile
    {
        public HttpPostedFileBase ap_FileInfo { get; private set; }
        public string ap_SavePath { get; private set; }
        public AB_UploadedFile( HttpPostedFileBase fileInfo , string savePath )
        {
            ap_FileInfo = fileInfo;
            ap_SavePath = savePath;
        }
    }
}
