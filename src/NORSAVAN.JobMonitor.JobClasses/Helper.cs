using System;
using System.Collections.Generic;

namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Helper class for various things.
	/// </summary>
	public static class Helper {
		/// <summary>
		/// Random object
		/// </summary>
		public static Random Random { get; private set; }
		static Helper() {
			Random = new Random();
		}

		/// <summary>
		/// Recursive function to collapse Exceptions into a list.
		/// </summary>
		/// <param name="e"> the exception to log </param>
		/// <param name="logHere"> where to log the messages at </param>
		public static void CollapseExceptions(Exception e, List<string> logHere) {
			logHere.Add(e.ToString());
			if(e.InnerException != null) {
				CollapseExceptions(e.InnerException, logHere);
			}
		}

		/// <summary>
		/// Recursive function to collapse Exceptions into a list.
		/// </summary>
		/// <typeparam name="T"> the type of message being sent </typeparam>
		/// <param name="e"> the exception to log </param>
		/// <param name="logHere"> where to log the messages at </param>
		/// <param name="converter"> how to convert the Exception object into the desired type </param>
		public static void CollapseExceptions<T>(Exception e, List<T> logHere, Func<Exception, T> converter) {
			logHere.Add(converter.Invoke(e));
			if(e.InnerException != null) {
				CollapseExceptions(e.InnerException, logHere, converter);
			}
		}

		#region DoNothing methods

		/// <summary>
		/// Function for no-op
		/// </summary>
		public static void DoNothing() {
		}

		/// <summary>
		/// Function for no-op
		/// </summary>
		/// <typeparam name="T"> first value </typeparam>
		public static void DoNothing<T>(T t) {
		}

		/// <summary>
		/// Function for no-op
		/// </summary>
		/// <typeparam name="T"> first value </typeparam>
		/// <typeparam name="U"> second value </typeparam>
		public static void DoNothing<T, U>(T t, U u) {
		}

		/// <summary>
		/// Function for no-op
		/// </summary>
		/// <typeparam name="T"> first value </typeparam>
		/// <typeparam name="U"> second value </typeparam>
		/// <typeparam name="V"> third value </typeparam>
		public static void DoNothing<T, U, V>(T t, U u, V v) {
		}
		#endregion DoNothing methods

		#region ReturnSelfAndIgnoreToken methods

		/// <summary>
		/// Function that returns the first argument.
		/// </summary>
		/// <typeparam name="T"> first value </typeparam>
		/// <param name="t"> </param>
		/// <returns> </returns>
		public static T ReturnSelfAndIgnoreToken<T>(T t) {
			return t;
		}

		/// <summary>
		/// Function that returns the first argument.
		/// </summary>
		/// <typeparam name="T"> first value </typeparam>
		/// <typeparam name="U"> second value </typeparam>
		/// <param name="t"> </param>
		/// <param name="u"> </param>
		/// <returns> </returns>
		public static T ReturnSelfAndIgnoreToken<T, U>(T t, U u) {
			return t;
		}

		/// <summary>
		/// Function that returns the first argument.
		/// </summary>
		/// <typeparam name="T"> first value </typeparam>
		/// <typeparam name="U"> second value </typeparam>
		/// <typeparam name="V"> third value </typeparam>
		/// <param name="t"> </param>
		/// <param name="u"> </param>
		/// <param name="v"> </param>
		/// <returns> </returns>
		public static T ReturnSelfAndIgnoreToken<T, U, V>(T t, U u, V v) {
			return t;
		}
		#endregion ReturnSelfAndIgnoreToken methods

		#region CreateCustomPauseableTask

		/// <summary>
		/// Create a new task using the given object and action.
		/// </summary>
		/// <typeparam name="T"> return type (same as the object sent in) </typeparam>
		/// <param name="objT"> </param>
		/// <param name="taskAction"> </param>
		/// <param name="pauseSource"> the pause token source for this task </param>
		/// <param name="cancellationSource"> the cancellation token source for this task </param>
		/// <returns> </returns>
		public static System.Threading.Tasks.Task<T> CreateCustomPauseableTask<T>(
				T objT
				, Action<T, AB_PauseToken, System.Threading.CancellationToken> taskAction
				, out AB_PauseTokenSource pauseSource
				, out System.Threading.CancellationTokenSource cancellationSource) {
			pauseSource = new AB_PauseTokenSource();
			AB_PauseToken pauseToken = pauseSource.Token;
			return _BuildTask(
					objT
					, pauseToken
					, taskAction
					, ReturnSelfAndIgnoreToken
					, out cancellationSource);
		}

		/// <summary>
		/// Create a new task using the given object and action.
		/// </summary>
		/// <typeparam name="T"> object type for task </typeparam>
		/// <typeparam name="U"> conversion type (same as the object being operated on) </typeparam>
		/// <param name="objT"> </param>
		/// <param name="taskAction"> </param>
		/// <param name="converter"> </param>
		/// <param name="pauseSource"> the pause token source for this task </param>
		/// <param name="cancellationSource"> the cancellation token source for this task </param>
		/// <returns> </returns>
		public static System.Threading.Tasks.Task<U> CreateCustomPauseableTask<T, U>(
				T objT
				, Action<T, AB_PauseToken, System.Threading.CancellationToken> taskAction
				, Func<T, AB_PauseToken, System.Threading.CancellationToken, U> converter
				, out AB_PauseTokenSource pauseSource
				, out System.Threading.CancellationTokenSource cancellationSource) {
			pauseSource = new AB_PauseTokenSource();
			AB_PauseToken pauseToken = pauseSource.Token;
			return _BuildTask(objT
					, pauseToken
					, taskAction
					, converter
					, out cancellationSource);
		}

		/// <summary>
		/// Create a new task using the given object and action.
		/// </summary>
		/// <typeparam name="T"> object type for task </typeparam>
		/// <typeparam name="U"> recorded return type </typeparam>
		/// <typeparam name="V"> conversion type </typeparam>
		/// <param name="objT"> </param>
		/// <param name="taskFunction"> </param>
		/// <param name="converter"> </param>
		/// <param name="pauseSource"> the pause token source for this task </param>
		/// <param name="cancellationSource"> the cancellation token source for this task </param>
		/// <returns> </returns>
		public static System.Threading.Tasks.Task<V> CreateCustomPauseableTask<T, U, V>(
				T objT
				, Func<T, AB_PauseToken, System.Threading.CancellationToken, U> taskFunction
				, Func<T, AB_PauseToken, System.Threading.CancellationToken, U, V> converter
				, out AB_PauseTokenSource pauseSource
				, out System.Threading.CancellationTokenSource cancellationSource) {
			pauseSource = new AB_PauseTokenSource();
			AB_PauseToken pauseToken = pauseSource.Token;
			return _BuildTask(
					objT
					, pauseToken
					, taskFunction
					, converter
					, out cancellationSource
				);
		}

		#endregion CreateCustomPauseableTask

		#region CreateCustomTask

		/// <summary>
		/// Create a new task using the given object and action.
		/// </summary>
		/// <typeparam name="T"> object type for task, return type is the same as the input </typeparam>
		/// <param name="objT"> </param>
		/// <param name="taskAction"> </param>
		/// <param name="tokenSource"> assign the token source for this task </param>
		/// <returns> </returns>
		public static System.Threading.Tasks.Task<T> CreateCustomTask<T>(
				T objT
				, Action<T, System.Threading.CancellationToken> taskAction
				, out System.Threading.CancellationTokenSource tokenSource
			) {
			return _BuildTask(objT
					, taskAction
					, out tokenSource);
		}

		/// <summary>
		/// Create a new task using the given object and action.
		/// </summary>
		/// <typeparam name="T"> object type for task </typeparam>
		/// <typeparam name="U"> return type for task </typeparam>
		/// <param name="objT"> </param>
		/// <param name="taskAction"> </param>
		/// <param name="converter"> </param>
		/// <param name="tokenSource"> assign the token source for this task </param>
		/// <returns> </returns>
		public static System.Threading.Tasks.Task<U> CreateCustomTask<T, U>(
				T objT
				, Action<T, System.Threading.CancellationToken> taskAction
				, Func<T, System.Threading.CancellationToken, U> converter
				, out System.Threading.CancellationTokenSource tokenSource
			) {
			return _BuildTask(objT
					, taskAction
					, converter
					, out tokenSource);
		}

		/// <summary>
		/// Create a new task using the given object and action.
		/// </summary>
		/// <typeparam name="T"> object type for task </typeparam>
		/// <typeparam name="U"> recorded return type </typeparam>
		/// <typeparam name="V"> conversion type </typeparam>
		/// <param name="objT"> </param>
		/// <param name="taskFunction"> </param>
		/// <param name="converter"> </param>
		/// <param name="tokenSource"> assign the token source for this task </param>
		/// <returns> </returns>
		public static System.Threading.Tasks.Task<V> CreateCustomTask<T, U, V>(
				T objT
				, Func<T, System.Threading.CancellationToken, U> taskFunction
				, Func<T, System.Threading.CancellationToken, U, V> converter
				, out System.Threading.CancellationTokenSource tokenSource
			) {
			return _BuildTask(objT
					, taskFunction
					, converter
					, out tokenSource);
		}

		#endregion CreateCustomTask

		#region _BuildTask

		#region no function pointer (actions)

		private static System.Threading.Tasks.Task<T> _BuildTask<T>(
				T objT
				, Action<T, System.Threading.CancellationToken> taskAction
				, out System.Threading.CancellationTokenSource tokenSource) {
			return _BuildTask(
				objT
				, taskAction
				, ReturnSelfAndIgnoreToken
				, out tokenSource);
		}

		private static System.Threading.Tasks.Task<U> _BuildTask<T, U>(
				T objT
				, Action<T, System.Threading.CancellationToken> taskAction
				, Func<T, System.Threading.CancellationToken, U> converter
				, out System.Threading.CancellationTokenSource tokenSource) {
			if(converter == null) {
				throw new ArgumentNullException("converter", $"No conversion method has been provided. T:{typeof(T).FullName}, U:{typeof(U).FullName}");
			}
			tokenSource = new System.Threading.CancellationTokenSource();
			System.Threading.CancellationToken cancellationToken = tokenSource.Token;
			return new System.Threading.Tasks.Task<U>(
					(obj) => {
						T objT_inner = (T)obj;
						taskAction(objT_inner, cancellationToken);
						return converter(objT_inner, cancellationToken);
					}
					, objT
					, cancellationToken
				);
		}

		private static System.Threading.Tasks.Task<V> _BuildTask<T, U, V>(
				T objT
				, Func<T, System.Threading.CancellationToken, U> taskFunction
				, Func<T, System.Threading.CancellationToken, U, V> converter
				, out System.Threading.CancellationTokenSource tokenSource) {

			if(taskFunction == null) {
				throw new ArgumentNullException("taskFunction", $"No conversion method has been provided. T:{typeof(T).FullName}, U:{typeof(U).FullName}");
			}
			if(converter == null) {
				throw new ArgumentNullException("converter", $"No conversion method has been provided. U:{typeof(U).FullName}, V:{typeof(V).FullName}");
			}
			tokenSource = new System.Threading.CancellationTokenSource();
			System.Threading.CancellationToken cancellationToken = tokenSource.Token;
			return new System.Threading.Tasks.Task<V>(
					(obj) => {
						T objT_inner = (T)obj;
						var t = taskFunction(objT_inner, cancellationToken);
						return converter(objT_inner, cancellationToken, t);
					}
					, objT
					, cancellationToken
				);
		}

		#endregion no function pointer (actions)

		#region with function pointer(s)

		private static System.Threading.Tasks.Task<T> _BuildTask<T, U>(
				T objT, U objU
				, Action<T, U, System.Threading.CancellationToken> taskAction
				, out System.Threading.CancellationTokenSource tokenSource) {
			return _BuildTask(
				objT
				, objU
				, taskAction
				, ReturnSelfAndIgnoreToken
				, out tokenSource);
		}

		private static System.Threading.Tasks.Task<V> _BuildTask<T, U, V>(
				T objT, U objU
				, Action<T, U, System.Threading.CancellationToken> taskAction
				, Func<T, U, System.Threading.CancellationToken, V> converter
				, out System.Threading.CancellationTokenSource tokenSource) {
			if(converter == null) {
				throw new ArgumentNullException("converter", $"No conversion method has been provided. T:{typeof(T).FullName}, U:{typeof(U).FullName}, V:{typeof(V).FullName}");
			}
			tokenSource = new System.Threading.CancellationTokenSource();
			System.Threading.CancellationToken cancellationToken = tokenSource.Token;
			return new System.Threading.Tasks.Task<V>(
					(obj) => {
						var tuple = obj as Tuple<T, U>;
						taskAction(tuple.Item1, tuple.Item2, cancellationToken);
						return converter(tuple.Item1, tuple.Item2, cancellationToken);
					}
					, new Tuple<T, U>(objT, objU)
					, cancellationToken
				);
		}

		private static System.Threading.Tasks.Task<W> _BuildTask<T, U, V, W>(
				T objT
				, U objU
				, Func<T, U, System.Threading.CancellationToken, V> taskFunction
				, Func<T, U, System.Threading.CancellationToken, V, W> converter
				, out System.Threading.CancellationTokenSource tokenSource) {

			if(taskFunction == null) {
				throw new ArgumentNullException("taskFunction", $"No conversion method has been provided. T:{typeof(T).FullName}, U:{typeof(U).FullName}");
			}
			if(converter == null) {
				throw new ArgumentNullException("converter", $"No conversion method has been provided. U:{typeof(U).FullName}, V:{typeof(V).FullName}");
			}
			tokenSource = new System.Threading.CancellationTokenSource();
			System.Threading.CancellationToken cancellationToken = tokenSource.Token;
			return new System.Threading.Tasks.Task<W>(
					(obj) => {
						var tuple = obj as Tuple<T, U>;
						var v = taskFunction(tuple.Item1, tuple.Item2, cancellationToken);
						return converter(tuple.Item1, tuple.Item2, cancellationToken, v);
					}
					, new Tuple<T, U>(objT, objU)
					, cancellationToken
				);
		}
		#endregion with function pointer(s)

		#endregion _BuildTask
	}
}
