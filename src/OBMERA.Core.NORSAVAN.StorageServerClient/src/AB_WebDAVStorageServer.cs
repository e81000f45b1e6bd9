/*
 * Stores files on a WebDAV server through AB_WebDAVClient and relays the client's progress and
 * completion events as its own, tagged with the current upload's worker and args. The constructor
 * computes a server-relative folder, empty or /hh/hhhh/hash for a link source URL, and the file
 * path inside it. UploadFile creates that collection and its marker, then PUTs the file. When
 * blocking, it waits on an AutoResetEvent that the completion handler or a failure path sets. Copy
 * and move resolve a destination folder the same way and return the resulting server URL.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.WebDAVClient;

namespace OBMERA.Core.NORSAVAN.StorageServerClient {
	public class AB_WebDAVStorageServer : AB_StorageServer {
		AB_WebDAVClient client;
		string _storageDirectory, _storageURL;
		string _relativeFilePath;

		/// <summary>
		/// Overwritten by each UploadFile call and read by the event handlers, so one instance
		/// serves one upload at a time.
		/// </summary>
		BackgroundWorker _parentUploadWorker;
		DoWorkEventArgs _parentArgs;

		/// <summary>
		/// Non-null only during a blocking upload; both UploadFile and the completion handler check
		/// it before signalling.
		/// </summary>
		AutoResetEvent _waitHandle;
		AB_ILogger _logger = AB_LoggerFactory.am_GetLogger();

		public AB_WebDAVStorageServer(string filename, string baseURL, string username, string password, string linkSourceURL)
			: base(filename, baseURL, linkSourceURL) {
			client = new AB_WebDAVClient(baseURL, username, password);
			client.ae_UploadFileCompleted += client_ae_UploadFileCompleted;
			client.ae_UploadProgressChanged += client_ae_UploadProgressChanged;
			_storageDirectory = _getStorageDirectory(linkSourceURL, filename);
			// Examples: no link source and report.pdf give /report.pdf. A ForURL filename
			// /ab/cdef/abcdef01/report.pdf already starts with "/", so no slash is added. A link
			// source gives /hh/hhhh/hash/report.pdf.
			_storageURL = _storageDirectory + (_filename.StartsWith("/") ? "" : "/") + (_originalFilename ?? _filename);
		}

		/// <summary>
		/// Side effect: overwrites _relativeFilePath, which later successful completion events
		/// report.
		/// </summary>
		string _getStorageDirectory(string linkSourceURL, string filename = null) {
			string storageDirectory = "";
			if (!string.IsNullOrWhiteSpace(linkSourceURL)) {
				_relativeFilePath = am_GetUniqueRelativePath(linkSourceURL, "/", filename);
				storageDirectory = storageDirectory + "/" + _relativeFilePath;
			}
			return storageDirectory;
		}

		/// <summary>
		/// Created, MovedPermanently and MethodNotAllowed, the usual MKCOL reply for an existing
		/// collection, count as success; any other status is logged and thrown. The marker is
		/// written on Created, MethodNotAllowed or a null response but not on MovedPermanently, and
		/// its failure is ignored.
		/// </summary>
		void CreateDirectory(string directory, string linkSourceURL) {
			AB_WebDAVClientResponse r = client.MKCOL(directory, createAllPaths: true);
			if (r != null && r.StatusCode != HttpStatusCode.Created && r.StatusCode != HttpStatusCode.MovedPermanently && r.StatusCode != HttpStatusCode.MethodNotAllowed) {
				_logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Warn, MethodBase.GetCurrentMethod().Name, "MKCOL error: " + directory + ": " + r.StatusCode + " - " + r.StatusDescription);
				throw new ApplicationException("Can't create storage path for " + directory + ": " + r.StatusDescription);
			} else if (r == null || r.StatusCode == HttpStatusCode.Created || r.StatusCode == HttpStatusCode.MethodNotAllowed) {
				try {
					client.PUT_string(directory + "/" + LinkSourceURLFilename, linkSourceURL);
				} catch (Exception) {
				}
			}
		}

		public override void UploadFile(string localFileURL, BackgroundWorker parentUploadWorker, DoWorkEventArgs parentArgs, bool isBlocking = true) {
			_parentUploadWorker = parentUploadWorker;
			_parentArgs = parentArgs;
			string sourcePath = Regex.Replace(localFileURL, @"^file://", "");
			// OK here means no failure so far; any other value skips the PUT, and the completion
			// event has then already been raised.
			HttpStatusCode result = HttpStatusCode.OK;
			try {
				CreateDirectory(_storageDirectory, _linkSourceURL);
			} catch (Exception ex) {
				result = HttpStatusCode.InternalServerError;
				string m = "Create Directory " + _storageURL + ": ";
				// The status comes from the server's HTTP response when there is one; otherwise it
				// stays 500 with the exception message.
				if (ex is WebException && (ex as WebException).Response != null) {
					HttpWebResponse resp = (ex as WebException).Response as HttpWebResponse;
					result = resp.StatusCode;
					_logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Warn, MethodBase.GetCurrentMethod().Name, "MKCOL or PUT " + _storageURL + " WebException " + result + ": " + resp.StatusDescription);
					m += resp.StatusDescription;
				} else {
					_logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Warn, MethodBase.GetCurrentMethod().Name, "MKCOL or PUT " + _storageURL + " Exception " + ex.Message);
					m += ex.Message;
				}
				On_ae_UploadFileCompleted(new AB_UploadFileCompletedEventArgs(result, _parentUploadWorker, _parentArgs, m));
			}
			_waitHandle = null;
			if (result == HttpStatusCode.OK) {
				if (isBlocking) {
					// Created before the PUT so a completion that fires first still finds it; an
					// AutoResetEvent stays signalled until WaitOne, so that early Set is not lost.
					_waitHandle = new AutoResetEvent(false);
				}
				try {
					client.PUT(_storageURL, sourcePath);
				}
				catch (Exception ex) {
					result = HttpStatusCode.InternalServerError;
					string m = "Upload " + _storageURL + ": ";
					if (ex is WebException && (ex as WebException).Response != null) {
						HttpWebResponse resp = (ex as WebException).Response as HttpWebResponse;
						result = resp.StatusCode;
						_logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Warn, MethodBase.GetCurrentMethod().Name, _storageURL + " WebException " + result + ": " + resp.StatusDescription);
						m += resp.StatusDescription;
					} else {
						_logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Warn, MethodBase.GetCurrentMethod().Name, _storageURL + " Exception " + ex.Message);
						m += ex.Message;
					}
					On_ae_UploadFileCompleted(new AB_UploadFileCompletedEventArgs(result, _parentUploadWorker, _parentArgs, m));
					if (_waitHandle != null) {
						_waitHandle.Set();
					}
				}
			}
			// A non-blocking call skips this and returns while the upload may still run;
			// completion then arrives only through the event.
			if (_waitHandle != null) {
				_waitHandle.WaitOne();
				_waitHandle.Dispose();
				_waitHandle = null;
			}
		}

		public override void DeleteFile() {
			AB_WebDAVClientResponse r = client.DELETE_File(_storageURL);
			// Any status of 300 or above, redirects included, is thrown with the server's
			// description.
			if ((int)r.StatusCode > 299) {
				throw new ApplicationException(r.StatusDescription);
			}
		}

		public override string CopyFile(string destinationLinkSourceURL = null, string destinationFilename = null, bool allowOverwrite = true) {
			// Without a destination link source the copy stays in the current folder; the name
			// defaults to the original or current filename. CopyFile creates the destination
			// folder in either case.
			string destinationStorageDirectory = string.IsNullOrWhiteSpace(destinationLinkSourceURL) ? _storageDirectory : _getStorageDirectory(destinationLinkSourceURL, destinationFilename);
			string filename = !string.IsNullOrWhiteSpace(destinationFilename) ? destinationFilename : _originalFilename ?? _filename;
			string destinationFilePath = String.Join("/", destinationStorageDirectory, filename);
			CreateDirectory(destinationStorageDirectory, destinationLinkSourceURL);
			AB_WebDAVClientResponse r = client.COPY(_storageURL, destinationFilePath, allowOverwrite);
			if ((int)r.StatusCode > 299) {
				throw new ApplicationException(r.StatusDescription);
			}
			return client.ap_ServerURL + "/" + destinationFilePath;
		}

		public override string MoveFile(string destinationLinkSourceURL = null, string destinationFilename = null, bool allowOverwrite = true) {
			string destinationStorageDirectory = string.IsNullOrWhiteSpace(destinationLinkSourceURL) ? _storageDirectory : _getStorageDirectory(destinationLinkSourceURL, destinationFilename);
			string filename = !string.IsNullOrWhiteSpace(destinationFilename) ? destinationFilename : _originalFilename ?? _filename;
			string destinationFilePath = String.Join("/", destinationStorageDirectory, filename);
			// Move creates a folder only for a new link source, because an unchanged destination
			// is the existing folder of the file.
			if (!string.IsNullOrWhiteSpace(destinationLinkSourceURL)) {
				CreateDirectory(destinationStorageDirectory, destinationLinkSourceURL);
			}
			AB_WebDAVClientResponse r = client.MOVE(_storageURL, destinationFilePath, allowOverwrite);
			if ((int)r.StatusCode > 299) {
				throw new ApplicationException(r.StatusDescription);
			}
			return client.ap_ServerURL + "/" + destinationFilePath;
		}

		void client_ae_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e) {
			On_ae_UploadProgressChanged(new AB_UploadProgressChangedEventArgs(e.BytesSent, e.TotalBytesToSend, e.ProgressPercentage, _parentUploadWorker, _parentArgs));
		}

		/// <summary>
		/// Maps the client's outcome to a completion event: cancellation becomes 500 "Cancelled",
		/// and an error takes the HTTP status when a response exists, else 500. Success reports
		/// Created with the returned location, and an empty location is reported as a 500 failure.
		/// </summary>
		void client_ae_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e) {
			WebClient webClient = sender as WebClient;
			if (e.Cancelled) {
				On_ae_UploadFileCompleted(new AB_UploadFileCompletedEventArgs(HttpStatusCode.InternalServerError, _parentUploadWorker, _parentArgs, "Cancelled"));
			} else if (e.Error != null) {
				HttpStatusCode statusCode = HttpStatusCode.InternalServerError;
				string statusMessage = null;
				if (e.Error is WebException && (e.Error as WebException).Response is HttpWebResponse) {
					HttpWebResponse resp = (e.Error as WebException).Response as HttpWebResponse;
					statusCode = resp.StatusCode;
					statusMessage = resp.StatusDescription;
				} else {
					statusMessage = e.Error.Message;
				}
				On_ae_UploadFileCompleted(new AB_UploadFileCompletedEventArgs(statusCode, _parentUploadWorker, _parentArgs, statusMessage));
			} else {
				// Prefers the server's Location header and falls back to the URI passed as the
				// upload's user state.
				string locationURL = webClient.ResponseHeaders[HttpResponseHeader.Location] ?? (e.UserState as Uri).ToString();
				if (!string.IsNullOrWhiteSpace(locationURL)) {
					On_ae_UploadFileCompleted(new AB_UploadFileCompletedEventArgs(HttpStatusCode.Created, locationURL, _baseURL, _relativeFilePath, _parentUploadWorker, _parentArgs));
				} else {
					HttpStatusCode statusCode = HttpStatusCode.InternalServerError;
					string statusMessage = null;
					if (e.Error is WebException) {
						HttpWebResponse resp = (e.Error as WebException).Response as HttpWebResponse;
						if (resp.StatusCode != HttpStatusCode.OK) { statusCode = resp.StatusCode; }
						statusMessage = resp.StatusDescription;
					} else {
						statusMessage = e.Error != null ? e.Error.Message : null;
					}
					On_ae_UploadFileCompleted(new AB_UploadFileCompletedEventArgs(statusCode, _parentUploadWorker, _parentArgs, statusMessage));
				}
			}
			// Set on every outcome, releasing a blocked UploadFile.
			if (_waitHandle != null) {
				_waitHandle.Set();
			}
		}
	}
}
