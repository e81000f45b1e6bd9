/*
 * Wraps a BackgroundWorker so that a Func<T> runs on a worker thread and its result reaches a
 * typed completion handler. The constructor wires DoWork and RunWorkerCompleted once.
 * am_RunWorkerAsync passes the function as the worker argument, DoWork invokes it and stores its
 * return value as the result, and the completed handler casts that result back to T before raising
 * ae_Completed.
 */
using System;
using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
	/// <MetaDataID>{58bd3bab-16be-4a99-bb86-c6cf0d0ce94e}</MetaDataID>
	/// <summary>
	/// BackgroundWorkerwith return typeand completed action
	/// </summary>
	public class AB_BackgroundWorker<T> where T : class
	{
		/// <MetaDataID>{2f759a8c-8d55-498d-8871-ba71ba55ddec}</MetaDataID>
		public BackgroundWorker ap_BackgroundWorker
		{
			get; private set;
		}

		/// <MetaDataID>{2ea98af4-ec2a-4e67-a859-7c0350225821}</MetaDataID>
		public event ad_CompletedHandler<T> ae_Completed;

		/// <MetaDataID>{23e81322-0b88-4b70-a244-83171cf5f65c}</MetaDataID>
		public AB_BackgroundWorker()
		{
			ap_BackgroundWorker = new BackgroundWorker();
			ap_BackgroundWorker.DoWork += BackgroundWorkerDoWork;
			ap_BackgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
		}

		/// <MetaDataID>{9df4dcc2-c938-4b82-bd3c-71f7598f8db8}</MetaDataID>
		public void am_RunWorkerAsync(Func<T> method)
		{
			ap_BackgroundWorker.RunWorkerAsync(method);
		}

		/// <MetaDataID>{365ad465-ac95-4f6e-835b-50124f6a4943}</MetaDataID>
		public void am_RunWorkerAsync(Func<T> method, ad_CompletedHandler<T> result)
		{
			// Assignment replaces any handlers already attached to ae_Completed rather than adding
			// to them.
			ae_Completed = result;

			am_RunWorkerAsync(method);
		}

		/// <MetaDataID>{65ff7c3b-b791-4505-bc16-0db299afea80}</MetaDataID>
		void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e == null)
				return;

			var resultData = e.Result as T;

			// A null result is passed on as null; only a non-null result of another type throws.
			if (resultData == null && e.Result != null)
				throw new InvalidCastException("Incorrect return type of the method.");

			if (ae_Completed != null)
				ae_Completed(resultData);
		}

		/// <MetaDataID>{cfd88e81-4327-49ca-9a41-cc69491d79a4}</MetaDataID>
		void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			if (e == null)
				return;

			// A non-Func<T> argument leaves Result null, so completion reports null.
			var method = e.Argument as Func<T>;

			if (method == null)
				return;

			e.Result = method();
		}
	}
}
