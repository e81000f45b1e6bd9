// Stand-in for the Bing Maps WPF control's Map, Pushpin, Location, credentials and Credentials (not served by NuGet; the
// Bing tile service cannot be reached here): a plain panel that holds its pushpins and remembers its view.
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Maps.MapControl.WPF
{
    [DataContract(Name = "Location", Namespace = "http://dev.virtualearth.net/webservices/v1/common")]
    public class Location
    {
        public Location()
        {
        }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        [DataMember]
        public double Latitude { get; set; }
        [DataMember]
        public double Longitude { get; set; }

        public override string ToString()
        {
            return Latitude + "," + Longitude;
        }
    }

    public class Map : Grid
    {
        public static readonly DependencyProperty CenterProperty =
            DependencyProperty.Register("Center", typeof(Location), typeof(Map), new PropertyMetadata(new Location()));
        public static readonly DependencyProperty ZoomLevelProperty =
            DependencyProperty.Register("ZoomLevel", typeof(double), typeof(Map), new PropertyMetadata(1.0));
        public static readonly DependencyProperty CredentialsProviderProperty =
            DependencyProperty.Register("CredentialsProvider", typeof(CredentialsProvider), typeof(Map), new PropertyMetadata(null));

        public Location Center
        {
            get { return (Location)GetValue(CenterProperty); }
            set { SetValue(CenterProperty, value); }
        }

        public double ZoomLevel
        {
            get { return (double)GetValue(ZoomLevelProperty); }
            set { SetValue(ZoomLevelProperty, value); }
        }

        public CredentialsProvider CredentialsProvider
        {
            get { return (CredentialsProvider)GetValue(CredentialsProviderProperty); }
            set { SetValue(CredentialsProviderProperty, value); }
        }

        public void SetView(Location center, double zoomLevel)
        {
            Center = center;
            ZoomLevel = zoomLevel;
        }
    }

    public class Pushpin : ContentControl
    {
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(Location), typeof(Pushpin), new PropertyMetadata(null));

        public Location Location
        {
            get { return (Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
    }

    public abstract class CredentialsProvider
    {
    }

    public class ApplicationIdCredentialsProvider : CredentialsProvider
    {
        public ApplicationIdCredentialsProvider()
        {
        }

        public ApplicationIdCredentialsProvider(string applicationId)
        {
            ApplicationId = applicationId;
        }

        public string ApplicationId { get; set; }
    }

    [DataContract(Name = "Credentials", Namespace = "http://dev.virtualearth.net/webservices/v1/common")]
    public class Credentials
    {
        [DataMember]
        public string ApplicationId { get; set; }

        [DataMember]
        public string Token { get; set; }
    }
}

namespace Microsoft.Maps.MapControl.WPF.Core
{
    /// <summary>
    /// The map's projection modes (the namespace the control's core types live in).
    /// </summary>
    public enum MapMode
    {
        Road,
        Aerial
    }
}
