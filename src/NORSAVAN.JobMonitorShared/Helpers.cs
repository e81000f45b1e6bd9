/*
 * Supplies a shared Random, a filtered list of enum values, a shortcut into InfoLogger, and
 * flattening of an exception chain into a list. Every CollapseExceptions overload funnels into one
 * recursive walker that appends one converted entry per exception, outermost first.
 */
namespace NORSAVAN.JobMonitorShared
{
    using System;
	using System.Collections.Generic;
	using System.Linq;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.DataController;

	public static class Helpers
	{
		public static Random Random { get; private set; }

		static Helpers()
		{
			Random = new Random();
		}

		/// <summary>
		/// A null filter keeps every value; a filter of IsFinishedStatus on AB_JobStatus returns
		/// Completed, Failed and Cancelled, in value order.
		/// </summary>
		public static List<T> GetAllEnumValuesFor<T>(Predicate<T> optionalFilter = null) where T : struct, IConvertible
		{
			var ttype = typeof (T);
			// The struct and IConvertible constraints still admit non-enum types such as int, so
			// the enum check happens at run time.
			if (!ttype.IsEnum)
			{
				throw new ArgumentException("T must be an enumerated type.");
			}

			var all = new List<T>();
			foreach (var value in Enum.GetValues(ttype).Cast<T>())
			{
				if (optionalFilter == null || optionalFilter(value))
				{
					all.Add(value);
				}
			}
			return all;
		}

		public static void LogMessage (string message, AB_LogLevel logLevel = AB_LogLevel.Info)
		{
			InfoLogger.Log (message, logLevel);
		}

		public static void CollapseExceptions (Exception exception, List<string> logHere)
		{
			_CollapseExceptions (exception, logHere, (e, index) =>
				{
					return e.ToString();
				});
		}

		public static void CollapseExceptions (Exception exception, List<AB_Message> logHere)
		{
			_CollapseExceptions (exception, logHere, (e, index) =>
				{
					return new AB_Message(e.ToString(), index, AB_MessageType.Error);
				});
		}

		public static void CollapseExceptions<T> (Exception exception, List<T> logHere, Func<Exception, T> converter)
		{
			_CollapseExceptions (exception, logHere, (e, index) =>
				{
					return converter.Invoke (e);
				});
		}
		public static void CollapseExceptions<T> (Exception exception, List<T> logHere, Func<Exception, int /*index*/, T> converterWithIndex)
		{
			_CollapseExceptions (exception, logHere, converterWithIndex);
		}

		/// <summary>
		/// levelsDeep is 0 for the outer exception and rises by one per InnerException, so an outer
		/// exception wrapping an inner one gives entries at 0 and 1.
		/// </summary>
		private static void _CollapseExceptions<T> (Exception exception, List<T> logHere, Func<Exception, int /*index*/, T> converterWithIndex,
																										 int levelsDeep = 0)
		{
			logHere.Add (converterWithIndex.Invoke (exception, levelsDeep));
			if (exception.InnerException != null)
			{
				_CollapseExceptions (exception.InnerException, logHere, converterWithIndex, levelsDeep + 1);
			}
		}
	}
}
