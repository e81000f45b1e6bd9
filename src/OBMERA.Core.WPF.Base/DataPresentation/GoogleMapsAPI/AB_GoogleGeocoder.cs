/*
 * Builds Geocoding API query URLs from an address or a coordinate pair, sends a blocking HTTP GET,
 * and deserializes the XML reply into GeocodeResponse. Both public methods put their lookup key
 * after the shared base URL and hand off to am_SendRequest, which appends sensor and the optional
 * parameters. A non-OK status raises ApplicationException carrying the full URL.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
          public static class AB_GoogleGeocoder
    {
        private static string BaseUrl = "http://maps.googleapis.com/maps/api/geocode/xml?";

        public static GeocodeResponse am_GeocodeAddress(string address, bool sensor, string bounds = null, string region = null, string language = null, Dictionary<string, string> extraParameters = null)
        {
            return am_SendRequest(BaseUrl + "address=" + Uri.EscapeDataString(address), sensor, bounds, region, language, extraParameters);
        }

        public static GeocodeResponse am_GeocodeCoordinates(double lat, double lng, bool sensor, string bounds = null, string region = null, string language = null, Dictionary<string, string> extraParameters = null)
        {
            // Invariant culture keeps a dot as the decimal separator on every locale, so 52.5
            // stays "52.5" rather than "52,5", which would split the lat,lng pair wrongly.
            return am_SendRequest(BaseUrl + "latlng=" + Uri.EscapeUriString(Convert.ToString(lat, CultureInfo.InvariantCulture)) + "," + Uri.EscapeUriString(Convert.ToString(lng, CultureInfo.InvariantCulture)), sensor, bounds, region, language, extraParameters);
        }

        private static GeocodeResponse am_SendRequest(string url, bool sensor, string bounds = null, string region = null, string language = null, Dictionary<string, string> extraParameters = null)
        {
            // Optional values that are null, empty or whitespace-only are left out entirely rather
            // than sent as empty parameters.
            url = url + "&sensor=" + (sensor ? "true" : "false") + // sensor parameter is required
                (string.IsNullOrWhiteSpace(bounds) ? "" : "&bounds=" + Uri.EscapeUriString(bounds)) +
                (string.IsNullOrWhiteSpace(region) ? "" : "&region=" + Uri.EscapeUriString(region)) +
                (string.IsNullOrWhiteSpace(language) ? "" : "&language=" + Uri.EscapeUriString(language));

            if (extraParameters != null)
            {
                string extras = "";
                foreach (var kvp in extraParameters)
                {
                    // Keys and values are appended as given, without escaping, so callers must
                    // pass URL-ready text.
                    extras = extras + "&" + kvp.Key + "=" + kvp.Value;
                }
                url += extras;
            }

            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            // GetResponse typically throws WebException for error statuses such as 404 or 500, so
            // those rarely reach the else branch.
            HttpWebResponse response = request.GetResponse() as HttpWebResponse;

            if (response.StatusCode == HttpStatusCode.OK)
            {
                using (StreamReader reader1 = new StreamReader(response.GetResponseStream()))
                using (XmlReader xmlReader = XmlReader.Create(reader1, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(GeocodeResponse));
                    GeocodeResponse mapData = serializer.Deserialize(xmlReader) as GeocodeResponse;
                    reader1.Close();
                    return mapData;
                }
            }
            else
            {
                throw new ApplicationException("Error calling " + url + "\n" + response.StatusCode.ToString() + ": " + response.StatusDescription);
            }
        }
    }
}
