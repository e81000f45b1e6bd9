/*
 * Pairs a latitude and longitude with a script-side LatLng object. One constructor takes plain
 * numbers and builds the script object on first request. The other reads both numbers from an
 * existing object and keeps that object.
 */
namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
    public class AB_GeoPosition
    {
        public double ap_Latitude { get { return _lat; } }
        public double ap_Longitude { get { return _lng; } }

        public AB_GeoPosition(double latitude, double longitude)
        {
            _lat = latitude;
            _lng = longitude;
        }

        public AB_GeoPosition(AB_JavascriptObject latLngObj)
        {
            _lat = latLngObj.am_Call<double>("lat");
            _lng = latLngObj.am_Call<double>("lng");
            _latLng = latLngObj;
        }

        public AB_JavascriptObject ap_LatLng
        {
            get
            {
                if (_latLng == null)
                {
                    // Built once, then cached for all later reads.
                    _latLng = new AB_JavascriptObject("LatLng", ap_Latitude, ap_Longitude, false);
                }
                return _latLng;
            }
        }

        public override string ToString()
        {
            // Formatting goes through the script object, so this call creates it if it does not
            // exist yet.
            return ap_LatLng.am_Call<string>("toString");
        }

        private readonly double _lat;
        private readonly double _lng;
        private AB_JavascriptObject _latLng;
    }
}
