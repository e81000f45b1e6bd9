#region Using Directives

using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Xml.Linq;

#endregion Using Directives

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// NORSAVAN Extension Methods
    /// </summary>
    public static class AB_NORSAVANExtensionMethods
    {
        /// <summary>
        /// Function to convert an expressions result to a non-grid control
        /// </summary>
        /// <param name="collection">Resulting collection</param>
        /// <returns>Observable collection of the results</returns>
        public static ObservableCollection<T> am_ToObservable<T>(this IEnumerable<T> collection)
        {
            if (collection == null)
                return null;

            var oc = new ObservableCollection<T>();
            foreach (var item in collection)
                oc.Add(item);
            return oc;
        }

        /// <summary>
        /// Clone objects (typically for objects used in UI forms).
        /// Once you have cloned an object, any changes you make to its contents will not impact the original object.
        /// </summary>
        /// <typeparam name="T">Type of object to clone</typeparam>
        /// <param name="o">Object to clone</param>
        /// <returns>Object clone</returns>
        public static T am_BinaryDeepClone<T>(this T o) where T : new()
        {
            // Both business obj entities and business obj processes are serializable
            if (!typeof(T).IsSerializable && !typeof(ISerializable).IsAssignableFrom(typeof(T)))
                throw new InvalidOperationException("A serializable Type is required for deep cloning");

            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, o);
                ms.Position = 0;

                return (T)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// Clone objects (typically for objects being used for non-UI purposes).
        /// This method can only be used for serializable objects.
        /// Once you have cloned an object, any changes you make to its contents will not impact the original object.
        /// </summary>
        /// <typeparam name="T">Type of object to clone</typeparam>
        /// <param name="o">Object to clone</param>
        /// <returns>Object clone</returns>
        public static T am_DataContractDeepClone<T>(this T o) where T : new()
        {
            // Both business obj entities and business obj processes are serializable
            if (!typeof(T).IsSerializable && !(typeof(T) is ISerializable))
                throw new InvalidOperationException("A serializable Type is required for deep cloning");

            using (var ms = new MemoryStream())
            {
                var formatter = new DataContractJsonSerializer(typeof(T));
                formatter.WriteObject(ms, o);
                ms.Position = 0;

                return (T)formatter.ReadObject(ms);
            }
        }

        /// <summary>
        /// Read a double value, as Nullable, if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="nullable">True if zero-length text strings are to generate a null value</param>
        /// <returns>Item parsed into type or null</returns>
        public static double? am_ToDouble(this object o, bool nullable)
        {
            if ((o is DBNull || o == null) && nullable)
                return null;

            return o.am_ToDouble();
        }

        /// <summary>
        /// Read a double value if possible (returns 0.0d if not)
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <returns>Item parsed into type or 0.0d</returns>
        public static double am_ToDouble(this object o)
        {
            if (o is DBNull || o == null)
                return 0.0d;

            double result;
            double.TryParse(o.ToString(), out result);

            return result;
        }

        /// <summary>
        /// Read a double value if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="valueIfNull">Value to replace null with.</param>
        /// <returns>Item parsed into type or valueIfNull</returns>
        public static double am_ToDouble(this object o, double valueIfNull)
        {
            if (o is DBNull || o == null)
                return valueIfNull;

            double result;
            if (double.TryParse(o.ToString(), out result))
                return result;

            return valueIfNull;
        }

        /// <summary>
        /// Read a byte value, as Nullable, if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="nullable">True if zero-length text strings are to generate a null value</param>
        /// <returns>Item parsed into type or null</returns>
        public static byte? am_ToByte(this object o, bool nullable)
        {
            if ((o is DBNull || o == null) && nullable)
                return null;

            return o.am_ToByte();
        }

        /// <summary>
        /// Read a byte value if possible (returns 0 if not)
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <returns>Item parsed into type or 0</returns>
        public static byte am_ToByte(this object o)
        {
            if (o is DBNull || o == null)
                return 0;

            byte result;
            byte.TryParse(o.ToString(), out result);

            return result;
        }

        /// <summary>
        /// Read a byte value if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="valueIfNull">Value to replace null with.</param>
        /// <returns>Item parsed into type or valueIfNull</returns>
        public static byte am_ToByte(this object o, byte valueIfNull)
        {
            if (o is DBNull || o == null)
                return valueIfNull;

            byte result;
            if (byte.TryParse(o.ToString(), out result))
                return result;

            return valueIfNull;
        }

        /// <summary>
        /// Read a decimal value, as Nullable, if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="nullable">True if zero-length text strings are to generate a null value</param>
        /// <returns>Item parsed into type or null</returns>
        public static decimal? am_ToDecimal(this object o, bool nullable)
        {
            if ((o is DBNull || o == null) && nullable)
                return null;

            return o.am_ToDecimal();
        }

        /// <summary>
        /// Read a decimal value if possible (returns 0M if not)
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <returns>Item parsed into type or 0M</returns>
        public static decimal am_ToDecimal(this object o)
        {
            if (o is DBNull || o == null)
                return 0.0M;

            decimal result;
            decimal.TryParse(o.ToString(), out result);

            return result;
        }

        /// <summary>
        /// Read a decimal value if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="valueIfNull">Value to replace null with.</param>
        /// <returns>Item parsed into type or valueIfNull</returns>
        public static decimal am_ToDecimal(this object o, decimal valueIfNull)
        {
            if (o is DBNull || o == null)
                return valueIfNull;

            decimal result;
            if (decimal.TryParse(o.ToString(), out result))
                return result;

            return valueIfNull;
        }

        /// <summary>
        /// Value of this object as a specified type
        /// </summary>
        /// <param name="o">Item to convert into type type</param>
        /// <returns>Item parsed into type or int</returns>
        public static int am_ToInteger(this object o)
        {
            if (o is DBNull || o == null)
                return 0;

            int result;
            int.TryParse(o.ToString(), out result);

            return result;
        }

        /// <summary>
        /// Read a integer value, as Nullable, if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="nullable">True if zero-length text strings are to generate a null value</param>
        /// <returns>Item parsed into type or null</returns>
        public static int? ToInteger(this object o, bool nullable)
        {
            if ((o is DBNull || o == null) && nullable)
                return null;

            return o.am_ToInteger();
        }

        /// <summary>
        /// Read a int value if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="valueIfNull">Value to replace null with.</param>
        /// <returns>Item parsed into type or valueIfNull</returns>
        public static int am_ToInteger(this object o, int valueIfNull)
        {
            if (o is DBNull || o == null)
                return valueIfNull;

            int result;
            if (int.TryParse(o.ToString(), out result))
                return result;

            return valueIfNull;
        }

        /// <summary>
        /// Read a short value, as Nullable, if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="nullable">True if zero-length text strings are to generate a null value</param>
        /// <returns>Item parsed into type or null</returns>
        public static short? am_ToShort(this object o, bool nullable)
        {
            if ((o is DBNull || o == null) && nullable)
                return null;

            return o.am_ToShort();
        }

        /// <summary>
        /// Read a short value if possible (returns 0 if not)
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <returns>Item parsed into type or 0</returns>
        public static short am_ToShort(this object o)
        {
            if (o is DBNull || o == null)
                return 0;

            short result;
            short.TryParse(o.ToString(), out result);

            return result;
        }

        /// <summary>
        /// Read a short value if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="valueIfNull">Value to replace null with.</param>
        /// <returns>Item parsed into type or valueIfNull</returns>
        public static short am_ToShort(this object o, short valueIfNull)
        {
            if (o is DBNull || o == null)
                return valueIfNull;

            short result;
            if (short.TryParse(o.ToString(), out result))
                return result;

            return valueIfNull;
        }

        /// <summary>
        /// Read a string value if possible (returns "" if not)
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <returns>Item parsed into string or ""</returns>
        public static string am_ToText(this object o)
        {
            if (o is DBNull || o == null)
                return "";

            return o.ToString();
        }

        /// <summary>
        /// Read a string value, as Nullable, if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="nullable">True if zero-length text strings are to generate a null value</param>
        /// <returns>Item parsed into type or null</returns>
        public static string am_ToText(this object o, bool nullable)
        {
            if ((o is DBNull || o == null) && nullable)
                return null;

            return o.am_ToText();
        }

        /// <summary>
        /// Replace a substring within a string, with a new value
        /// </summary>
        /// <param name="originalString">The original string containing the old value</param>
        /// <param name="oldValue">The value to replace</param>
        /// <param name="newValue">The new value replacing the old value</param>
        /// <param name="comparisonType">The StringComparison type</param>
        /// <returns>The original string with any occurrence of oldValue replaced by newValue</returns>
        public static string am_Replace(this string originalString, string oldValue, string newValue, StringComparison comparisonType)
        {
            int startIndex = 0;
            while (true)
            {
                startIndex = originalString.IndexOf(oldValue, startIndex, comparisonType);
                if (startIndex == -1)
                    break;

                originalString = originalString.Substring(0, startIndex) + newValue + originalString.Substring(startIndex + oldValue.Length);

                startIndex += newValue.Length;
            }

            return originalString;
        }

        /// <summary>
        /// Read a Boolean value if possible (returns false if not)
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <returns>Item parsed into true or false</returns>
        public static bool am_ToBoolean(this object o)
        {
            if (o is DBNull || o == null)
                return false;

            Boolean result;
            Boolean.TryParse(o.ToString(), out result);

            return result;
        }

        /// <summary>
        /// Read a Boolean value, as Nullable, if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="nullable">True if zero-length text strings are to generate a null value</param>
        /// <returns>Item parsed into type or null</returns>
        public static bool? am_ToBoolean(this object o, bool nullable)
        {
            if ((o is DBNull || o == null) && nullable)
                return null;

            return o.am_ToBoolean();
        }

        /// <summary>
        /// Read a Date value if possible (returns 1/1/0001 if not)
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <returns>Item parsed into DateTime Min value or 1/1/0001</returns>
        public static DateTime am_ToDate(this object o)
        {
            if (o is DBNull || o == null)
                return DateTime.MinValue;

            DateTime result;
            DateTime.TryParse(o.ToString(), out result);

            return result;
        }

        /// <summary>
        /// Read a DateTime value, as Nullable, if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="nullable">True if zero-length text strings are to generate a null value</param>
        /// <returns>Item parsed into type or null</returns>
        public static DateTime? am_ToDate(this object o, bool nullable)
        {
            if ((o is DBNull || o == null) && nullable)
                return null;

            return o.am_ToDate();
        }

        /// <summary>
        /// Read a DateTime value if possible
        /// </summary>
        /// <param name="o">Item to convert into type</param>
        /// <param name="valueIfNull">Value to replace null with.</param>
        /// <returns>Item parsed into type or valueIfNull</returns>
        public static DateTime am_ToDate(this object o, DateTime valueIfNull)
        {
            if (o is DBNull || o == null)
                return valueIfNull;

            DateTime result;
            if (DateTime.TryParse(o.ToString(), out result))
                return result;

            return valueIfNull;
        }

        /// <summary>
        /// Converts a string to the specified numeric type
        /// </summary>
        /// <param name="o">String to convert to a numeric type</param>
        /// <param name="type">Type to convert to</param>
        /// <returns>Object wrapping the numeric type or null</returns>
        /// <remarks>
        /// Originally written for converting URI QueryString parameters into their Entity property types
        /// </remarks>
        public static object am_ToNumericType(this string o, Type type)
        {
            if (type == null || string.IsNullOrEmpty(o))
                return null;

            object result = null;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                    {
                        byte enVal;
                        if (byte.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.Int16:
                    {
                        short enVal;
                        if (short.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.Int32:
                    {
                        int enVal;
                        if (int.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.Int64:
                    {
                        long enVal;
                        if (long.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.SByte:
                    {
                        sbyte enVal;
                        if (sbyte.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.UInt16:
                    {
                        ushort enVal;
                        if (ushort.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.UInt32:
                    {
                        uint enVal;
                        if (uint.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.UInt64:
                    {
                        ulong enVal;
                        if (ulong.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.Single:
                    {
                        float enVal;
                        if (float.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.Decimal:
                    {
                        decimal enVal;
                        if (decimal.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                case TypeCode.Double:
                    {
                        double enVal;
                        if (double.TryParse(o, out enVal))
                            result = enVal;
                    }

                    break;
                default:       // TypeCode.Object, TypeCode.Empty, TypeCode.Boolean, TypeCode.Char, TypeCode.DateTime, TypeCode.DBNull, TypeCode.String
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                        return o.am_ToNumericType(Nullable.GetUnderlyingType(type));

                    break;
            }

            return result;
        }

        /// <summary>
        /// Strip invalid characters from a path or filename.
        /// </summary>
        /// <param name="s">String which is possibly a full path or a filename</param>
        /// <param name="invalidChars">Array of invalid characters to replace</param>
        /// <returns>String where all characters in invalidChans have been replaced with whitespace</returns>
        public static string am_StripInvalidChars(this string s, char[] invalidChars)
        {
            foreach (char invalidChar in invalidChars)
            {
                int index = s.IndexOf(invalidChar);
                if (index > -1)
                    s = s.Replace(invalidChar.ToString(), " ");
            }

            return s;
        }

        /// <summary>
        /// Remove invalid characters from a filename.
        /// Method removes reserved keys and control characters.
        /// </summary>
        /// <param name="filename">string containing a filename (no need to be a full path)</param>
        /// <returns>String where all invalid filename characters have been stripped and replaced with whitespace</returns>
        public static string am_StripInvalidFileNameChars(this string filename)
        {
            char[] reservedChars = Path.GetInvalidFileNameChars();

            return am_StripInvalidChars(filename, reservedChars);
        }

        /// <summary>
        /// Remove invalid characters from a filename, and remove any spaces
        /// Method removes reserved keys and control characters.
        /// </summary>
        /// <param name="filename">string containing a filename (no need to be a full path)</param>
        /// <returns>String where all invalid filename characters have been stripped and replaced with whitespace</returns>
        public static string am_StripInvalidFileNameCharsAndSpaces(this string filename)
        {
            return am_StripInvalidFileNameChars(filename).Replace(" ", "");
        }

        /// <summary>
        /// Perform a function against all elements that are within or between other elements
        /// </summary>
        /// <typeparam name="T">Type of the enumerable elements</typeparam>
        /// <param name="composites">Enumerable object</param>
        /// <param name="action">Action to perform with each element within composites</param>
        /// <returns>The same as the incoming composites parameter</returns>
        public static IEnumerable<T> am_Recurse<T>(this IEnumerable<T> composites, Action<T> action)
        {
            foreach (var composite in composites)
            {
                action(composite);
                yield return composite;
            }
        }

        /// <summary>
        /// Return an attribute value or null as string
        /// </summary>
        /// <param name="element">XElement object to search</param>
        /// <param name="name">xName to search for</param>
        /// <returns>Attribute value if found, otherwise null</returns>
        public static string am_GetAttributeValue(this XElement element, XName name)
        {
            XAttribute att = element.Attribute(name);

            return att != null ? att.Value : null;
        }

        /// <summary>
        /// Extension method to determine if a type is an enumeration
        /// </summary>
        /// <param name="t">Type to check</param>
        /// <returns>True if the type is an enumeration</returns>
        public static bool am_IsNullableEnum(this Type t)
        {
            Type u = Nullable.GetUnderlyingType(t);

            return (u != null) && u.IsEnum;
        }

        /// <summary>
        /// Loop on each item in an enumerable type and execute the provided action method
        /// </summary>
        /// <typeparam name="T">The enumerable type on which to work</typeparam>
        /// <param name="enumeration">The enumerable type on which to work</param>
        /// <param name="action">The action to invoke for each item within the enumerable</param>
        public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action)
        {
            foreach (var item in enumeration)
                action(item);
        }

        /// <summary>
        /// Check if some items are found within the enumerable and not null
        /// </summary>
        /// <typeparam name="T">The enumerable type on which to work</typeparam>
        /// <param name="enumeration">The enumerable type on which to work</param>
        /// <returns>True if items are are found, otherwise false</returns>
        public static bool IsAny<T>(this IEnumerable<T> enumeration)
        {
            return enumeration != null && enumeration.Any();
        }

        /// <summary>
        /// Check if some items are found within the enumerable and not null
        /// </summary>
        /// <typeparam name="T">The enumerable type on which to work</typeparam>
        /// <param name="enumeration">The enumerable type on which to work</param>
        /// <param name="predicate">The lambda expression to test each element for a condition</param>
        /// <returns>True if items are are found, otherwise false</returns>
        public static bool IsAny<T>(this IEnumerable<T> enumeration, Func<T, bool> predicate)
        {
            return enumeration != null && enumeration.Any(predicate);
        }

        /// <summary>
        /// Check if some items are found within the string
        /// </summary>
        /// <param name="value">The string to check</param>
        /// <returns>True if items are are found, otherwise false</returns>
        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Add a new message to the messages list
        /// </summary>
        /// <param name="messages">Collection object</param>
        /// <param name="messageToAdd">Message to be added</param>
        /// <returns>The updated collection</returns>
        public static IList<AB_Message> am_AddMessage(this IList<AB_Message> messages, string messageToAdd)
        {
            messages.Add(new AB_Message(messageToAdd));
            return messages;
        }

        /// <summary>
        /// Add a new message to the messages list
        /// </summary>
        /// <param name="messages">Collection object</param>
        /// <param name="format">Description to place the messages inside</param>
        /// <param name="args">Message to be add to the format description</param>
        /// <returns>The updated collection</returns>
        public static IList<AB_Message> am_AddMessage(this IList<AB_Message> messages, string format, params object[] args)
        {
            var messageFormatted = string.Format(format, args);

            return messages.am_AddMessage(messageFormatted);
        }

        /// <summary>
        /// Add a new message to the messages list
        /// </summary>
        /// <param name="messages">Collection object</param>
        /// <param name="messagesToAdd">Message to be added</param>
        /// <returns>The updated collection</returns>
        public static IList<AB_Message> am_AddMessage(this IList<AB_Message> messages, IEnumerable<string> messagesToAdd)
        {
            var messageObjsToAdd = messagesToAdd.Select(x => new AB_Message(x));

            var listOfMessages = messages as List<AB_Message>;

            if (listOfMessages != null)
                listOfMessages.AddRange(messageObjsToAdd);

            else
                messageObjsToAdd.ForEach(x => messages.Add(x));

            return messages;
        }

        /// <summary>
        /// Add a new message to the messages list
        /// </summary>
        /// <param name="messages">Collection List of AB_Message</param>
        /// <param name="messagesToAdd">Message to be added</param>
        /// <returns>The updated collection</returns>
        public static List<AB_Message> am_AddMessages(this List<AB_Message> messages, IEnumerable<string> messagesToAdd)
        {
            var messageObjsToAdd = messagesToAdd.Select(x => new AB_Message(x));

            messages.AddRange(messageObjsToAdd);
            return messages;
        }

        /// <summary>
        /// Flatten out all of the Inner Exceptions of an Exception object
        /// </summary>
        /// <param name="e">Exception object</param>
        /// <returns>A list of messages</returns>
        public static List<string> am_FlattenedMessages(this Exception e)
        {
            var messages = new List<string>();

            var ag = e as AggregateException;
            if (ag != null)
                ag.InnerExceptions.ForEach(ie => messages.AddRange(ie.am_FlattenedMessages()));

            else if (e.InnerException != null)
            {
                messages.Add(e.Message);
                messages.AddRange(e.InnerException.am_FlattenedMessages());
            }
            else
                messages.Add(e.Message);

            return messages;
        }

        /// <summary>
        /// Flatten out all of the Inner Exceptions of an Exception object into a single string where messages are sperated by a semi-colon (;)
        /// </summary>
        /// <param name="e">Exception object</param>
        /// <returns>Single string containing all messages that were available in the exception</returns>
        public static string am_FlattenedMessage(this Exception e)
        {
            var messages = am_FlattenedMessages(e);

            return string.Join("; ", messages);
        }

        /// <summary>
        /// Logs an Exception object to the writer passed in.
        /// </summary>
        /// <param name="exception">Exception object</param>
        /// <param name="level">What is the importancee of this exception?</param>
        /// <param name="prependMessage">TUse this to prepend some business specific information before the exception output</param>
        public static void am_LogException(this Exception exception, AB_LogLevel level = AB_LogLevel.Error, string prependMessage = null)
        {
            var frame = new StackFrame(1);

            var method = frame.GetMethod();
            var methodName = method.Name;
            var classType = method.DeclaringType;

            var message = exception.ToString();

            if (!string.IsNullOrWhiteSpace(prependMessage))
            {
                message = $"{prependMessage} - {message}";
            }

            AB_LoggerFactory.am_GetLogger().am_WriteLog(classType.FullName, level, methodName, message);
        }

        /// <summary>
        /// To remove all the framework try catch code cluttering the code.
        /// This should be used by the user in EXCEPTIONAL circumstances.
        /// If the DataReader throws an exception, the framework tries to close the connection object.
        /// To allow this exception to bubble, catch the exception and then dispose the Data Reader to close the connection.
        /// The call assocated with this exception must not react in any way, it must simply swallow the exception.
        /// This will have converted a call which fails releasing the resources because it was not disposed.
        /// </summary>
        /// <typeparam name="T">Type of the object returned</typeparam>
        /// <param name="reader">DataReader from where we need to read a record</param>
        /// <param name="columnIndex">Index of the column</param>
        /// <returns>Value of type as requested or whatever value was tyoed into the SQL reader</returns>
        public static T am_GetFieldValue<T>(this DbDataReader reader, int columnIndex)
        {
            if (reader.IsDBNull(columnIndex))
                return default(T);

            return reader.GetFieldValue<T>(columnIndex);
        }

        /// <summary>
        /// To remove all the framework try catch code cluttering the code.
        /// This should be used by the user in EXCEPTIONAL circumstances.
        /// If the DataReader throws an exception, the framework tries to close the connection object.
        /// To allow this exception to bubble, catch the exception and then dispose the Data Reader to close the connection.
        /// The call assocated with this exception must not react in any way, it must simply swallow the exception.
        /// This will have converted a call which fails releasing the resources because it was not disposed.
        /// </summary>
        /// <typeparam name="T">Type of the object returned</typeparam>
        /// <param name="reader">DataReader from where we need to read a record</param>
        /// <param name="columnName">Name of the column</param>
        /// <returns>Value of type as requested or whatever value was tyoed into the SQL reader</returns>
        public static T am_GetFieldValue<T>(this DbDataReader reader, string columnName)
        {
            var columnIndex = reader.GetOrdinal(columnName);

            return reader.am_GetFieldValue<T>(columnIndex);
        }


        /// <summary>
        /// Add any miscellaneous input parameter
        /// </summary>
        /// <param name="inputArgs">InputArgs object</param>
        /// <param name="paramName">Name of the value we want to add</param>
        /// <param name="paramValue">Value we want to add</param>
        /// <param name="overwrite">Should we in fact overwrite the value</param>
        public static void am_AddMiscParam(this AB_InputArgsBase inputArgs, string paramName, object paramValue, bool overwrite = false)
        {
            if (inputArgs == null || string.IsNullOrWhiteSpace(paramName))
                return;

            if (inputArgs.ap_MiscellaneousInputParameters == null)
                inputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>();

            if (!overwrite && inputArgs.ap_MiscellaneousInputParameters.ContainsKey(paramName))
                return;

            inputArgs.ap_MiscellaneousInputParameters[paramName] = paramValue == null ? string.Empty : paramValue.ToString();
        }

        /// <summary>
        /// Remove any miscellaneous input parameter
        /// </summary>
        /// <param name="inputArgs">InputArgs object</param>
        /// <param name="paramName">Name of the value we want to remove</param>
        public static void am_RemoveMiscParam(this AB_InputArgsBase inputArgs, string paramName)
        {
            if (inputArgs == null || !inputArgs.am_HasMiscParam(paramName))
                return;

            inputArgs.ap_MiscellaneousInputParameters.Remove(paramName);
        }

        /// <summary>
        /// See if the miscellaneous input parameter exists
        /// </summary>
        /// <param name="inputArgs">InputArgs object</param>
        /// <param name="paramName">Name of the value we want to look for</param>
        /// <returns>True if the messege is found</returns>
        public static bool am_HasMiscParam(this AB_InputArgsBase inputArgs, string paramName)
        {
            if (inputArgs == null || string.IsNullOrWhiteSpace(paramName))
                return false;
            return inputArgs.ap_MiscellaneousInputParameters != null && inputArgs.ap_MiscellaneousInputParameters.ContainsKey(paramName);
        }

        /// <summary>
        /// Get the miscellaneous input parameter
        /// </summary>
        /// <param name="inputArgs">InputArgs object</param>
        /// <param name="paramName">Name of the value we want to retrieve</param>
        /// <returns>Value of the paramName if it exists, null if not</returns>
        public static string am_GetMiscParam(this AB_InputArgsBase inputArgs, string paramName)
        {
            if (string.IsNullOrWhiteSpace(paramName) || inputArgs == null || inputArgs.ap_MiscellaneousInputParameters == null || !inputArgs.am_HasMiscParam(paramName))
                return null;

            return inputArgs.ap_MiscellaneousInputParameters[paramName];
        }

        /// <summary>
        /// Get the miscellaneous input parameter
        /// </summary>
        /// <typeparam name="T">Type of the returned object</typeparam>
        /// <param name="inputArgs">InputArgs object</param>
        /// <param name="paramName">Name of the value we want to retrieve</param>
        /// <returns>Value of the paramName if it exists, null if not</returns>
        public static T? am_GetMiscParamAs<T>(this AB_InputArgsBase inputArgs, string paramName) where T : struct, IConvertible
        {
            string val = inputArgs.am_GetMiscParam(paramName);

            if(val == null)
                return null;

            Type innerTypeOfNullable = typeof(T);
            object typedValue;

            if (innerTypeOfNullable.IsEnum)
                typedValue = Enum.Parse(innerTypeOfNullable, val);
            else
                typedValue = Convert.ChangeType(val, typeof(T));

            return new Nullable<T>((T)typedValue);
        }
    }

    /// <summary>
    /// For the moment, we will place been placed in here not sure where it should go
    /// </summary>
    public static class Functional
    {
        private delegate Func<A, R> Recursive<A, R>(Recursive<A, R> r);

        public static Func<A, R> Y<A, R>(Func<Func<A, R>, Func<A, R>> f)
        {
            Recursive<A, R> rec = r => a => f(r(r))(a);
            return rec(rec);
        }
    }
}
