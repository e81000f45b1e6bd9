// Stand-in for NameParser.HumanName (NameParserSharp, not served by NuGet): splits a full name into first, middle and last
// name ("First Middle Last", or "Last, First Middle"); titles and suffixes are set aside.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NameParser
{
    public class HumanName
    {
        private static readonly HashSet<string> _Titles = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "mr", "mrs", "ms", "miss", "dr", "prof", "rev", "sir" };
        private static readonly HashSet<string> _Suffixes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "jr", "sr", "ii", "iii", "iv", "v", "phd", "md", "esq" };

        public string FullName { get; private set; }
        public string Title { get; private set; } = "";
        public string First { get; private set; } = "";
        public string Middle { get; private set; } = "";
        public string Last { get; private set; } = "";
        public string Suffix { get; private set; } = "";
        public bool IsUnparsable { get; private set; }

        public HumanName(string fullName)
        {
            FullName = fullName ?? "";
            string last = null, rest = FullName;
            int comma = FullName.IndexOf(',');
            if (comma > 0 && !_Suffixes.Contains(FullName.Substring(comma + 1).Trim().TrimEnd('.')))
            {
                last = FullName.Substring(0, comma).Trim();
                rest = FullName.Substring(comma + 1);
            }
            var parts = rest.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (parts.Count > 0 && _Titles.Contains(parts[0].TrimEnd('.'))) { Title = parts[0]; parts.RemoveAt(0); }
            while (parts.Count > 1 && _Suffixes.Contains(parts[parts.Count - 1].TrimEnd('.'))) { Suffix = (parts[parts.Count - 1] + " " + Suffix).Trim(); parts.RemoveAt(parts.Count - 1); }
            if (last == null && parts.Count > 1) { last = parts[parts.Count - 1]; parts.RemoveAt(parts.Count - 1); }
            if (parts.Count == 0 && string.IsNullOrEmpty(last)) { IsUnparsable = true; return; }
            First = parts.Count > 0 ? parts[0] : "";
            Middle = string.Join(" ", parts.Skip(1));
            Last = last ?? "";
        }
    }
}
