// The service contract and the data contracts of the Bing Maps SOAP geocode service that the generated GeocodeServiceClient
// and the request contracts of this folder use (the rest of the service reference).
namespace OBMERA.Core.WPF.Base.BingMapsServiceProxy {
    using System.Runtime.Serialization;

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/geocode/contracts", ConfigurationName="BingMapsServiceProxy.IGeocodeService")]
    public interface IGeocodeService {
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/Geocode", ReplyAction="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/GeocodeResponse")]
        GeocodeResponse Geocode(GeocodeRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/Geocode", ReplyAction="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/GeocodeResponse")]
        System.IAsyncResult BeginGeocode(GeocodeRequest request, System.AsyncCallback callback, object asyncState);

        GeocodeResponse EndGeocode(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/ReverseGeocode", ReplyAction="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/ReverseGeocodeResponse")]
        GeocodeResponse ReverseGeocode(ReverseGeocodeRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/ReverseGeocode", ReplyAction="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/ReverseGeocodeResponse")]
        System.IAsyncResult BeginReverseGeocode(ReverseGeocodeRequest request, System.AsyncCallback callback, object asyncState);

        GeocodeResponse EndReverseGeocode(System.IAsyncResult result);
    }

    [DataContract(Name="GeocodeResponse", Namespace="http://dev.virtualearth.net/webservices/v1/geocode")]
    public partial class GeocodeResponse {
        [DataMember]
        public GeocodeResult[] Results { get; set; }
    }

    [DataContract(Name="GeocodeResult", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class GeocodeResult {
        [DataMember]
        public Address Address { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public string EntityType { get; set; }
        [DataMember]
        public GeocodeLocation[] Locations { get; set; }
        [DataMember]
        public string[] MatchCodes { get; set; }
    }

    [DataContract(Name="Address", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class Address {
        [DataMember]
        public string AddressLine { get; set; }
        [DataMember]
        public string AdminDistrict { get; set; }
        [DataMember]
        public string CountryRegion { get; set; }
        [DataMember]
        public string District { get; set; }
        [DataMember]
        public string FormattedAddress { get; set; }
        [DataMember]
        public string Locality { get; set; }
        [DataMember]
        public string PostalCode { get; set; }
        [DataMember]
        public string PostalTown { get; set; }
    }

    [DataContract(Name="GeocodeLocation", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class GeocodeLocation {
        [DataMember]
        public double Latitude { get; set; }
        [DataMember]
        public double Longitude { get; set; }
        [DataMember]
        public double Altitude { get; set; }
        [DataMember]
        public string CalculationMethod { get; set; }
    }

    [DataContract(Name="GeocodeOptions", Namespace="http://dev.virtualearth.net/webservices/v1/geocode")]
    public partial class GeocodeOptions {
        [DataMember]
        public int? Count { get; set; }
    }

    [DataContract(Name="ShapeBase", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class ShapeBase {
    }

    [DataContract(Name="UserLocation", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class UserLocation {
        [DataMember]
        public double Latitude { get; set; }
        [DataMember]
        public double Longitude { get; set; }
        [DataMember]
        public string Confidence { get; set; }
    }

    [DataContract(Name="Heading", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class Heading {
        [DataMember]
        public double Orientation { get; set; }
    }

    [DataContract(Name="SizeOfint", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class SizeOfint {
        [DataMember]
        public int Height { get; set; }
        [DataMember]
        public int Width { get; set; }
    }

    [DataContract(Name="DeviceType", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public enum DeviceType {
        [EnumMember]
        Desktop = 0,
        [EnumMember]
        Mobile = 1,
    }

    [DataContract(Name="DistanceUnit", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public enum DistanceUnit {
        [EnumMember]
        Kilometer = 0,
        [EnumMember]
        Mile = 1,
    }

    public partial class GeocodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;

        public GeocodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GeocodeResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GeocodeResponse)(this.results[0]));
            }
        }
    }

    public partial class ReverseGeocodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;

        public ReverseGeocodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GeocodeResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GeocodeResponse)(this.results[0]));
            }
        }
    }
}
