/*
 * Reads and writes photo metadata in two ways: through GDI+ PropertyItem tags on System.Drawing
 * images, and through MetadataExtractor directory and tag listings read from a file path. On the
 * write side, setMetaTags passes each field of a MetadataMain instance to AddMetaProperty, calls
 * SetRating for the two rating tags, then encodes a JPEG into memory and writes it over the target
 * file. Geotag writes the GPS tags through AddProperty, with ConvertToRationalTriplet producing
 * the rational triplets. On the read side, ExtractGPSData calls ExtractLocation on a path or an
 * image, and DecodeRational64u and Location.DegreesStringToDouble turn the rational tags into text
 * and signed decimals. The GetImageMetaData overloads build text from MetadataExtractor tags, and
 * one of them can also look up an address for the coordinates.
 */
using System;

using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using MetadataExtractor.Formats.Exif;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;

using MetadataExtractor;
using System.Linq;

using System.Windows;

namespace FastPhotoRenamer.Objects
{


    /// <summary>
    /// An instance only carries the values to be written; every method is static and takes the
    /// image or path it works on, so no state is shared between calls.
    /// </summary>
    class MetadataMain
    {
        #region  Properties IDS

        /// <summary>
        /// Holds the result of ExtractLocation. When the image has no complete set of GPS tags,
        /// every field keeps its default: the strings are null and the decimals are 0.
        /// </summary>
        internal struct GPSData
        {
            /// <summary>
            /// The reference strings hold one character read from GPS tags 0x1 and 0x3. The
            /// latitude and longitude strings hold the text built by DecodeRational64u.
            /// </summary>
            internal string gpsLatitudeRef;
            internal string latitude;
            internal string gpsLongitudeRef;
            internal string longitude;

            /// <summary>
            /// Signed decimal degrees, negated when the reference is "S" or "W", so southern and
            /// western positions come out below zero.
            /// </summary>
            internal double latitudeDecimal;
            internal double longitudeDecimal;

        }

        /// <summary>
        /// Text values that setMetaTags and SaveMetadataOLD write into the matching tags; a null
        /// value is encoded the same as an empty string.
        /// </summary>
        internal string Title,
             Subject,
             Author,
             Keywords,
             Comments;

        /// <summary>
        /// No range is enforced here; SetRating casts the value to short, and RatingPercent maps it
        /// with the same formula that SetRating uses.
        /// </summary>
        internal int Rating;

        /// <summary>
        /// The rating converted to the percent scale used by the RatingPercent tag.
        /// </summary>
        /// <see cref="https://docs.microsoft.com/en-gb/windows/win32/wic/-wic-photoprop-system-rating"/>
        internal int RatingPercent
        {
            get
            {
                short rPercent = 0;
                // Ratings 0 and 1 pass through unchanged; from 2 upward each step adds 25, so 2
                // gives 25, 3 gives 50, 4 gives 75 and 5 gives 100, while 6 would give 125.
                switch (this.Rating)
                {
                    case 0:
                        rPercent = (short)this.Rating;
                        break;
                    case 1:
                        rPercent = (short)this.Rating;
                        break;
                    default:
                        rPercent = (short)((this.Rating - 1) * 25);
                        break;
                }

                return rPercent;
            }
        }
        internal string Copyright;

        /// <summary>
        /// Tag numbers compared with PropertyItem.Id. Title and Author each have two tags, and
        /// setMetaTags writes the same text into both of each pair; SetRating writes RatingID and
        /// RatingPercentID together.
        /// </summary>
        internal const int TitleIDDesc = 270;
        internal const int TitleIDTitle = 40091;
        internal const int SubjectID = 40095;
        internal const int AuthorIDArtist = 315;
        internal const int AuthorIDXPAuthor = 40093;
        internal const int KeywordsID = 40094;
        internal const int CommentsID = 40092;
        internal const int RatingID = 18246;
        internal const int RatingPercentID = 18249;
        internal const int CopyrightID = 33432;

        /// <summary>
        /// Sets a property of the bitmap to the given null terminated value
        /// by calling Bitmap.SetPropertyItem
        /// </summary>
        /// <returns>The bitmap with the property now set</returns>
        public static Bitmap SetMetaValue(Bitmap SourceBitmap, int propertyID, string value,
                                          Exif.ExifPropertyDataTypes vType)
        {
            // PropertyItem cannot be built with a public constructor, so the first existing item
            // is borrowed as a container and overwritten; the bitmap needs at least one property
            // item or this index throws.
            PropertyItem propertyItem = SourceBitmap.PropertyItems[0];

            // One extra byte for the terminator: "Ann" gives four bytes, 'A', 'n', 'n', 0, and Len
            // 4. Each char is cast to a byte, so only its low 8 bits are kept.
            var length = value.Length + 1;
            byte[] ByteArray = new byte[length];

            for (int i = 0; i < length - 1; i++)
                ByteArray[i] = (byte)value[i];

            ByteArray[length - 1] = 0x00; // null terminator

            propertyItem.Id = propertyID;
            propertyItem.Type = (short)vType;
            propertyItem.Value = ByteArray;
            propertyItem.Len = length;
            SourceBitmap.SetPropertyItem(propertyItem);

            return SourceBitmap;
        }

        /// <summary>
        /// Reads a single property of the bitmap, returns its value as text and its raw bytes
        /// </summary>

        public static string GetMetaValue(Bitmap SourceBitmap, MetaPropertyMainIDs property, out byte[] vBytes)
        {
            // Returns the first item whose Id equals the enum value, so the enum members double as
            // tag numbers.
            PropertyItem[] pItems = SourceBitmap.PropertyItems;
            PropertyItem pItem = pItems.FirstOrDefault(p => p.Id == (int)property);
            if (pItem != null)
            {
                vBytes = pItem.Value;
                // Decodes as UTF-8 whatever encoding the tag was written in, and a terminating
                // zero stays in the string as '\0'; vBytes hands back the undecoded bytes, and
                // both outputs are null when the tag is absent.
                return System.Text.Encoding.UTF8.GetString(pItem.Value);
            }
            else
            {
                vBytes = null;
                return null;
            }
        }

        /// <summary>
        /// Members alias the tag constants above, so casting a member to int gives the PropertyItem
        /// Id that GetMetaValue searches for.
        /// </summary>
        public enum MetaPropertyMainIDs
        {
            Title = MetadataMain.TitleIDDesc,
            Title2 = MetadataMain.TitleIDTitle,
            Comment = MetadataMain.CommentsID,
            Author = MetadataMain.AuthorIDArtist,
            Author2 = MetadataMain.AuthorIDXPAuthor,
            Keywords = MetadataMain.KeywordsID,
            Subject = MetadataMain.SubjectID,
            Copyright = MetadataMain.CopyrightID,
            Software = 0x000B,
            DateTime = 36867,
            Rating = MetadataMain.RatingID,
            RatingPercent = MetadataMain.RatingPercentID
        }

        #endregion

        /// <summary>
        /// Uses the same rating-to-percent mapping as SetRating, but it works on one file path,
        /// needs both rating tags to exist already, and saves a copy instead of changing the
        /// original.
        /// </summary>
        private static void SetRatingORIGINAL(short ratingValue)
        {
            short rPercent = 0;
            switch (ratingValue)
            {
                case 0:
                    rPercent = ratingValue;
                    break;
                case 1:
                    rPercent = ratingValue;
                    break;
                default:
                    rPercent = (short)((ratingValue - 1) * 25);
                    break;
            }

            string vPath = @"d:\Trash\phototemp\IMG_1200.JPG";


            // Image.FromFile keeps the file open while img is alive, so the result goes to a new
            // name built from the path plus "new" and the rating. The using block disposes img
            // afterwards.
            using (Image img = Image.FromFile(vPath))
            {
                var ratingObject = (from x in img.PropertyItems
                                    where x.Id == RatingID
                                    select x).FirstOrDefault();

                var ratingPercentObject = (from x in img.PropertyItems
                                           where x.Id == RatingPercentID
                                           select x).FirstOrDefault();

                // FirstOrDefault gives null when a tag is missing, and this line then throws,
                // which is why both tags must already be in the file.
                ratingObject.Value = BitConverter.GetBytes(ratingValue);
                ratingObject.Len = ratingObject.Value.Length;

                ratingPercentObject.Value = BitConverter.GetBytes(rPercent);
                ratingPercentObject.Len = ratingPercentObject.Value.Length;

                img.SetPropertyItem(ratingObject);
                img.SetPropertyItem(ratingPercentObject);

                img.Save(vPath + "new" + ratingValue.ToString() + ".jpg");
            }
        }

        /// <summary>
        /// Sets both rating tags on an image in memory and does not save; setMetaTags and
        /// SaveMetadataOLD call it before they write the file. Rating 4, for example, is stored as
        /// the short 4 and the percent 75, two bytes each.
        /// </summary>
        internal static void SetRating(Image vImage, short ratingValue)
        {
            short rPercent = 0;
            switch (ratingValue)
            {
                case 0:
                    rPercent = ratingValue;
                    break;
                case 1:
                    rPercent = ratingValue;
                    break;
                default:
                    rPercent = (short)((ratingValue - 1) * 25);
                    break;
            }

            // PropertyItems is read once for each query. Each query stops at the first match, so a
            // duplicated Id only uses its first item.
            var ratingObject = (from x in vImage.PropertyItems
                                where x.Id == RatingID
                                select x).FirstOrDefault();

            var ratingPercentObject = (from x in vImage.PropertyItems
                                       where x.Id == RatingPercentID
                                       select x).FirstOrDefault();

            // A missing tag gets a new item built without a constructor. Id, Type, Value and Len
            // all have to be filled in, because SetPropertyItem uses every one of them.
            if (ratingObject == null)
            {
                ratingObject = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                ratingObject.Id = RatingID;
                // Type 3 is SHORT, for both tags.
                ratingObject.Type = 3;
                ratingObject.Value = BitConverter.GetBytes(ratingValue);
                ratingObject.Len = ratingObject.Value.Length;
            }
            else
            {
                // An existing item keeps the Type and Len it was read with; only Value is replaced
                // with the two bytes of the short.
                ratingObject.Value = BitConverter.GetBytes(ratingValue);
            }

            if (ratingPercentObject == null)
            {
                ratingPercentObject = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                ratingPercentObject.Id = RatingPercentID;
                ratingPercentObject.Type = 3;
                ratingPercentObject.Value = BitConverter.GetBytes(rPercent);
                ratingPercentObject.Len = ratingPercentObject.Value.Length;
            }
            else
            {
                ratingPercentObject.Value = BitConverter.GetBytes(rPercent);
            }

            // SetPropertyItem replaces any item with the same Id, so calling this method again
            // overwrites the previous rating instead of adding a second one.
            vImage.SetPropertyItem(ratingObject);
            vImage.SetPropertyItem(ratingPercentObject);


        }

        /// <summary>
        /// Leaves the caller's image unchanged and returns a reloaded copy that carries the GPS
        /// version, reference and coordinate tags.
        /// </summary>
        private static Image GeotagORIGINAL(Image original, double lat, double lng)
        {
            char latHemi = 'N';
            if (lat < 0)
            {
                latHemi = 'S';
                lat = -lat;
            }
            char lngHemi = 'E';
            if (lng < 0)
            {
                lngHemi = 'W';
                lng = -lng;
            }

            // Re-encoding as JPEG and reading it back from the rewound stream produces a separate
            // Image that the tags can be added to. The stream is never disposed, and the returned
            // image reads from it.
            MemoryStream ms = new MemoryStream();
            original.Save(ms, ImageFormat.Jpeg);
            ms.Seek(0, SeekOrigin.Begin);
            Image modified = Image.FromStream(ms);

            // See also: GPS Exif Tag IDs - https://www.awaresystems.be/imaging/tiff/tifftags/privateifd/gps.html

            AddProperty(modified, 0x0, (short)1, new byte[] { 2, 3, 0, 0 });

            // Reference tags are a single ASCII letter plus a zero terminator. Coordinates are
            // type 5, three rational pairs from ConvertToRationalTriplet, fed with the absolute
            // value computed above.
            AddProperty(modified, 0x1, (short)Exif.ExifPropertyDataTypes.String, new byte[] { (byte)latHemi, 0x0 });
            AddProperty(modified, 0x2, (short)5, ConvertToRationalTriplet(lat));
            AddProperty(modified, 0x3, (short)Exif.ExifPropertyDataTypes.String, new byte[] { (byte)lngHemi, 0x0 });
            AddProperty(modified, 0x4, (short)5, ConvertToRationalTriplet(lng));

            return modified;
        }

        /// <summary>
        /// The sign of each coordinate picks the hemisphere letter and is then dropped, so -33.5
        /// becomes 'S' with 33.5. The file at vPath is loaded, tagged, saved back to the same path,
        /// and the bitmap is returned to the caller.
        /// </summary>
        internal static Bitmap Geotag(double lat, double lng, string vPath)
        {
            char latHemi = 'N';
            if (lat < 0)
            {
                latHemi = 'S';
                lat = -lat;
            }
            char lngHemi = 'E';
            if (lng < 0)
            {
                lngHemi = 'W';
                lng = -lng;
            }
            // LoadImage and SaveImage come from Common.ImageFunctions; how they open and write the
            // file is decided there, using frmMain.bufferSize.
            Bitmap vBitmap = FastPhotoRenamer.Common.ImageFunctions.LoadImage(vPath, frmMain.bufferSize);
            // See also: GPS Exif Tag IDs - https://www.awaresystems.be/imaging/tiff/tifftags/privateifd/gps.html

            AddProperty(vBitmap, 0x0, (short)1, new byte[] { 2, 3, 0, 0 });

            // The GPS tag numbers 0x1 to 0x4 are below 320 and are not in ClearPersonalInfo's
            // list, so that method leaves these tags in place.
            AddProperty(vBitmap, 0x1, (short)Exif.ExifPropertyDataTypes.String, new byte[] { (byte)latHemi, 0x0 });
            AddProperty(vBitmap, 0x2, (short)5, ConvertToRationalTriplet(lat));
            AddProperty(vBitmap, 0x3, (short)Exif.ExifPropertyDataTypes.String, new byte[] { (byte)lngHemi, 0x0 });
            AddProperty(vBitmap, 0x4, (short)5, ConvertToRationalTriplet(lng));


            // The file is written before the bitmap is returned, so the caller gets an image whose
            // tags already match the file on disk.
            FastPhotoRenamer.Common.ImageFunctions.SaveImage(vBitmap, vPath);

            byte[] vBytes = FastPhotoRenamer.Common.ImageFunctions.ImageToByte(vBitmap);

            return vBitmap;
        }

        /// <summary>
        /// Saves an image as JPEG to the given path, going through an in-memory copy
        /// </summary>
        /// <param name="vImage"></param>
        /// <param name="vPath"></param>
        public static void SaveImage(Image vImage, string vPath)
        {
            // ImageConverter turns the image into a byte array. A new Bitmap is decoded from those
            // bytes and saved as JPEG, so the Save call writes from a copy instead of from vImage.
            ImageConverter _imageConverter = new ImageConverter();

            byte[] imageByteArray = (byte[])_imageConverter.ConvertTo(vImage, typeof(byte[]));

            ImageFormat format = ImageFormat.Jpeg;

            using (Image img = new Bitmap(new MemoryStream(imageByteArray)))
            {
                img.Save(vPath, format);
            }
        }

        /// <summary>
        /// Splits decimal degrees into whole degrees, whole minutes and seconds in hundredths. For
        /// 33.8688: degrees 33, the remainder .8688 times 60 is 52.128, giving minutes 52, then
        /// .128 times 60 times 100 is 768 after rounding. The bytes hold 33/1, 52/1 and 768/100.
        /// The input is expected to be non-negative, as the callers make it.
        /// </summary>
        internal static byte[] ConvertToRationalTriplet(double value)
        {
            int degrees = (int)Math.Floor(value);
            value = (value - degrees) * 60;
            int minutes = (int)Math.Floor(value);
            value = (value - minutes) * 60 * 100;
            int seconds = (int)Math.Round(value);

            // Three rationals of two 4-byte integers each make 24 bytes, in the order numerator
            // then denominator. BitConverter writes them in the machine's byte order.
            byte[] bytes = new byte[3 * 8];
            int j = 0;

            // Degrees
            System.Array.Copy(BitConverter.GetBytes(degrees), 0, bytes, j, 4);
            j += 4;
            System.Array.Copy(BitConverter.GetBytes(1), 0, bytes, j, 4);
            j += 4;

            // Minutes
            System.Array.Copy(BitConverter.GetBytes(minutes), 0, bytes, j, 4);
            j += 4;
            System.Array.Copy(BitConverter.GetBytes(1), 0, bytes, j, 4);
            j += 4;

            // Seconds
            System.Array.Copy(BitConverter.GetBytes(seconds), 0, bytes, j, 4);
            j += 4;
            // A denominator of 100 keeps two decimal places of seconds, matching the
            // multiplication by 100 above; DecodeRational64u divides by it again.
            System.Array.Copy(BitConverter.GetBytes(100), 0, bytes, j, 4);

            return bytes;
        }

        /// <summary>
        /// Returns without doing anything for a null image. When id is a valid position in
        /// PropertyItems, the item at that position is reused only as a container; it is not looked
        /// up by tag, and its Id, Type, Len and Value are all overwritten below.
        /// </summary>
        private static void AddProperty(Image img, int id, short type, byte[] value)
        {
            if (img == null) return;

            PropertyItem p;
            if (img.PropertyItems.Length > 0 && id < img.PropertyItems.Length)
            {
                p = img.PropertyItems[id];
            }
            else
            {
                // Create an empty property item
                p = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem)); ;
            }

            // Len has to equal the byte count of Value; the type is passed in by the caller and is
            // not checked here.
            p.Id = id;
            p.Type = type;
            p.Len = value.Length;
            p.Value = value;
            img.SetPropertyItem(p);
        }


        /// <summary>
        /// Returns the description of the last tag whose directory name and tag text contain the given names
        /// </summary>
        /// <param name="vPath"></param>
        internal static string GetImageMetaData(string vPath, string vDirectory, string vTagName)
        {
            // Reads every metadata directory of the file with MetadataExtractor; a read failure
            // propagates to the caller.
            IEnumerable<MetadataExtractor.Directory> directories = ImageMetadataReader.ReadMetadata(vPath);

            string filtered = string.Empty;
            foreach (var directory in directories)
            {
                foreach (var tag in directory.Tags)
                {
                    // Both matches are substring tests on upper-invariant text, so "gps" matches a
                    // directory whose name contains "GPS". The tag test is made against the tag's
                    // ToString form, not only its name.
                    if (directory.Name.ToUpperInvariant().Contains(vDirectory.ToUpperInvariant()))
                    {
                        if (tag.ToString().ToUpperInvariant().Contains(vTagName.ToUpperInvariant()))
                        {

                            // Later matches overwrite earlier ones, so the last matching tag wins;
                            // the result is an empty string when nothing matches.
                            filtered = tag.Description;
                        }
                    }
                }
            }

            return filtered;
        }


        /// <summary>
        /// A missing folder or denied access yields an empty GPSData instead of an exception; other
        /// exceptions are caught inside ExtractLocation(string).
        /// </summary>
        internal static GPSData ExtractGPSData(string vPath)
        {
            GPSData retObj = new GPSData();
            try
            {
                retObj = ExtractLocation(vPath);
            }
            catch (UnauthorizedAccessException)
            {

            }
            catch (DirectoryNotFoundException)
            {

            }
            return retObj;

        }

        /// <summary>
        /// Same wrapper for an image that is already loaded; exceptions other than the two caught
        /// here propagate.
        /// </summary>
        internal static GPSData ExtractGPSData(Image vImage)
        {
            GPSData retObj = new GPSData();
            try
            {
                retObj = ExtractLocation(vImage);
            }
            catch (UnauthorizedAccessException)
            {

            }
            catch (DirectoryNotFoundException)
            {

            }
            return retObj;

        }

        /// <summary>
        /// All four tags 0x1 to 0x4 must be present, or the result stays empty; a partial set, such
        /// as latitude without longitude, is ignored.
        /// </summary>
        private static GPSData ExtractLocation(Image vImage)
        {
            GPSData retObj = new GPSData();

            if (vImage == null)
            {
                return new GPSData();
            }
            else
            {
                retObj = new GPSData();
            }

            try
            {
                // See also: GPS Exif Tag IDs
                // https://www.awaresystems.be/imaging/tiff/tifftags/privateifd/gps.html

                // In Exif the tags are stored as rational numbers which 
                // we need to convert to decimal format. 

                if (System.Array.IndexOf(vImage.PropertyIdList, 0x0001) != -1 &&
                   System.Array.IndexOf(vImage.PropertyIdList, 0x0002) != -1 &&
                   System.Array.IndexOf(vImage.PropertyIdList, 0x0003) != -1 &&
                   System.Array.IndexOf(vImage.PropertyIdList, 0x0004) != -1)
                {

                    // ToChar reads two bytes as one UTF-16 char, so the stored bytes 'N', 0 give
                    // the string "N". A reference item with fewer than two bytes would throw here.
                    string latNorthSouth = System.BitConverter.ToChar(vImage.GetPropertyItem(0x0001).Value, 0).ToString();
                    string latitude = DecodeRational64u(vImage.GetPropertyItem(0x0002));

                    string longEastWest = System.BitConverter.ToChar(vImage.GetPropertyItem(0x0003).Value, 0).ToString();
                    string longitude = DecodeRational64u(vImage.GetPropertyItem(0x0004));

                    retObj.latitude = latitude;
                    retObj.gpsLatitudeRef = latNorthSouth;
                    retObj.longitude = longitude;
                    retObj.gpsLongitudeRef = longEastWest;

                    // Location.DegreesStringToDouble parses the text that DecodeRational64u
                    // produced, so both sides have to agree on the format of that text.
                    retObj.latitudeDecimal = Location.DegreesStringToDouble(latitude);
                    if (retObj.gpsLatitudeRef == "S") retObj.latitudeDecimal *= -1; //Southern hemisphere

                    retObj.longitudeDecimal = Location.DegreesStringToDouble(longitude);

                    if (retObj.gpsLongitudeRef == "W") retObj.longitudeDecimal *= -1; //Western hemisphere

                    return retObj;
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Reached only when one of the four tags is missing; it returns the empty struct.
            return retObj;
        }


        /// <summary>
        /// Only names ending in "jpg" or "jpeg" are opened, in any letter case; any other file
        /// returns an empty GPSData without being read.
        /// </summary>
        private static GPSData ExtractLocation(string file)
        {


            GPSData retObj = new GPSData();
            if (file.ToLower().EndsWith("jpg") ||
                file.ToLower().EndsWith("jpeg"))
            {
                Bitmap image = null;

                try
                {
                    try
                    {
                        // A load failure is written to the console and returns the empty result,
                        // so corrupt files do not stop a batch.
                        image =
                        FastPhotoRenamer.Common.ImageFunctions.LoadImage(
                                                                 file,
                                                 frmMain.bufferSize);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Error opening {0} image may be corupted, {1}", file, e.Message);
                        return retObj;
                    }

                    // Hands off to the image overload; anything it throws lands in the outer
                    // catch, is logged, and the empty result is returned.
                    retObj = ExtractLocation(image);

                    return retObj;
                }
                catch (Exception e)
                {
                    // For the timebeing, we won't do anything with that exception 
                    Console.WriteLine("Error processign {0} {1}", file, e.Message);
                    return retObj;
                }
                finally
                {
                    // The finally block disposes the loaded bitmap on every path, including the
                    // early returns above.
                    if (image != null) image.Dispose();
                }
            }
            return retObj;
        }



        /// <summary>
        /// Reads six unsigned 32-bit values at offsets 0 to 20, so Value needs at least 24 bytes. A
        /// zero denominator makes that part equal to its numerator instead of dividing by zero. The
        /// bytes for 33/1, 52/1 and 768/100 give 33, 52 and 7.68.
        /// </summary>
        internal static string DecodeRational64u(PropertyItem propertyItem)
        {
            UInt32 degree_numerator = BitConverter.ToUInt32(propertyItem.Value, 0);
            UInt32 degree_denominator = BitConverter.ToUInt32(propertyItem.Value, 4);
            UInt32 min_numerator = BitConverter.ToUInt32(propertyItem.Value, 8);
            UInt32 min_denominator = BitConverter.ToUInt32(propertyItem.Value, 12);
            UInt32 sec_numerator = BitConverter.ToUInt32(propertyItem.Value, 16);
            UInt32 sec_denominator = BitConverter.ToUInt32(propertyItem.Value, 20);

            decimal degrees;

            if (degree_denominator != 0)
            {
                degrees = (decimal)degree_numerator / (decimal)degree_denominator;
            }
            else
            {
                degrees = (decimal)degree_numerator;
            }

            decimal minutes;

            if (min_denominator != 0)
            {
                minutes = (decimal)min_numerator / (decimal)min_denominator;
            }
            else
            {
                minutes = (decimal)min_numerator;
            }

            decimal seconds;

            if (sec_denominator != 0)
            {
                seconds = (decimal)sec_numerator / (decimal)sec_denominator;
            }
            else
            {
                seconds = (decimal)sec_numerator;
            }


            // With zero seconds, the minutes keep up to three decimals, as in 33° 52.128'.
            // Otherwise the seconds are rounded to one decimal: 33° 52' 7.7". string.Format uses
            // the current culture's decimal separator.
            if (seconds == 0)
                return string.Format("{0}° {1:0.###}'", degrees, minutes);
            else
                return string.Format("{0}° {1:0}' {2:0.#}\"", degrees, minutes, seconds);
        }

        /// <summary>
        /// Returns the latitude and longitude descriptions joined by a comma, or a lone "," when
        /// neither is found. The reference strings and decimals are filled or declared but are not
        /// part of the result.
        /// </summary>
        internal static string GetGPSMetadataBAD(string vPath)
        {
            IEnumerable<MetadataExtractor.Directory> directories = ImageMetadataReader.ReadMetadata(vPath);

            string strLatitue = string.Empty;
            string strLongitude = string.Empty;
            string strLatitudeRef = string.Empty;
            string strLongitudeRef = string.Empty;
            double decLatitude = 0.0F;
            double decLongitude = 0.0F;

            foreach (var directory in directories)
            {
                foreach (var tag in directory.Tags)
                {
                    //Ignore metadata that might be repetitive
                    if (!directory.Name.ToUpper(CultureInfo.InvariantCulture).Contains("EXIF THUMBNAIL") &&
                        !directory.Name.ToUpper(CultureInfo.InvariantCulture).Contains("INTEROPERABILITY") &&
                        !directory.Name.ToUpper(CultureInfo.InvariantCulture).Contains("XMP"))
                    {
                        // Name tests are case-sensitive and use Contains, and a later directory
                        // overwrites an earlier match. Skipping thumbnail, interoperability and
                        // XMP directories keeps those from overriding the main GPS values.
                        if (tag.Name.Contains("Latitude") && !tag.Name.Contains("Ref"))
                        {

                            strLatitue = tag.Description;
                        }
                        if (tag.Name.Contains("Longitude") && !tag.Name.Contains("Ref"))
                        {

                            strLongitude = tag.Description;
                        }
                        if (tag.Name.Contains("Latitude Ref"))
                        {

                            strLatitudeRef = tag.Description;
                        }
                        if (tag.Name.Contains("Longitude Ref"))
                        {

                            strLongitudeRef = tag.Description;
                        }
                    }
                }
            }

            return strLatitue + "," + strLongitude;
        }

        /// <summary>
        /// Builds a text report of every tag, one "Name = Description" line each, with a blank line
        /// after each directory. When vLookupGPS is true and both coordinates are present, an
        /// address from Location.getAddress is added.
        /// </summary>
        internal static string GetImageMetaData(string vPath, bool vLookupGPS)
        {
            IEnumerable<MetadataExtractor.Directory> directories = ImageMetadataReader.ReadMetadata(vPath);

            string strLatitue = string.Empty;
            string strLongitude = string.Empty;
            string strLatitudeRef = string.Empty;
            string strLongitudeRef = string.Empty;
            double decLatitude = 0.0F;
            double decLongitude = 0.0F;

            // Newlines are plain "\n" in the whole report.
            string strMetaData = "File: " + vPath + "\n" + "\n";

            foreach (var directory in directories)
            {
                foreach (var tag in directory.Tags)
                {
                    //Ignore metadata that might be repetitive
                    if (!directory.Name.ToUpper(CultureInfo.InvariantCulture).Contains("EXIF THUMBNAIL") &&
                        !directory.Name.ToUpper(CultureInfo.InvariantCulture).Contains("INTEROPERABILITY") &&
                        !directory.Name.ToUpper(CultureInfo.InvariantCulture).Contains("XMP"))
                    {

                        // For ICC profile directories, tags whose text contains RED, GREEN or BLUE
                        // TRC are left out; every other tag in the allowed directories is listed.
                        if (directory.Name.ToUpper(CultureInfo.InvariantCulture).Contains("ICC PROFILE"))
                        {
                            if (!tag.ToString().ToUpper(CultureInfo.InvariantCulture).Contains("RED TRC") &&
                            !tag.ToString().ToUpper(CultureInfo.InvariantCulture).Contains("GREEN TRC") &&
                            !tag.ToString().ToUpper(CultureInfo.InvariantCulture).Contains("BLUE TRC"))
                            {
                                strMetaData = strMetaData + tag.Name + " = " + tag.Description + "\n";
                            }
                        }
                        else
                        {
                            strMetaData = strMetaData + tag.Name + " = " + tag.Description + "\n";
                        }
                        // These are exact, case-sensitive name matches, unlike the Contains tests
                        // in GetGPSMetadataBAD; the last matching tag wins.
                        if (tag.Name == "GPS Latitude") strLatitue = tag.Description;
                        if (tag.Name == "GPS Longitude") strLongitude = tag.Description;

                    }
                }
                strMetaData += "\n";
            }

            // Uses the non-short-circuit &, so all three conditions are evaluated; the lookup runs
            // only when both strings are non-empty and vLookupGPS is true.
            if (!string.IsNullOrEmpty(strLatitue) &&
                !string.IsNullOrEmpty(strLongitude)
                & vLookupGPS)
            {
                Location.RootLocationObject rloLocation = null;
                try
                {
                    decLatitude = Location.DegreesStringToDouble(strLatitue);
                    decLongitude = Location.DegreesStringToDouble(strLongitude);
                    // Parse or lookup failures are rethrown to the caller unchanged.
                    rloLocation = Location.getAddress(decLatitude, decLongitude);

                }
                catch (Exception)
                {

                    throw;
                }
                string suburb = string.Empty;
                string city = string.Empty;
                string state = string.Empty;
                string postCode = string.Empty;
                string country = string.Empty;

                try
                { // skip a leading house number
                    int index = 0;
                    int parseResult = 0;
                    // display_name is split on commas. A numeric first part counts as a house
                    // number and shifts every index by one. For "12, Road, Area, Town, Region,
                    // 1000, Land", index 1 gives suburb "Area", city "Town", state "Region", post
                    // code "1000" and country "Land". Without a number, part 0 is skipped and
                    // suburb is part 1.
                    bool result = Int32.TryParse(rloLocation.display_name.Split(',')[0], out parseResult);
                    if (result) { index = 1; }
                    // The name needs at least index + 6 parts; a shorter one throws an
                    // IndexOutOfRangeException, which is rethrown.
                    suburb = rloLocation.display_name.Split(',')[index + 1].Trim();
                    city = rloLocation.display_name.Split(',')[index + 2].Trim();
                    state = rloLocation.display_name.Split(',')[index + 3].Trim();
                    postCode = rloLocation.display_name.Split(',')[index + 4].Trim();
                    country = rloLocation.display_name.Split(',')[index + 5].Trim();
                    // An empty city part is replaced by address.city when that has text.
                    if (string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(rloLocation.address.city))
                    {
                        city = rloLocation.address.city.Trim();
                    }
                }
                catch (Exception)
                {

                    throw;
                }

                // Country is parsed above but is not added to the report; the full display_name is
                // shown first.
                strMetaData += "Found GPS Location: " + rloLocation.display_name +
                    "\nSuburb: " + suburb + "\nState: " + state +
                    "\nPost Code: " + postCode + "\nCity: " + city +
                    "\n";
            }
            return strMetaData;
        }

        //https://stackoverflow.com/questions/38210902/writing-multiple-metadata-tags-to-an-image-using-system-drawing-imaging
        internal static bool SaveMetadataOLD(Image vImage, string vImagePath, MetadataMain vMeta)
        {

            // Uses the image passed in, or loads one from the path when none is given. It writes
            // the title and saves, then updates the tags it finds, adds the rest, sets the rating,
            // and saves again. Both branches at the end return true.
            bool titleFound = false;
            bool subjectFound = false;
            bool authorFound = false;
            bool keywordsFound = false;
            bool ratingFound = false;
            bool commentsFound = false;

            // Now we can finally modify our image
            Image img = null;
            if (vImage != null)
            {
                img = vImage;
            }
            else
            {
                // Ownership matters here: an image loaded from the path is disposed at the end,
                // while a caller's image is left open.
                img = FastPhotoRenamer.Common.ImageFunctions.LoadImageByteStream(vImagePath);

            }


            int[] vIntArry = img.PropertyIdList;

            //check if we have description TITLE
            int titlePropertyId = vIntArry.FirstOrDefault(p => p == MetadataMain.TitleIDDesc);
            PropertyItem titleProp = null;

            // FirstOrDefault yields 270 when the title tag exists and 0 otherwise, so the first
            // test decides which branch runs.
            if (titlePropertyId > 0 || (titlePropertyId == 0 && vIntArry.Length > 0 && img.PropertyIdList[titlePropertyId] == TitleIDDesc))
            {
                titleProp = img.GetPropertyItem(TitleIDDesc);
            }
            else
            {
                titleProp = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
            }

            // The title is written as UTF-8 with a zero byte, so a five-letter ASCII title gives
            // Value and Len of 6.
            titleProp.Value = System.Text.Encoding.UTF8.GetBytes(vMeta.Title + '\0');
            titleProp.Id = TitleIDDesc;  // 	ImageDesription / Title metadata as per  http://www.awaresystems.be/imaging/tiff/tifftags/imagedescription.html
            titleProp.Type = (short)1;
            // Len counts the encoded characters and their terminating byte, as Value holds them.
            titleProp.Len = titleProp.Value.Length;
            img.SetPropertyItem(titleProp);
            // The image is saved to the path right away, before the other tags are changed.
            img.Save(vImagePath);

            PropertyItem[] propertyItems = img.PropertyItems;
            bool save = false;



            Encoding utf16 = System.Text.Encoding.Unicode;
            // Iterates over the array read after that first save. Subject, Keywords and Comments
            // are encoded as UTF-16 without a terminator, and the Artist tag as ASCII with one.
            foreach (PropertyItem pItem in propertyItems)
            {

                // This branch changes Value and Type on the array's item and saves to the path
                // again, without a SetPropertyItem call.
                if (pItem.Id == TitleIDDesc)
                {
                    pItem.Value = System.Text.Encoding.Unicode.GetBytes(vMeta.Title);
                    pItem.Type = (short)1;
                    titleFound = true;
                    save = true;

                    img.Save(vImagePath);
                }
                if (pItem.Id == SubjectID)
                {
                    pItem.Value = utf16.GetBytes(vMeta.Subject);
                    pItem.Type = (short)1;
                    pItem.Len = pItem.Value.Length;
                    img.SetPropertyItem(pItem);
                    subjectFound = true;
                    save = true;
                }
                if (pItem.Id == AuthorIDArtist) //
                {
                    // Artist is an ASCII tag with a trailing zero.
                    pItem.Value = System.Text.Encoding.ASCII.GetBytes(vMeta.Author + '\0');
                    pItem.Type = (short)Exif.ExifPropertyDataTypes.String;
                    pItem.Len = pItem.Value.Length;
                    img.SetPropertyItem(pItem);
                    authorFound = true;
                    save = true;

                }
                // Each branch that matches marks its tag as found, so the blocks after the loop
                // add only the tags that were missing.
                if (pItem.Id == KeywordsID)
                {
                    pItem.Value = utf16.GetBytes(vMeta.Keywords);
                    pItem.Type = (short)1;
                    pItem.Len = pItem.Value.Length;
                    img.SetPropertyItem(pItem);
                    keywordsFound = true;
                    save = true;

                }
                if (pItem.Id == CommentsID)
                {
                    pItem.Value = utf16.GetBytes(vMeta.Comments);
                    pItem.Type = (short)1;
                    pItem.Len = pItem.Value.Length;
                    img.SetPropertyItem(pItem);
                    commentsFound = true;
                    save = true;
                }


            }

            // A missing title is added as UTF-16 without a terminator, unlike the UTF-8 form
            // written first.
            if (!titleFound)
            {
                PropertyItem vPropertyItem = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                vPropertyItem.Id = TitleIDDesc;  //TitleIDDesc- ImageDesription / Title ID metadata as per  http://www.awaresystems.be/imaging/tiff/tifftags/imagedescription.html
                vPropertyItem.Type = (short)1;
                vPropertyItem.Value = System.Text.Encoding.Unicode.GetBytes(vMeta.Title);
                vPropertyItem.Len = vPropertyItem.Value.Length;
                img.SetPropertyItem(vPropertyItem);
                save = true;
            }
            if (!subjectFound)
            {
                PropertyItem vPropertyItem = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                vPropertyItem.Id = SubjectID;
                vPropertyItem.Type = (short)1;
                vPropertyItem.Value = utf16.GetBytes(vMeta.Subject);
                vPropertyItem.Len = vPropertyItem.Value.Length;
                img.SetPropertyItem(vPropertyItem);
                save = true;
            }
            if (!authorFound)
            {
                PropertyItem vPropertyItem = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                vPropertyItem.Id = AuthorIDArtist;
                vPropertyItem.Type = (short)Exif.ExifPropertyDataTypes.String;
                vPropertyItem.Value = System.Text.Encoding.ASCII.GetBytes(vMeta.Author + '\0');
                vPropertyItem.Len = vPropertyItem.Value.Length;
                img.SetPropertyItem(vPropertyItem);
                save = true;
            }
            if (!keywordsFound)
            {
                PropertyItem vPropertyItem = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                vPropertyItem.Id = KeywordsID;
                vPropertyItem.Type = (short)1;
                vPropertyItem.Value = utf16.GetBytes(vMeta.Keywords);
                vPropertyItem.Len = vPropertyItem.Value.Length;
                img.SetPropertyItem(vPropertyItem);
                save = true;
            }
            // ratingFound is never set in the loop, so SetRating runs on every call.
            if (!ratingFound)
            {
                SetRating(img, (short)vMeta.Rating);
                save = true;
            }
            if (!commentsFound)
            {
                PropertyItem vPropertyItem = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                vPropertyItem.Id = CommentsID;
                vPropertyItem.Type = (short)1;
                vPropertyItem.Value = utf16.GetBytes(vMeta.Comments);
                vPropertyItem.Len = vPropertyItem.Value.Length;
                img.SetPropertyItem(vPropertyItem);
                save = true;
            }


            ImageCodecInfo jgpEncoder = null;
            EncoderParameter myEncoderParameter =
                            new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (byte)100);
            ImageCodecInfo[] info = ImageCodecInfo.GetImageEncoders();
            EncoderParameters encoderParams =
                                     new System.Drawing.Imaging.EncoderParameters(1);
            // Add the quality parameter to the list.
            encoderParams.Param[0] = myEncoderParameter;
            // Finds the first encoder whose MIME type is "image/jpeg"; the later Save calls take
            // only the path.
            for (int i = 0; i < info.Length; i++)
            {
                if (info[i].MimeType == "image/jpeg")
                {
                    jgpEncoder = info[i];
                    break;
                }
            }

            // save becomes true in every run because the rating block always sets it, so the path
            // is written once more here.
            if (save)
            {
                img.Save(vImagePath);
                // An image loaded here from the path is this method's own.
                if (vImage == null) img.Dispose();
                return true;
            }

            else
            {
                if (vImage == null) img.Dispose();
                return true; //Nothing to save
            }

        }


        /// <summary>
        /// Removes tags from a snapshot of the Id list taken before the loop. Each removal is by
        /// Id, so changing the image does not disturb the loop. 270 is removed, 33432 is kept, and
        /// 40091 goes because it is above 320.
        /// </summary>
        internal static void ClearPersonalInfo(Image img)
        {
            PropertyItem[] propertyItems = img.PropertyItems;

            // Delete description, make, model, software, artist, host computer and all higher tags except the copyright
            // Others, as per https://stackoverflow.com/questions/23046821/how-to-clear-metadata-from-picture
            foreach (PropertyItem pItem in propertyItems)
            {
                if (pItem.Id == TitleIDDesc
                    || pItem.Id == 271
                    || pItem.Id == 272
                    || pItem.Id == 305
                    || pItem.Id == AuthorIDArtist
                    || pItem.Id == 316
                    || (pItem.Id > 320 && pItem.Id != CopyrightID)
                    )
                {
                    img.RemovePropertyItem(pItem.Id);
                }
            }

        }

        /// <summary>
        /// Writes one text-based tag. An existing item is reused with its Type kept, and a missing
        /// one is created with vType. The encoding depends on the tag number.
        /// </summary>
        private static void AddMetaProperty(Image vImage, int vPropertyID, string vValue,
            Exif.ExifPropertyDataTypes vType = Exif.ExifPropertyDataTypes.String)
        {


            Encoding utf16 = System.Text.Encoding.Unicode;
            PropertyItem vPropertyItem = null;
            try
            {
                // GetPropertyItem throws when the tag is absent, and the catch builds a fresh item
                // for that case. The finally block then fills in the value in both cases.
                vPropertyItem = vImage.GetPropertyItem(vPropertyID);
            }
            catch
            {
                vPropertyItem = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                vPropertyItem.Id = vPropertyID;     //TitleIDDesc- ImageDesription / Title ID metadata as per  http://www.awaresystems.be/imaging/tiff/tifftags/imagedescription.html
                vPropertyItem.Type = (short)vType;
            }
            finally
            {
                // Artist and ImageDescription are written as ASCII with one zero byte; characters
                // outside ASCII are replaced by the encoder.
                if (vPropertyID == AuthorIDArtist)  //NOTE : This writes ascii
                {
                    vPropertyItem.Value = System.Text.Encoding.ASCII.GetBytes(vValue + '\u0000');
                }
                else if (vPropertyID == TitleIDDesc)
                {
                    vPropertyItem.Value = System.Text.Encoding.ASCII.GetBytes(vValue + '\u0000');
                }
                else if (vPropertyID == RatingID || vPropertyID == RatingPercentID)
                {
                    // The rating tags parse vValue as an int and store four bytes. Text that is
                    // not a number throws here, inside the finally block.
                    vPropertyItem.Value = System.BitConverter.GetBytes(Int32.Parse(vValue));

                }
                else if (vPropertyID == TitleIDTitle || vPropertyID == SubjectID || vPropertyID == CommentsID || vPropertyID == KeywordsID)
                {
                    // The XP tags use UTF-16 with a two-byte terminator, so "Hi" gives six bytes.
                    vPropertyItem.Value = System.Text.Encoding.Unicode.GetBytes(vValue + '\u0000');
                }
                else
                {
                    vPropertyItem.Value = utf16.GetBytes(vValue + '\u0000');
                }
                // Len is recomputed from the new Value every time, so a reused item never keeps
                // its old length.
                vPropertyItem.Len = vPropertyItem.Value.Length;
                vImage.SetPropertyItem(vPropertyItem);
            }//finally
        }//AddMetaProperty

        /// <summary>
        /// Sets the metadata properties and the rating of the image,
        /// then saves it as a JPEG to the given path.
        /// </summary>
        /// <param name="vImage"></param>
        /// <param name="vPath"></param>
        /// <param name="vMeta"></param>
        /// <returns></returns>
        internal static bool setMetaTags(Image vImage, string vPath,
                                         MetadataMain vMeta)
        {
            // Applies every field of vMeta, then saves as JPEG only when RawFormat is Jpeg or
            // MemoryBmp; other formats return false without writing. It returns true only after
            // the write, and only if the file exists afterwards.
            bool retvalue = false;


            string sourceFile = vPath;
            string destinationFile = vPath;
            Encoding utf16 = System.Text.Encoding.Unicode;


            try
            {

                ImageFormat imageFormat = vImage.RawFormat;

                // Title fills both title tags and Author fills both author tags, so readers of
                // either tag see the same value.
                AddMetaProperty(vImage, TitleIDTitle, vMeta.Title, Exif.ExifPropertyDataTypes.String);
                AddMetaProperty(vImage, TitleIDDesc, vMeta.Title, Exif.ExifPropertyDataTypes.String);
                AddMetaProperty(vImage, SubjectID, vMeta.Subject, Exif.ExifPropertyDataTypes.String);
                AddMetaProperty(vImage, AuthorIDArtist, vMeta.Author, Exif.ExifPropertyDataTypes.String);
                AddMetaProperty(vImage, AuthorIDXPAuthor, vMeta.Author, Exif.ExifPropertyDataTypes.String);

                AddMetaProperty(vImage, CommentsID, vMeta.Comments, Exif.ExifPropertyDataTypes.String);
                AddMetaProperty(vImage, KeywordsID, vMeta.Keywords, Exif.ExifPropertyDataTypes.String);
                // SetRating writes the raw rating and its percent form, for example 3 and 50.
                SetRating(vImage, (short)vMeta.Rating);

                long quality = 100;

                // Get an ImageCodecInfo object that represents the JPEG codec.
                ImageCodecInfo imageCodecInfo = GetEncoder(ImageFormat.Jpeg);

                ImageCodecInfo[] info =
                     ImageCodecInfo.GetImageEncoders();

                // Create an EncoderParameters object.
                // An EncoderParameters object has an array of EncoderParameter
                // objects. In this case, there are two
                // EncoderParameter objects in the array.
                EncoderParameters encoderParams = new EncoderParameters(2);
                // The quality is passed as a long value of 100; the second parameter sets
                // compression to the value shown.
                encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                encoderParams.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, 6L);

                // A file loaded from disk as a JPEG and an image built in memory both take this
                // path.
                if (ImageFormat.Jpeg.Equals(vImage.RawFormat) || ImageFormat.MemoryBmp.Equals(vImage.RawFormat))
                {
                    foreach (ImageCodecInfo icf in info)
                    {
                        if (icf.MimeType == "image/jpeg")
                        {
                            // The JPEG is encoded into memory first. If encoding throws, the file
                            // opened here has not yet been shortened or written.
                            using (var hFileStream = new FileStream(destinationFile, FileMode.OpenOrCreate))
                            {
                                using (var memoryStream = new MemoryStream())
                                {
                                    vImage.Save(memoryStream, icf, encoderParams);

                                    hFileStream.Position = 0;
                                    // OpenOrCreate does not truncate, so SetLength cuts the file
                                    // to the new size; without it, a shorter JPEG would leave old
                                    // bytes at the end of the file.
                                    hFileStream.SetLength(memoryStream.Length);
                                    hFileStream.Write(memoryStream.ToArray(), 0, Convert.ToInt32(memoryStream.Length));

                                }
                            }

                            // Runs for each codec with the JPEG MIME type, and each match writes
                            // the same file again.
                            retvalue = true;
                        }
                    }
                }

            }
            catch (Exception vError)
            {
                // Process IO error here
                retvalue = false;
                // The error is shown in a message box and then rethrown, so a failure reaches the
                // caller as an exception rather than as false.
                MessageBox.Show(vError.Message);
                throw;
            }



            // True only when the JPEG was written and the file exists afterwards.
            if (retvalue && File.Exists(destinationFile))
            {
                retvalue = true;
            }
            else
            {
                retvalue = false;
            }

            return retvalue;


        }



        /// <summary>
        /// Returns the first codec whose FormatID equals the format's Guid, or null when none
        /// matches. It searches the decoder list, not the encoder list.
        /// </summary>
        internal static ImageCodecInfo GetEncoder(ImageFormat format)
        {


            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();


            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
    }


}
