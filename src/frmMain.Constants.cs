/*
 * Holds static settings that every part of the partial frmMain form can read, such as the image
 * extension list, size and count limits, and the program's web address, plus a small type pairing
 * a description with a map coordinate.
 */
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using System.Windows;
using ImageMagick;
using System.Diagnostics.Eventing.Reader;
using System.CodeDom;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Json;
using MetadataExtractor.Formats.Exif;
using MetadataExtractor.Formats.Exif.Makernotes;
using MetadataExtractor.Formats.WebP;
using MetadataExtractor.Formats.Iptc;
using MetadataExtractor;
using Directory = System.IO.Directory;
using MetadataExtractor.Formats.Xmp;
using Newtonsoft.Json;

namespace FastPhotoRenamer
{
    public partial class frmMain : Form
    {
        #region
        internal static string AppPathName = "FastPhotoRenamer";
        /// <summary>
        /// Entries are upper-case with no leading dot; ArrayList.Contains compares strings
        /// case-sensitively, so "jpg" would not match "JPG".
        /// </summary>
        internal static System.Collections.ArrayList ImageFileTypes = new System.Collections.ArrayList { "BMP", "JPG", "PNG", "GIF", "JPEG" };
        internal static int LargeFileMB = 4;
        internal static int maxOccurrences = 100;
        internal static int bufferSize = 4096;
        /// <summary>
        /// The program's web page; the guide and the update news are pages below it.
        /// </summary>
        internal static string AppURL = "https://example.com/fastphotorenamer";

        #endregion

        /// <summary>
        /// Plain holder with no checks: a new instance has a null Description and coordinates of
        /// 0.0 until set.
        /// </summary>
        internal class GPSLocations
        {
            public string Description;
            public double Latitude;
            public double Longitude;
        }
    }
}
