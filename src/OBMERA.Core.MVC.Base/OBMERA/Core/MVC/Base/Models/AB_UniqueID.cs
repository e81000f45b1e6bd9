using System;
using System.Linq;

namespace OBMERA.Core.MVC.Base.Models
{
    /// <summary>
    /// Provides a mechanism to create a compact Guid for use with HTML DOM element Id's
    /// </summary>
    public class AB_UniqueID
    {
        System.Nullable<Guid> _Guid;
        string _Compact;

        private static string _GuidToCompact(Guid? guid)
        {
            if (!guid.HasValue) return null;
            string compact = System.Convert.ToBase64String(guid.Value.ToByteArray());
            compact = compact.Replace('+', '-').Replace('/', '_').TrimEnd('=');
            return compact;
        }


        private static Guid? _CompactToGuid(string compact)
        {
            if (string.IsNullOrWhiteSpace(compact)) return null;

            if (compact.Length < 24)
            {
                compact = (compact + "========").Substring(0, 24);
            }

            Guid guid;
            if (compact.Length == 24)
            {
                compact = compact.Replace('_', '/').Replace('-', '+');
                guid = new Guid(System.Convert.FromBase64String(compact));
            }
            else
            {
                guid = System.Guid.Parse(compact);
            }
            return guid;
        }

        /// <summary>
        /// initial null constructor
        /// </summary>
        public AB_UniqueID()
        {
            _Guid = null;
            _Compact = null;
        }


        /// <summary>
        /// Construct with a Guid non-null
        /// </summary>
        /// <param name="guid"></param>
        public AB_UniqueID(Guid guid)
        {
            _Guid = guid;
            _Compact = _GuidToCompact(guid);
        }

        /// <summary>
        /// Construct with a possibly null Guid
        /// </summary>
        /// <param name="guid"></param>
        public AB_UniqueID(Guid? guid)
        {
            _Guid = guid;
            _Compact = _GuidToCompact(guid);
        }


        /// <summary>
        /// Construct with a Guid string representation
        /// </summary>
        /// <param name="compact"></param>
        public AB_UniqueID(string compact)
        {
            _Guid = _CompactToGuid(compact);
            _Compact = compact;
        }


        /// <summary>
        /// Gets the compact form of the Guid
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _Compact;
        }

        /// <summary>
        /// Checks to see if the other object is the same as the Guid.  Will check other types
        /// of AB_uniqueID and Guid both non-null and null.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj is AB_UniqueID) return _Guid.Equals((obj as AB_UniqueID)._Guid);
            else if (obj is Guid) return _Guid.Equals((Guid)obj);
            else if (obj is Guid?) return _Guid.Equals(obj as Guid?);
            else return base.Equals(obj);
        }

        /// <summary>
        /// Gets a hash code based on the Guid value, consistent with Equals
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return _Guid.GetHashCode();
        }

        /// <summary>
        /// converts an AB_Uniqueid from a Guid
        /// </summary>
        /// <param name="guid"></param>
        public static explicit operator AB_UniqueID(Guid guid)
        {
            var uid = new AB_UniqueID(guid);
            return uid;
        }

        /// <summary>
        /// creates an AB_UniqueID from a nullable Guid
        /// </summary>
        /// <param name="guid"></param>
        public static explicit operator AB_UniqueID(Guid? guid)
        {
            var uid = new AB_UniqueID(guid);
            return uid;
        }

        /// <summary>
        /// Creates a AB_Uniqueid from a string representation of a Guid
        /// </summary>
        /// <param name="compact"></param>
        public static explicit operator AB_UniqueID(string compact)
        {
            var uid = new AB_UniqueID(compact);
            return uid;
        }


        /// <summary>
        /// converts a AB_Uniqueid to its corresponding Guid typed
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static implicit operator Guid(AB_UniqueID id)
        {
            return id == null || !id._Guid.HasValue ? Guid.Empty : id._Guid.Value;
        }

        /// <summary>
        /// converts a nullable Guid from a AB__UniqueID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static implicit operator System.Nullable<Guid>(AB_UniqueID id)
        {
            return id == null ? null : id._Guid;
        }

        /// <summary>
        /// converts AB_UniqueID to their string representation (as needed for html element id)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static implicit operator string(AB_UniqueID id)
        {
            return id != null ? id.ToString() : null;
        }

    }
}
