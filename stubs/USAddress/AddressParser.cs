// Stand-in for USAddress.AddressParser (not served by NuGet): parses a one-line US address "street, city, ST 12345[-6789]"
// (the street may carry a unit: "12 Main St, Apt 4, City, ST 12345"); an address it cannot read gives null.
using System.Text.RegularExpressions;

namespace USAddress
{
    public class AddressParseResult
    {
        public string StreetLine { get; internal set; }
        public string City { get; internal set; }
        public string State { get; internal set; }
        public string Zip { get; internal set; }
    }

    public class AddressParser
    {
        private static readonly Regex _Address = new Regex(
            @"^\s*(?<street>.+?)\s*,\s*(?<city>[^,]+?)\s*,?\s+(?<state>[A-Za-z]{2})\.?\s+(?<zip>\d{5}(?:-?\d{4})?)\s*$",
            RegexOptions.Compiled | RegexOptions.Singleline);

        public AddressParseResult ParseAddress(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return null;
            var match = _Address.Match(input.Replace("\r", " ").Replace("\n", ", "));
            if (!match.Success || !Regex.IsMatch(match.Groups["street"].Value, @"\d")) return null;
            return new AddressParseResult
            {
                StreetLine = Regex.Replace(match.Groups["street"].Value, @"\s*,\s*", " "),
                City = match.Groups["city"].Value,
                State = match.Groups["state"].Value.ToUpperInvariant(),
                Zip = match.Groups["zip"].Value
            };
        }
    }
}
