using System.ComponentModel;
using System.Net;

namespace OBMERA.Core.NORSAVAN.StorageServerClient {
	public class AB_InPlaceStorageServer : AB_StorageServer {
		public AB_InPlaceStorageServer(string filename, string baseURL, string username, string password, string linkSourceURL) : base(filename, baseURL, linkSourceURL) {
		}

		public override void UploadFile(string localFileURL, BackgroundWorker parentUploadWorker, DoWorkEventArgs parentArgs, bool isBlocking = true) {
			// Reports completion at once with status Found, giving the local file URL as both
			// location and relative path and no storage root.
			On_ae_UploadFileCompleted(new AB_UploadFileCompletedEventArgs(HttpStatusCode.Found, localFileURL, null, localFileURL, parentUploadWorker, parentArgs));
		}

		public override void DeleteFile() {
		}
	}
}
