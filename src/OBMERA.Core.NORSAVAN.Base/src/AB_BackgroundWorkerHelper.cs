namespace OBMERA.Core.NORSAVAN.Base
{
	/// <MetaDataID>{cb9e403d-0db8-4bad-81c4-4f84b4b1868f}</MetaDataID>
	/// <summary>
	/// Helper class for usage of abstract generics
	/// </summary>
	public static class AB_BackgroundWorkerHelper
	{
		/// <MetaDataID>{eb286bab-ef8f-4ef9-a327-8e7dcd29cfcf}</MetaDataID>
		public static void am_RunWorkerAsync<T>(System.Func<T> method, ad_CompletedHandler<T> result) where T : class
		{
			AB_BackgroundWorker<T> backgroundWorker = new AB_BackgroundWorker<T>();
			backgroundWorker.am_RunWorkerAsync(method, result);
		}
	}
}
