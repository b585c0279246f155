/*
 * Integration tests for GPS reading, place-name lookup, the rename log and the older metadata
 * writer. They run against a local Python geocoder script. xUnit builds one Geocoder for the whole
 * class before the first test and disposes it after the last, so every test shares one server
 * process and its URL. Each test first calls TestEnv.Settings() (directly or through Settings())
 * for fresh settings. It then writes JPEGs with chosen EXIF tags through Magick.NET and checks the
 * results, either through MetadataMain directly or by driving frmMain and reading its controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using FastPhotoRenamer.Common;
using FastPhotoRenamer.Objects;
using ImageMagick;
using Xunit;

namespace FastPhotoRenamer.Tests
{
    /// <summary>
    /// GPS positions, place names from the reverse-geocoding stand-in, and the rename log.
    /// </summary>
    public class ObjectsTests : IClassFixture<ObjectsTests.Geocoder>
    {
        /// <summary>The stand-in stubs/geocoder/server.py on a free port, for this class's tests.</summary>
        public sealed class Geocoder : IDisposable
        {
            internal readonly string Url;
            private readonly Process process;

            public Geocoder()
            {
                // Climbs parent directories from the test binaries until one holds a "stubs"
                // folder, so the script is found wherever the build output sits.
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root.TrimEnd('/', '\\'));
                // Binding port 0 makes the OS pick a free port; the listener is stopped at once so
                // the script can bind that same port.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "geocoder", "server.py") + "\" " + port) { UseShellExecute = false });
                Url = "http://127.0.0.1:" + port + "/reverse";
                // Polls until the script accepts a connection. Each failed try sleeps 100 ms; once
                // i reaches 100 the exception filter no longer matches, so the SocketException
                // escapes after roughly ten seconds and the fixture fails to build.
                for (int i = 0; ; i++)
                {
                    try { using (new TcpClient("127.0.0.1", port)) break; }
                    catch (SocketException) when (i < 100) { Thread.Sleep(100); }
                }
            }

            /// <summary>
            /// Kills the script and waits for it to exit, so no server outlives the test class.
            /// </summary>
            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
                process.Dispose();
            }
        }

        /// <summary>
        /// Display name the script returns for AdelaideGps. Several tests compare it with labels,
        /// metadata text and new file names.
        /// </summary>
        private const string Adelaide = "12, Beach Road, Hallett Cove, Adelaide, South Australia, 5158, Australia";
        private readonly Geocoder geocoder;

        public ObjectsTests(Geocoder vGeocoder)
        {
            geocoder = vGeocoder;
        }

        /// <summary>Fresh settings that look places up at the stand-in.</summary>
        private Properties.Settings Settings()
        {
            // The lookup URL is set on each fresh settings object, so any test that needs place
            // names must call this rather than TestEnv.Settings().
            Properties.Settings s = TestEnv.Settings();
            s.ReverseGeocodeUrl = geocoder.Url;
            return s;
        }

        /// <summary>GPS tags for degrees, minutes and seconds given as numerator/denominator pairs.</summary>
        private static Action<ExifProfile> Gps(string vLatRef, uint[] vLat, string vLonRef, uint[] vLon)
        {
            // Turns six numbers into three rationals, read as numerator/denominator pairs. For
            // example, { 33, 1, 52128, 1000, 0, 1 } becomes 33/1 degrees, 52128/1000 minutes and
            // 0/1 seconds.
            Rational[] R(uint[] v) => new[] { new Rational(v[0], v[1]), new Rational(v[2], v[3]), new Rational(v[4], v[5]) };
            return exif =>
            {
                exif.SetValue(ExifTag.GPSLatitudeRef, vLatRef);
                exif.SetValue(ExifTag.GPSLatitude, R(vLat));
                exif.SetValue(ExifTag.GPSLongitudeRef, vLonRef);
                exif.SetValue(ExifTag.GPSLongitude, R(vLon));
            };
        }

        /// <summary>35° 8' 24" S, 138° 31' 12" E: the stand-in's place with a house number.</summary>
        private static readonly Action<ExifProfile> AdelaideGps = Gps("S", new uint[] { 35, 1, 8, 1, 24, 1 }, "E", new uint[] { 138, 1, 31, 1, 12, 1 });

        /// <summary>
        /// Expected decimals, worked through: 35 + 8/60 + 24/3600 = 35.14, negated for S. 33 +
        /// 52.128/60 = 33.8688. 151 + 12/60 + 33.5/3600 ≈ 151.20931, negated for W. With no tags,
        /// the text is null and both decimals are 0.
        /// </summary>
        [Theory]
        // Whole seconds, southern and eastern.
        [InlineData("S", new uint[] { 35, 1, 8, 1, 24, 1 }, "E", new uint[] { 138, 1, 31, 1, 12, 1 }, "35° 8' 24\"", -35.14, 138.52)]
        // Decimal minutes without seconds (the other text form), and decimal seconds; northern and western.
        [InlineData("N", new uint[] { 33, 1, 52128, 1000, 0, 1 }, "W", new uint[] { 151, 1, 12, 1, 335, 10 }, "33° 52.128'", 33.8688, -151.20931)]
        // No GPS tags at all.
        [InlineData(null, null, null, null, null, 0.0, 0.0)]
        public void ExtractGPSData_ReadsJpegPositionAsSignedDegrees(string vLatRef, uint[] vLat, string vLonRef, uint[] vLon,
                                                                   string vLatText, double vLatitude, double vLongitude)
        {
            TestEnv.Settings();
            // A null vLat writes the JPEG with no GPS tags at all.
            string path = TestEnv.Jpeg(TestEnv.NewFolder(), "gps.jpg", vLat == null ? null : Gps(vLatRef, vLat, vLonRef, vLon));

            MetadataMain.GPSData gps = MetadataMain.ExtractGPSData(path);

            Assert.Equal(vLatText, gps.latitude);
            // Precision 4 rounds both sides to four decimal places before comparing.
            Assert.Equal(vLatitude, gps.latitudeDecimal, 4);
            Assert.Equal(vLongitude, gps.longitudeDecimal, 4);
        }

        [Fact]
        public void ExtractGPSData_ReadsBigAndLittleEndianExifAlike()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            // libgdiplus reads a small file's items from its path, a big one's from the stream.
            var read = new[] { "mm.jpg", "mm-big.jpg", "ii.jpg" }.Select(name =>
            {
                // All three files start from the same big-endian EXIF block, so the three reads
                // must agree.
                var exif = new ExifProfile(TestEnv.BigEndianGpsExif());
                // Once its values are read, Magick.NET writes the profile anew, little-endian.
                if (name == "ii.jpg") _ = exif.Values;
                // The 800×600 plasma image is what makes "mm-big.jpg" large; the other two are
                // 64×48 solid colour.
                using (var image = name == "mm-big.jpg" ? new MagickImage("plasma:", 800, 600) : new MagickImage(MagickColors.SkyBlue, 64, 48)) { image.SetProfile(exif); image.Write(Path.Combine(dir, name), MagickFormat.Jpeg); }
                MetadataMain.GPSData gps = MetadataMain.ExtractGPSData(Path.Combine(dir, name));
                // Rounding to four places lets the tuples be compared exactly in the assertion
                // below.
                return (Math.Round(gps.latitudeDecimal, 4), Math.Round(gps.longitudeDecimal, 4));
            });
            Assert.Equal(new[] { (48.8584, 2.2945), (48.8584, 2.2945), (48.8584, 2.2945) }, read);
        }

        /// <summary>
        /// In the London name the suburb is the second comma-separated part and the city the third.
        /// In the Adelaide name, the leading "12" pushes the suburb to the third part and the city
        /// to the fourth.
        /// </summary>
        [Theory]
        // A display name that starts with a house number shifts the parts one place.
        [InlineData("S", new uint[] { 35, 1, 8, 1, 24, 1 }, "E", new uint[] { 138, 1, 31, 1, 12, 1 },
            "Found GPS Location: " + Adelaide + "\nSuburb: Hallett Cove\nState: South Australia\nPost Code: 5158\nCity: Adelaide\n")]
        [InlineData("N", new uint[] { 51, 1, 30, 1, 29, 1 }, "W", new uint[] { 0, 1, 7, 1, 41, 1 },
            "Found GPS Location: Trafalgar Square, St James's, London, England, WC2N 5DN, United Kingdom" +
            "\nSuburb: St James's\nState: England\nPost Code: WC2N 5DN\nCity: London\n")]
        public void GetImageMetaData_WithLookup_EndsWithThePlaceFromTheService(string vLatRef, uint[] vLat, string vLonRef, uint[] vLon, string vEnd)
        {
            Settings();
            string path = TestEnv.Jpeg(TestEnv.NewFolder(), "gps.jpg", Gps(vLatRef, vLat, vLonRef, vLon));

            // The lookup flag decides whether the place text is appended. With true, the output
            // ends with the place block; with false, it has no "Found GPS Location" line.
            Assert.EndsWith(vEnd, MetadataMain.GetImageMetaData(path, true));
            Assert.DoesNotContain("Found GPS Location", MetadataMain.GetImageMetaData(path, false));
        }

        [Fact]
        public void UsePhotoLocation_ShowsPlaceNameUnderPreview()
        {
            Settings().UsePhotoLocation = true;
            string path = TestEnv.Jpeg(TestEnv.NewFolder(), "beach.jpg", AdelaideGps);

            frmMain form = TestEnv.Start(path);
            try
            {
                var label = TestEnv.Get<TransparentLabel>(form, "lblLocationText");
                Assert.True(label.Visible);
                // Both location labels must carry the same text.
                Assert.Equal(Adelaide, label.Text);
                Assert.Equal(Adelaide, TestEnv.Get<TransparentLabel>(form, "lblLocationTextBlack").Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ViewMetadata_WithLookupGPS_EndsWithFoundLocation()
        {
            Settings().LookupGPS = true;
            string path = TestEnv.Jpeg(TestEnv.NewFolder(), "beach.jpg", AdelaideGps);

            frmMain form = TestEnv.Start(path);
            try
            {
                // Opens the metadata window; the finally block closes it before the main form.
                TestEnv.Click(form, "btnMeta");
                // Unlike the direct GetImageMetaData test, the text shown in the window is split
                // with Environment.NewLine.
                Assert.EndsWith("Found GPS Location: " + Adelaide + Environment.NewLine + "Suburb: Hallett Cove" + Environment.NewLine +
                    "State: South Australia" + Environment.NewLine + "Post Code: 5158" + Environment.NewLine + "City: Adelaide" + Environment.NewLine,
                    form.formMeta.txtMetadata.Text);
            }
            finally { form.formMeta.Close(); form.Close(); }
        }

        [Fact]
        public void MetaLocationTemplate_PutsFilesPlaceIntoName()
        {
            Properties.Settings s = Settings();
            s.DoUseTemplate = true;
            s.NamingTemplate = "<<Filename>> <<Meta_Location>>";
            string dir = TestEnv.NewFolder();
            string beach = TestEnv.Jpeg(dir, "beach.jpg", AdelaideGps);
            string plain = TestEnv.Jpeg(dir, "plain.jpg");

            frmMain form = TestEnv.Start(beach);
            try
            {
                // StartsWith allows for anything the template puts after the place.
                Assert.StartsWith("beach " + Adelaide, TestEnv.Get<TextBox>(form, "txtNewFilename").Text);
            }
            finally { form.Close(); }
            // A file without GPS gets no place (the service finds none at 0, 0).
            form = TestEnv.Start(plain);
            try
            {
                // Trim is needed because the space in the template remains when the place is
                // empty.
                Assert.Equal("plain", TestEnv.Get<TextBox>(form, "txtNewFilename").Text.Trim());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Rename_IsLogged_ListedAfterRestart_AndUndoneFromTheLog()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            string original = TestEnv.Jpeg(dir, "before.jpg");
            // The log file path comes from the application path, so both program runs below read
            // and write the same log.
            string logPath = FileFunctions.GetLogFullPath(frmMain.AppPathName);

            frmMain form = TestEnv.Start(dir);
            try
            {
                TestEnv.Get<TextBox>(form, "txtNewFilename").Text = "after";
                TestEnv.Click(form, "btnSave");
                Assert.True(File.Exists(Path.Combine(dir, "after.jpg")));
                // Written at once, not only when the program ends.
                LogEntry written = new Log(logPath, true).Entries.Last();
                Assert.Equal(original, written.OldPath);
                // NewPath is normalised with GetFullPath before comparing, so only the location
                // matters, not how the path is spelled.
                Assert.Equal(Path.Combine(dir, "after.jpg"), Path.GetFullPath(written.NewPath));
                Assert.True(written.Success && !written.Undone);
            }
            finally { form.Close(); }

            // Starting again on the same folder builds a new form that can only know of the rename
            // through the log file.
            form = TestEnv.Start(dir);
            try
            {
                var listed = new List<LogEntry>();
                // The menu click may not return while the log window is open. This WinForms timer
                // ticks on the UI message loop every 50 ms: it waits until a frmLog exists, copies
                // its row objects, then closes it so the click can return.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    frmLog log = Application.OpenForms.OfType<frmLog>().FirstOrDefault();
                    if (log == null) return;
                    timer.Stop();
                    listed.AddRange(log.olvLog.Items.Cast<BrightIdeasSoftware.OLVListItem>().Select(i => (LogEntry)i.RowObject));
                    log.Close();
                };
                timer.Start();
                TestEnv.Click(form, "logToolStripMenuItem");
                timer.Dispose();
                Assert.Contains(listed, l => l.OldPath == original && l.Success && !l.Undone);

                // The restarted program finds the rename for the renamed file (its tree path is
                // "dir/after.jpg") and undoes it.
                var tree = TestEnv.Get<TreeView>(form, "treeView1");
                // Right-clicking two pixels inside the selected node's bounds runs the tree's own
                // mouse-down handler, which decides whether undo is enabled for that node.
                Rectangle bounds = tree.SelectedNode.Bounds;
                TestEnv.Call(form, "TreeView1_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + 2, 0));
                Assert.True(TestEnv.Get<ToolStripMenuItem>(form, "undoRenameToolStripMenuItem").Enabled);
                TestEnv.Click(form, "undoRenameToolStripMenuItem");
                Assert.True(File.Exists(original));
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// With false, the JPEG is written with no tag callback, so it carries none of these tags
        /// and the writer must create each property item rather than overwrite one.
        /// </summary>
        [Theory]
        // Tags there already are set anew; an image with no property item at all gets each tag.
        [InlineData(true)]
        [InlineData(false)]
        public void SaveMetadataOLD_SetsEachTagOnTheImage(bool vHasTags)
        {
            TestEnv.Settings();
            string path = TestEnv.Jpeg(TestEnv.NewFolder(), "old.jpg", !vHasTags ? (Action<ExifProfile>)null : exif =>
            {
                exif.SetValue(ExifTag.ImageDescription, "Old title");
                exif.SetValue(ExifTag.Artist, "Old author");
                foreach (var tag in new[] { ExifTag.XPSubject, ExifTag.XPKeywords, ExifTag.XPComment }) exif.SetValue(tag, System.Text.Encoding.Unicode.GetBytes("Old"));
            });
            // The accented title checks that the title is written as UTF-8 rather than ASCII.
            var meta = new MetadataMain { Title = "Café à Paris", Subject = "Subject", Author = "Ann", Keywords = "a;b", Comments = "Note", Rating = 4 };

            using (Bitmap image = ImageFunctions.LoadImage(path, frmMain.bufferSize))
            {
                Assert.True(MetadataMain.SaveMetadataOLD(image, path, meta));
                // Reads a property item's raw bytes back as text in the given encoding.
                string Text(int vId, System.Text.Encoding vEncoding) => vEncoding.GetString(image.GetPropertyItem(vId).Value);
                // Title and author end with a NUL terminator. The three values read as UTF-16
                // below are compared without one.
                Assert.Equal("Café à Paris\0", Text(MetadataMain.TitleIDDesc, System.Text.Encoding.UTF8));
                Assert.Equal("Ann\0", Text(MetadataMain.AuthorIDArtist, System.Text.Encoding.ASCII));
                Assert.Equal(new[] { "Subject", "a;b", "Note" }, new[] { MetadataMain.SubjectID, MetadataMain.KeywordsID, MetadataMain.CommentsID }.Select(id => Text(id, System.Text.Encoding.Unicode)));
                // Rating and RatingPercent are SHORTs.
                Assert.Equal(new short[] { 3, 3 }, new[] { MetadataMain.RatingID, MetadataMain.RatingPercentID }.Select(id => image.GetPropertyItem(id).Type));
            }
        }
    }
}
