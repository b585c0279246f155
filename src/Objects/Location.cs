using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace FastPhotoRenamer.Objects
{
    /// <summary>
    /// GPS positions: degree texts to decimal degrees, and the place at a position from the
    /// reverse-geocoding web service (OpenStreetMap style) at the ReverseGeocodeUrl setting.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// The service's answer: the whole place name and its parts.
        /// </summary>
        public class RootLocationObject
        {
            public string display_name { get; set; }
            public Address address { get; set; }
        }

        public class Address
        {
            public string suburb { get; set; }
            public string city { get; set; }
            public string state { get; set; }
            public string country { get; set; }

            /// <summary>
            /// The place as readable text, e.g. "Hallett Cove, Adelaide, South Australia, Australia";
            /// missing parts are left out.
            /// </summary>
            public override string ToString()
            {
                return string.Join(", ", new[] { suburb, city, state, country }.Where(s => !string.IsNullOrEmpty(s)));
            }
        }

        /// <summary>
        /// Converts a degree text to decimal degrees: "33° 52' 7.7\"" and "33° 52.128'" (as
        /// MetadataMain.DecodeRational64u writes them) both give about 33.8688. A leading minus
        /// (as MetadataExtractor writes southern and western positions) makes the result negative.
        /// </summary>
        public static double DegreesStringToDouble(string vDegrees)
        {
            string[] parts = vDegrees.Split(new[] { '°', '\'', '"' }, StringSplitOptions.RemoveEmptyEntries);
            double result = Math.Abs(double.Parse(parts[0]));
            if (parts.Length > 1) result += double.Parse(parts[1]) / 60;
            if (parts.Length > 2) result += double.Parse(parts[2]) / 3600;
            return vDegrees.Trim().StartsWith("-") ? -result : result;
        }

        /// <summary>
        /// Asks the reverse-geocoding service for the place at the position. A service that can't
        /// be reached throws (WebException).
        /// </summary>
        public static RootLocationObject getAddress(double vLatitude, double vLongitude)
        {
            string url = Properties.Settings.Default.ReverseGeocodeUrl + "?format=json&lat=" +
                         vLatitude.ToString(CultureInfo.InvariantCulture) + "&lon=" +
                         vLongitude.ToString(CultureInfo.InvariantCulture);
            using (WebClient client = new WebClient())
            {
                // The public service refuses requests that carry no User-Agent.
                client.Headers.Add(HttpRequestHeader.UserAgent, frmMain.AppPathName);
                client.Encoding = Encoding.UTF8;
                return JsonConvert.DeserializeObject<RootLocationObject>(client.DownloadString(url));
            }
        }
    }
}
