using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.StorageServerClient {
	public class AB_LocalFileStorageServer : AB_StorageServer {
		string _storageDirectory, _storagePath, _storageURL;
		string _relativePath;
		public AB_LocalFileStorageServer(string filename, string baseURL, string username, string password, string linkSourceURL) : base(filename, baseURL, linkSourceURL) {
			_storageURL = _baseURL;
			_storageDirectory = UrlDecode(Regex.Replace(_baseURL, @"^file://", ""));
			if (!string.IsNullOrWhiteSpace(linkSourceURL)) {
				// The relative path has the form hh\hhhh\<32-hex hash>, so the file lands three
				// folders below the base directory.
				_relativePath = am_GetUniqueRelativePath(_linkSourceURL, "\\", filename);
				_storageDirectory = _storageDirectory + "\\" + _relativePath;
				_storageURL = _storageURL + "\\" + _relativePath;
			}
			_storagePath = _storageDirectory + "\\" + _filename;
			// Only the returned URL gets the filename escaped; _storagePath keeps it raw for
			// File.Copy and File.Delete.
			_storageURL = _storageURL + "\\" + Uri.EscapeDataString(_filename);
		}
		public override void UploadFile(string localFileURL, BackgroundWorker parentUploadWorker, DoWorkEventArgs parentArgs, bool isBlocking = true) {
			if (!Directory.Exists(_storageDirectory)) {
				Directory.CreateDirectory(_storageDirectory);
				// The marker is written only when the folder is first created, so an existing
				// folder keeps its original marker.
				File.WriteAllText(_storageDirectory + "\\" + LinkSourceURLFilename, _linkSourceURL, Encoding.UTF8);
			}
			string sourcePath = Regex.Replace(localFileURL, @"^file://", "");
			FileInfo sourceFileInfo = new FileInfo(sourcePath);
			long bytesSent = 0;
			long totalBytes = sourceFileInfo.Length;
			On_ae_UploadProgressChanged(new AB_UploadProgressChangedEventArgs(bytesSent, totalBytes, 0, parentUploadWorker, parentArgs));
			File.Copy(sourcePath, _storagePath, true);
			On_ae_UploadProgressChanged(new AB_UploadProgressChangedEventArgs(totalBytes, totalBytes, 100, parentUploadWorker, parentArgs));
			On_ae_UploadFileCompleted(new AB_UploadFileCompletedEventArgs(HttpStatusCode.Created, _storageURL, _baseURL, _relativePath, parentUploadWorker, parentArgs));
		}

		public override void DeleteFile() {
			File.Delete(_storagePath);
			try {
				List<string> files = Directory.GetFiles(_storageDirectory).Where(f => !f.EndsWith("Thumbs.db")).ToList();
				// Folders are removed only when the marker is the last file left, ignoring
				// Thumbs.db. The code then climbs to the four-hex and two-hex levels and deletes
				// each only if it has no subdirectories. The empty catch ignores any failure in
				// this cleanup.
				if (files.Count() == 1 && files[0].EndsWith(LinkSourceURLFilename)) {
					File.Delete(_storageDirectory + "\\" + LinkSourceURLFilename);
					Directory.Delete(_storageDirectory);
					_storageDirectory = _storageDirectory.Substring(0, _storageDirectory.LastIndexOf('\\'));
					if (Directory.GetDirectories(_storageDirectory).Count() == 0) {
						Directory.Delete(_storageDirectory);
						_storageDirectory = _storageDirectory.Substring(0, _storageDirectory.LastIndexOf('\\'));
						if (Directory.GetDirectories(_storageDirectory).Count() == 0) {
							Directory.Delete(_storageDirectory);
						}
					}
				}
			} catch (Exception) {
			}
		}
	}
}
