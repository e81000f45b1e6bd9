/*
 * Base class and factory for the storage backends that hold uploaded files. ForURL splits a stored
 * file URL into a base URL and filename. ForFileUnderURL then picks a subclass from the URL
 * scheme. The base versions of upload, delete, copy and move throw NotSupportedException, and
 * subclasses override what they support. Results come back through two events that carry the
 * caller's BackgroundWorker and DoWorkEventArgs, and am_GetUniqueRelativePath gives the local and
 * WebDAV backends the same hashed folder layout.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.StorageServerClient {
	public class AB_StorageServer {
		/// <summary>
		/// Name of the marker file that the local and WebDAV backends write into each hashed
		/// folder, holding the link source URL.
		/// </summary>
		protected readonly string LinkSourceURLFilename = ".linkSourceURL";

		protected string _baseURL;
		protected string _filename;
		protected string _linkSourceURL;
		/// <summary>
		/// Set only by ForURL, to the decoded last URL segment before any hashed folder is prefixed
		/// to _filename.
		/// </summary>
		protected string _originalFilename;

		/// <summary>
		/// Matches a hashed folder tail like /ab/cdef/abcdef01 as produced by
		/// am_GetUniqueRelativePath with "/" separators.
		/// </summary>
		protected static Regex HashedPathRegex = new Regex("(/[0-9a-fA-F]{2}/[0-9a-fA-F]{4}/[0-9a-fA-F]+)");

		public static AB_StorageServer ForURL(string storageURL, string username, string password) {
			int lastSeparatorIndex = storageURL.LastIndexOf('\\');
			if (lastSeparatorIndex == -1) {
				lastSeparatorIndex = storageURL.LastIndexOf('/');
			}
			if (lastSeparatorIndex == -1) {
				throw new ApplicationException("Can't find filename in " + storageURL);
			}
			string filename = UrlDecode(storageURL.Substring(lastSeparatorIndex + 1));
			string originalFilename = filename;
			string pathURL = storageURL.Substring(0, lastSeparatorIndex);
			if (HashedPathRegex.IsMatch(pathURL)) {
				filename = HashedPathRegex.Match(pathURL).Groups[1].Value + "/" + filename;
				pathURL = HashedPathRegex.Replace(pathURL, "");
			}
			var storageServer = ForFileUnderURL(filename, pathURL, username, password);
			storageServer._originalFilename = originalFilename;
			return storageServer;
		}

		public static AB_StorageServer ForFileUnderURL(string filename, string baseURL, string username, string password, string linkSourceURL = "") {
			if (baseURL.Equals("file:///")) {
				return new AB_InPlaceStorageServer(filename, baseURL, username, password, linkSourceURL);
			} else if (Regex.IsMatch(baseURL, @"^file://")) {
				return new AB_LocalFileStorageServer(filename, baseURL, username, password, linkSourceURL);
			} else if (Regex.IsMatch(baseURL, @"^https?://")) {
				return new AB_WebDAVStorageServer(filename, baseURL, username, password, linkSourceURL);
			} else if (Regex.IsMatch(baseURL, @"^s?ftp://")) {
				return new AB_FTPStorageServer(filename, baseURL, username, password, linkSourceURL);
			} else {
				throw new ArgumentException("Unimplemented storage server url scheme: " + baseURL, "baseURL");
			}
		}
		/// <summary>
		/// Turns '+' into a space, then decodes each run of consecutive %XX escapes as one UTF-8
		/// byte sequence so multi-byte characters survive, e.g. caf%C3%A9+bar becomes café bar.
		/// </summary>
		protected static string UrlDecode(string encoded) {
			return Regex.Replace(Regex.Replace(encoded, @"\+", " "), "(%[0-9a-fA-F][0-9a-fA-F])+", (m) => {
				return Encoding.UTF8.GetString(m.Value.Split(new[] { '%' }, StringSplitOptions.RemoveEmptyEntries).Select(h => Convert.ToByte(h, 16)).ToArray());
			});
		}

		protected AB_StorageServer(string filename, string baseURL, string linkSourceURL) {
			_filename = filename;
			_baseURL = baseURL;
			_linkSourceURL = linkSourceURL;
		}

		/// <summary>
		/// Keeps only the module segment and the first character after it, e.g. /module:7/orders/
		/// becomes module:7//o. With filename report.pdf and "/" this becomes module:7//o/R, and
		/// its MD5 hex h gives h[0..2]/h[2..6]/h. Files with the same module, first character and
		/// uppercased first filename letter therefore share a folder.
		/// </summary>
		protected string am_GetUniqueRelativePath(string linkSourceURL, string pathSeparator, string filename) {
			string relativePathString = Regex.Replace(linkSourceURL, @"/(module:\d+/)(.)(.*)/", "$1/$2");
			if (!string.IsNullOrWhiteSpace(filename)) {
				relativePathString = string.Join(pathSeparator, relativePathString, filename.Substring(0, 1).ToUpperInvariant());
			}
			var hash = getHash(relativePathString);
			return string.Join(pathSeparator, hash.Substring(0, 2), hash.Substring(2, 4), hash);
		}

		/// <summary>
		/// Returns the MD5 digest as 32 lowercase hex characters, so the fixed substrings taken by
		/// the caller are always in range.
		/// </summary>
		private string getHash(string str) {
			var md5 = new MD5CryptoServiceProvider();
			byte[] originalBytes = new UTF8Encoding().GetBytes(str);
			byte[] encodedBytes = md5.ComputeHash(originalBytes);

			var b = new StringBuilder();
			foreach (var hashByte in encodedBytes) {
				b.AppendFormat("{0:x2}", hashByte);
			}

			return b.ToString();
		}

		public virtual void UploadFile(string localFileURL, BackgroundWorker parentUploadWorker, DoWorkEventArgs parentArgs, bool isBlocking = true) {
			throw new NotSupportedException("Upload is not supported by this storage server.");
		}

		public event EventHandler<AB_UploadFileCompletedEventArgs> ae_UploadFileCompleted;
		public event EventHandler<AB_UploadProgressChangedEventArgs> ae_UploadProgressChanged;

		/// <summary>
		/// The handler is copied to a local before the null check, so a subscriber removed between
		/// check and call cannot cause a null invocation.
		/// </summary>
		protected virtual void On_ae_UploadFileCompleted(AB_UploadFileCompletedEventArgs e) {
			EventHandler<AB_UploadFileCompletedEventArgs> handler = ae_UploadFileCompleted;
			if (handler != null) {
				handler(this, e);
			}
		}
		protected void On_ae_UploadProgressChanged(AB_UploadProgressChangedEventArgs e) {
			EventHandler<AB_UploadProgressChangedEventArgs> handler = ae_UploadProgressChanged;
			if (handler != null) {
				handler(this, e);
			}
		}

		public virtual void DeleteFile() {
			throw new NotSupportedException("Delete is not supported by this storage server.");
		}

		public virtual string CopyFile(string destinationLinkSourceURL = null, string destinationFilename = null, bool allowOverwrite = true) {
			throw new NotSupportedException("Copy is not supported by this storage server.");
		}

		public virtual string MoveFile(string destinationLinkSourceURL = null, string destinationFilename = null, bool allowOverwrite = true) {
			throw new NotSupportedException("Move is not supported by this storage server.");
		}
	}

	/// <summary>
	/// On success, location is the full file URL, storage root the backend's base URL, and relative
	/// path the hashed folder; failures leave all three null.
	/// </summary>
	public class AB_UploadFileCompletedEventArgs : EventArgs {
		public readonly HttpStatusCode ap_Status;
		public readonly string ap_StatusMessage;
		public readonly string ap_LocationURL;
		public readonly string ap_StorageRootPath;
		public readonly string ap_RelativeFilePath;

		public readonly BackgroundWorker ap_ParentUploadWorker;
		public readonly DoWorkEventArgs ap_ParentArgs;

		/// <summary>
		/// Failure form: only status, message and the caller's worker and args are set.
		/// </summary>
		public AB_UploadFileCompletedEventArgs(HttpStatusCode status, BackgroundWorker parentUploadWorker, DoWorkEventArgs parentArgs, string statusMessage = null) : this(status, null, null, null, parentUploadWorker, parentArgs, statusMessage) {
		}

		public AB_UploadFileCompletedEventArgs(HttpStatusCode status, string fullLocationURL, string storageRootPath, string relativeFilePath,
			BackgroundWorker parentUploadWorker, DoWorkEventArgs parentArgs, string statusMessage = null) {
			this.ap_Status = status;
			this.ap_StatusMessage = statusMessage;
			this.ap_LocationURL = fullLocationURL;
			this.ap_StorageRootPath = storageRootPath;
			this.ap_RelativeFilePath = relativeFilePath;
			this.ap_ParentUploadWorker = parentUploadWorker;
			this.ap_ParentArgs = parentArgs;
		}
	}

	public class AB_UploadProgressChangedEventArgs : EventArgs {
		public readonly BackgroundWorker ap_ParentUploadWorker;
		public readonly DoWorkEventArgs ap_ParentArgs;
		public readonly long ap_BytesSent;
		public readonly long ap_TotalBytesToSend;
		public readonly int ap_ProgressPercentage;

		public AB_UploadProgressChangedEventArgs(long bytesSent, long totalBytesToSend, int progressPercentage,
			BackgroundWorker parentUploadWorker, DoWorkEventArgs parentArgs) {
			this.ap_BytesSent = bytesSent;
			this.ap_TotalBytesToSend = totalBytesToSend;
			this.ap_ProgressPercentage = progressPercentage;
			this.ap_ParentUploadWorker = parentUploadWorker;
			this.ap_ParentArgs = parentArgs;
		}
	}
}
