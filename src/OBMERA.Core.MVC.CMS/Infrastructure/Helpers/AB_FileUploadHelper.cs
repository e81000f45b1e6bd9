/*
 * Saves each non-empty file posted in a request into its own new GUID-named folder under a temp
 * directory, which is the system temp path when none is given. Each saved path is registered with
 * the running AB_MvcApplication for deletion when the session ends, and the posted file is
 * returned paired with its saved path. HttpContext.Current must be set and its application must be
 * an AB_MvcApplication.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.CMS.Infrastructure.Helpers
{
	public static class AB_FileUploadHelper
	{
        public static List<AB_UploadedFile> am_GetUploadedFiles(HttpRequestBase request, string tempPath = null)
		{
			if (string.IsNullOrWhiteSpace(tempPath))
			{
				tempPath = Path.GetTempPath();
			}

			var uploadedFiles = new List<AB_UploadedFile>();
			for (int a = 0; a < request.Files.Count; a++)
			{
				var theFile = request.Files[a];

				var contentLength = Convert.ToUInt64(theFile.ContentLength);
				// Zero-length entries, such as file inputs left empty, are skipped.
				if (contentLength > 0)
				{
					// move to temp path so it doesnt get disposed
					string saveFilePath = Path.Combine(Directory.CreateDirectory(Path.Combine(tempPath, Guid.NewGuid().ToString("N"))).FullName, Path.GetFileName(theFile.FileName));
					theFile.SaveAs(saveFilePath);

					(HttpContext.Current.ApplicationInstance as Base.AB_MvcApplication).am_DeleteTempFileWhenSessionEnds(saveFilePath);

					// add to our list to return
					uploadedFiles.Add(new AB_UploadedFile(theFile, saveFilePath));
				}
			}
			return uploadedFiles;
		}
	}

    /// <summary>
    /// Pairs the posted file with the path it was saved to, both set once in the constructor.
    /// </summary>
    public class AB_UploadedFile
    {
        public HttpPostedFileBase ap_FileInfo { get; private set; }
        public string ap_SavePath { get; private set; }

        public AB_UploadedFile(HttpPostedFileBase fileInfo, string savePath)
        {
            ap_FileInfo = fileInfo;
            ap_SavePath = savePath;
        }
    }
}
