/*
 * Chosen for ftp and sftp URLs; it overrides nothing, so every storage operation throws
 * NotSupportedException.
 */
namespace OBMERA.Core.NORSAVAN.StorageServerClient {
	public class AB_FTPStorageServer : AB_StorageServer {
		public AB_FTPStorageServer(string filename, string baseURL, string username, string password, string linkSourceURL) : base(filename, baseURL, linkSourceURL) {
		}
	}
}
