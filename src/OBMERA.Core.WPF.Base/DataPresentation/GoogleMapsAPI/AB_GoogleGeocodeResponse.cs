using System.Xml.Serialization;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
    /// <summary>
    /// The XML answer of the Google geocoding API (maps/api/geocode/xml) that AB_GoogleGeocoder deserializes.
    /// </summary>
    [XmlRoot("GeocodeResponse")]
    public class GeocodeResponse
    {
        [XmlElement("status")]
        public string Status { get; set; }

        [XmlElement("result")]
        public GeocodeResult[] Results { get; set; }
    }

    public class GeocodeResult
    {
        [XmlElement("type")]
        public string[] Types { get; set; }

        [XmlElement("formatted_address")]
        public string FormattedAddress { get; set; }

        [XmlElement("address_component")]
        public GeocodeAddressComponent[] AddressComponents { get; set; }

        [XmlElement("geometry")]
        public GeocodeGeometry Geometry { get; set; }
    }

    public class GeocodeAddressComponent
    {
        [XmlElement("long_name")]
        public string LongName { get; set; }

        [XmlElement("short_name")]
        public string ShortName { get; set; }

        [XmlElement("type")]
        public string[] Types { get; set; }
    }

    public class GeocodeGeometry
    {
        [XmlElement("location")]
        public GeocodeLatLng Location { get; set; }

        [XmlElement("location_type")]
        public string LocationType { get; set; }
    }

    public class GeocodeLatLng
    {
        [XmlElement("lat")]
        public double Lat { get; set; }

        [XmlElement("lng")]
        public double Lng { get; set; }
    }
}
