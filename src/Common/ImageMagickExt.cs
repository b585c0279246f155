using FastPhotoRenamer.Properties;
using ImageMagick;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IExifProfile = ImageMagick.IExifProfile;

namespace FastPhotoRenamer.Common
{
    internal static class ImageMagickExt
    {
        /// <summary>
        /// Gets Memory stream image for improving performance.
        /// </summary>
        /// <param name="vPath">v path.</param>
        /// <returns> Memory Stream images</returns>
        internal static MemoryStream LoadMemoryStreamImage(string vPath)
        {
            // The whole file is read into memory, so the file is not held open while the stream is
            // in use.
            return new MemoryStream(LoadImageBytes(vPath));
        }

        internal static MemoryStream LoadMemoryStreamImage(MagickImage vImage)
        {
            MemoryStream vMemoryStream = new MemoryStream(); 
            vImage.Write(vMemoryStream, MagickFormat.Bmp);
            // Rewind so readers start at the first byte. Otherwise they would start at the end and
            // read nothing.
            vMemoryStream.Position = 0;

            return vMemoryStream;
        }

        private static byte[] LoadImageBytes(string vPath)
        {
            return File.ReadAllBytes(vPath);
        }

        /// <summary>
        /// Loads the image.
        /// </summary>
        internal static MagickImage LoadImage(string vPath)
        {
            return new MagickImage(vPath);
        }

        /// <summary>
        /// Loads the image.
        /// </summary>
        internal static MagickImage LoadImageStream(string vPath)
        {
            // The MagickImage constructor decodes the stream, so the stream can be disposed before
            // the image is returned.
            using (MemoryStream stream = LoadMemoryStreamImage(vPath))
            {
                return new MagickImage(stream);
            }
        }

        /// <summary>
        /// Loads the image.
        /// </summary>
        internal static MagickImageCollection LoadImageWithLayers(string vPath)
        {
            return new MagickImageCollection(vPath);
        }

        /// <summary>
        /// Saves the image.
        /// </summary>
        /// <param name="vImage">The img.</param>
        /// <param name="vPath">The path.</param>
        internal static void SaveImage(MagickImage vImage, string vPath)
        {
            vImage.Write(vPath);
        }

        /// <summary>
        /// Gets basic info of MagickImage.
        /// </summary>
        internal static MagickImageInfo BasicInfo(string vPath)
        {
            MagickImageInfo info = new MagickImageInfo(vPath);

            using (MemoryStream stream = LoadMemoryStreamImage(vPath))
            {
                info = new MagickImageInfo(stream);
            }

            byte[] imageBytes = LoadImageBytes(vPath);
            info = new MagickImageInfo(imageBytes);

            // Read from a path
            info = new MagickImageInfo();
            info.Read(vPath);

            using (MemoryStream stream = LoadMemoryStreamImage(vPath))
            {
                // you can also pass in a Stream
                info.Read(stream);
            }

            // or in a byte array
            info.Read(imageBytes);

            return info;
        }

        internal static IExifProfile ReadExif(MagickImage vImage)
        {
            // May return null when the image has no EXIF data.
            return vImage.GetExifProfile();
        }

        /// <summary>
        /// Returns null both when the file has no EXIF profile and when loading fails for any
        /// reason.
        /// </summary>
        internal static IExifProfile ReadExif(string vPath)
        {
            try
            {
                using (MagickImage image = new MagickImage(vPath))
                {
                    IExifProfile profile;
                    profile = image.GetExifProfile();

                    if (profile == null)
                        Console.WriteLine("Image does not contain exif information.");
                    else
                    {
                        return profile;
                    }

                }

                return null;

            }
            catch (Exception)
            {
                return null;

            }
        }

        internal static MagickImage CreateExifThumb(string vPath)
        {
            return new MagickImage(vPath);
        }

        /// <summary>
        /// Creates a smaller image losslessly by removing header XML and thumbnail (if available)
        /// </summary>
        /// <param name="vPath">The v path.</param>
        /// <returns>Amount of compression in bytes.</returns>
        internal static long LosslessCompression(string vPath)
        {
            ///Lossless Compression
            FileInfo vFileInfo = new FileInfo(vPath);
            long vFileSize1 = vFileInfo.Length;
            ImageOptimizer vOptimizer = new ImageOptimizer();
            vOptimizer.LosslessCompress(vFileInfo);
            // FileInfo caches Length. Without Refresh the second read repeats the first and the
            // result is always 0. Example: 2,000,000 bytes before and 1,950,000 after returns
            // 50,000.
            vFileInfo.Refresh();
            long vFileSize2 = vFileInfo.Length;

            return vFileSize1 - vFileSize2;
        }

        /// <summary>
        /// Gets the exif profile.
        /// </summary>
        /// <param name="vPath">The path.</param>
        /// <returns></returns>
        internal static IExifProfile GetExifProfile(string vPath)
        {
            // Never returns null. A missing profile becomes an empty one, so callers can add
            // values without a null check.
            using (MemoryStream stream = new MemoryStream())
            {
                //Load image with Magick, which opens the file itself: a '\' in the path must be '/'
                using (MagickImage img = new MagickImage(vPath.Replace('\\', '/')))
                {
                    IExifProfile profile = img.GetExifProfile();

                    if (profile == null)
                    {
                        profile = new ExifProfile();
                    }

                    // Magick.NET writes no Interop IFD, but would keep its offset (0xA005), which
                    // would then point at nothing.
                    IExifValue vInterop = profile.Values.FirstOrDefault(x => (ushort)x.Tag == 0xA005);
                    if (vInterop != null) profile.RemoveValue(vInterop.Tag);

                    return profile;
                }
            }
        }

        /// <summary>
        /// Same rule as the path overload: a missing profile is replaced by an empty one.
        /// </summary>
        internal static IExifProfile GetExifProfile(MagickImage vImage)
        {
            IExifProfile profile = vImage.GetExifProfile();

            if (profile == null)
            {
                profile = new ExifProfile();
            }

            return profile;
        }

        /// <summary>
        /// Method to retrieve an image thumbnail from its RAW supported file path.
        /// </summary>
        /// <param name="vPath">Physical path of the source image file.</param>
        /// <returns>Returns the image thumbnail bitmap if available, else null.</returns>
        public static Bitmap GetThumb(string vPath)
        {
            Bitmap vThumbnail = null;

            // The thumbnail is decoded into its own bitmap, so it survives disposal of the full
            // image.
            using (Bitmap vBitmap = ImageFunctions.LoadImage(vPath, frmMain.bufferSize))
            {
                vThumbnail = GetThumb(vBitmap);
            }

            return vThumbnail;
        }

        public static Bitmap ConvertMagickImageToBitmap(MagickImage MagickImage)
        {
            // GDI+ reads from the stream for as long as the bitmap lives, so it stays open.
            MemoryStream fs = new MemoryStream();
            // PNG keeps alpha and is lossless, so the pixels reach the Bitmap unchanged.
            MagickImage.Write(fs, MagickFormat.Png);

            fs.Position = 0;

            return new Bitmap(fs);
        }

        // Methods for getting thumbnail

        /// <summary>
        /// Method to retrieve an image thumbnail from the given bitmap instance.
        /// </summary>
        /// <param name="vImage">Instance of the image bitmap.</param>
        /// <returns>Returns the image thumbnail bitmap, else null.</returns>
        public static Bitmap GetThumb(System.Drawing.Image vImage)
        {
            Bitmap vThumbnail = null;

            PropertyItem[] vPropItems = vImage.PropertyItems;

            if (vPropItems != null)
            {
                // tag 0x501B holds the embedded thumbnail data

                PropertyItem vThumbTag = vPropItems.FirstOrDefault(x => x.Id == 0x501B);

                if (vThumbTag != null)
                {
                    try
                    {
                        // The tag bytes are decoded as an image in their own right. Unreadable
                        // bytes throw and are turned into a null result.
                        using (MagickImage vMagickImage = new MagickImage(vThumbTag.Value))
                        {
                            vThumbnail = ImageMagickExt.ConvertMagickImageToBitmap(vMagickImage);
                        }
                    }
                    catch (Exception)
                    {
                        vThumbnail = null;
                    }

                }
            }

            return vThumbnail;
        }

        /// <summary>
        /// Determines whether the image contains a thumbnail.
        /// </summary>
        /// <param name="vImage">The image.</param>
        /// <returns>
        /// 	<c>true</c> if the image contains a thumbnail; otherwise, <c>false</c>.
        /// </returns>
        public static bool HasThumb(System.Drawing.Image vImage)
        {
            bool vHasThumb = false;
            PropertyItem[] vPropItems = vImage.PropertyItems;

            if (vPropItems != null)
            {
                // tag 0x501B holds the embedded thumbnail data
                PropertyItem vThumbTag = vPropItems.FirstOrDefault(x => x.Id == 0x501B);

                if (vThumbTag != null)
                {
                    // Only checks that the tag has bytes. It does not check that they decode;
                    // GetThumb can still return null.
                    if (vThumbTag.Len > 0)
                    {
                        vHasThumb = true;
                    }
                }
            }

            return vHasThumb;
        }

        public static Bitmap MagickImageToBitmap(string vPath)
        {
            using (MagickImage image = new MagickImage(vPath))
            {
                // GDI+ reads from the stream for as long as the bitmap lives, so it stays open.
                MemoryStream ms = new MemoryStream();
                // Written in the image's current format, not a fixed one.
                image.Write(ms);
                ms.Position = 0;

                return new Bitmap(ms);
            }
        }

        public static Bitmap MagickImageToBitmap(MagickImage image)
        {
            // GDI+ reads from the stream for as long as the bitmap lives, so it stays open.
            MemoryStream ms = new MemoryStream();
            image.Write(ms);
            ms.Position = 0;

            return new Bitmap(ms);
        }

        public static MagickImage CreateMagickImageFromBitmap(System.Drawing.Bitmap bmp)
        {
            MagickImage vMagickImage = null;
            using (MemoryStream vMemoryStream = new MemoryStream())
            {
                bmp.Save(vMemoryStream, ImageFormat.Bmp);
                // Rewind so MagickImage reads from the start of the BMP data.
                vMemoryStream.Position = 0;

                vMagickImage = new MagickImage(vMemoryStream);
            }

            return vMagickImage;
        }

        /// <summary>
        /// Takes ownership of vImage and disposes it. Callers must not use it afterwards. The file
        /// at vPath is overwritten; null is returned when it could not be.
        /// </summary>
        public static System.Drawing.Bitmap CreateThumbnail(System.Drawing.Bitmap vImage, string vPath, int vSizeX = 160, int vSizeY = 160)
        {
            Bitmap vThumbnailBitmap = null;

            Rectangle vCropArea = new Rectangle(0, 0, vSizeX, vSizeY);
            double vDimensionalScalingFactor = ImageFunctions.MaintainAspectRatioRectangle(vImage, ref vCropArea, 1f, 1f);

            MagickGeometry vMagicGeometry = new MagickGeometry((uint)vSizeX, (uint)vSizeY);
            vMagicGeometry.FillArea = true;
            vMagicGeometry.IgnoreAspectRatio = false;

            // This is a process-wide Magick.NET setting, so it also applies to every later Magick
            // operation.
            ImageMagick.OpenCL.IsEnabled = false;

            Bitmap vBmpThumb;
            using (Bitmap vClone = (Bitmap)vImage.Clone())
            {
                vBmpThumb = ImageFunctions.ResizeBitmap(vClone, (float)vDimensionalScalingFactor, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            }

            MemoryStream sm = new MemoryStream();
            vBmpThumb.Save(sm, ImageFormat.Jpeg);
            byte[] b = sm.ToArray();
            vBmpThumb.Dispose();

            // The tags below go on this full-size clone. The resized copy only supplies the JPEG
            // bytes in b.
            vThumbnailBitmap = (Bitmap)vImage.Clone();
            vImage.Dispose();

            PropertyItem vPropThumbnail = null;
            PropertyItem vPropOrientation = null;
            PropertyItem vPropDate = null;

            System.Text.Encoding aEncoding = System.Text.Encoding.ASCII;

            // PropertyItem has no public constructor, so an uninitialized instance is the only way
            // to create one.
            if (vPropThumbnail == null) vPropThumbnail = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(System.Drawing.Imaging.PropertyItem));
            if (vPropOrientation == null) vPropOrientation = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(System.Drawing.Imaging.PropertyItem));
            if (vPropDate == null) vPropDate = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(System.Drawing.Imaging.PropertyItem));

            //Create EXIF thumbnail
            vPropThumbnail.Id = 0x501B;
            // Type 1 is BYTE, so Len is the JPEG byte count.
            vPropThumbnail.Type = 1;
            vPropThumbnail.Len = b.Length;
            vPropThumbnail.Value = (byte[])b.Clone();
            vThumbnailBitmap.SetPropertyItem(vPropThumbnail);

            //Create thumbnail orientation property
            vPropOrientation.Id = 0x5023;
            // Type 3 is a 16-bit SHORT, so Len is 2. The two bytes are the little-endian value 6.
            vPropOrientation.Type = 3;
            vPropOrientation.Len = 2;
            vPropOrientation.Value = new byte[] { 0x06, 0x00 };
            vThumbnailBitmap.SetPropertyItem(vPropOrientation);

            //Create thumbnail date
            vPropDate.Id = 0x5033;
            vPropDate.Type = 2;
            // The text follows the current culture's date format; type 2 is ASCII with a
            // terminating zero.
            vPropDate.Value = aEncoding.GetBytes(DateTime.Now.ToString() + '\0');
            vPropDate.Len = vPropDate.Value.Length;
            vThumbnailBitmap.SetPropertyItem(vPropDate);

            MagickImage vMagickImage = CreateMagickImageFromBitmap(vThumbnailBitmap);
            PropertyItem[] vPropArray = vThumbnailBitmap.PropertyItems;
            IExifProfile vProfile = vMagickImage.GetExifProfile();

            // The BMP holds no EXIF, so the file's own profile is used.
            if (vProfile == null)
            {
                vProfile = GetExifProfile(vPath);
            }

            foreach (PropertyItem vPropertyItem in vPropArray)
            {
                try
                {
                    ImageFunctions.SetExifValue(vProfile, vPropertyItem);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format("Could not set tag {0}: {1}", vPropertyItem.Id, ex.Message));
                }
            }

            ImageFunctions.SetProfile(vMagickImage, AddThumbnail(vProfile, vThumbnailBitmap), vThumbnailBitmap);
            try
            {
                vMagickImage.Write(vPath.Replace('\\', '/'));
            }
            catch (MagickException ex)
            {
                // Nothing was written, so there is no thumbnail to report.
                Console.WriteLine(string.Format("Could not write {0}: {1}", vPath, ex.Message));
                vThumbnailBitmap.Dispose();
                return null;
            }
            finally
            {
                vMagickImage.Dispose();
            }

            // A clone is returned, so the caller owns a bitmap separate from the one the tags were
            // set on, which is disposed.
            using (vThumbnailBitmap)
            {
                return (Bitmap)vThumbnailBitmap.Clone();
            }
        }

        /// <summary>
        /// The profile with the image's thumbnail (property item 0x501B) as its EXIF thumbnail, or
        /// the profile itself when the image has none. Magick.NET has no setter for it and drops
        /// IFD1 when it writes a profile's values, so IFD1 (Compression, JPEGInterchangeFormat and
        /// its length) and the JPEG are appended to the little-endian bytes it writes, with
        /// IFD0's next-IFD offset pointing at IFD1.
        /// </summary>
        internal static IExifProfile AddThumbnail(IExifProfile vProfile, System.Drawing.Image vImage)
        {
            if (!HasThumb(vImage)) return vProfile;
            byte[] vJpeg = vImage.GetPropertyItem(0x501B).Value;
            vProfile.Rewrite();
            // A profile with no values writes no bytes: then "Exif\0\0", the TIFF header and an
            // empty IFD0.
            byte[] p = vProfile.Values.Count > 0 ? vProfile.ToByteArray() : new byte[] { 0x45, 0x78, 0x69, 0x66, 0, 0, 0x49, 0x49, 0x2A, 0, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            // Offsets count from the TIFF header, after "Exif\0\0", and an IFD starts on an even one.
            Array.Resize(ref p, p.Length + p.Length % 2);
            int vIfd0 = 6 + BitConverter.ToInt32(p, 10);
            int vIfd1 = p.Length - 6;
            using (var vStream = new MemoryStream())
            using (var w = new BinaryWriter(vStream))
            {
                w.Write(p);
                // IFD0's next-IFD offset follows its entry count and its 12-byte entries.
                w.Seek(vIfd0 + 2 + 12 * BitConverter.ToUInt16(p, vIfd0), SeekOrigin.Begin);
                w.Write(vIfd1);
                w.Seek(0, SeekOrigin.End);
                // Compression 6 (JPEG), the JPEG's offset and length, no next IFD, then the JPEG.
                w.Write((ushort)3);
                w.Write((ushort)0x103); w.Write((ushort)3); w.Write(1); w.Write(6);
                w.Write((ushort)0x201); w.Write((ushort)4); w.Write(1); w.Write(vIfd1 + 2 + 3 * 12 + 4);
                w.Write((ushort)0x202); w.Write((ushort)4); w.Write(1); w.Write(vJpeg.Length);
                w.Write(0);
                w.Write(vJpeg);
                return new ExifProfile(vStream.ToArray());
            }
        }

        public static Bitmap CreateThumbnail(string vPath, int vSizeX = 160, int vSizeY = 160)
        {
            Bitmap vImageBitmap = null;

            using (MagickImage img = new MagickImage(vPath.Replace('\\', '/')))
            {
                // GDI+ reads from the stream for as long as the bitmap and its clones live, so it
                // stays open.
                MemoryStream fs = new MemoryStream();
                // Re-encoded in the file's own format: GDI+ opens each of the program's image
                // types (ImageFileTypes), and LoadImage finds the file's EXIF in the stream.
                img.Write(fs);
                fs.Position = 0;

                //Load source image, with the file's property items as LoadImage gives them
                vImageBitmap = ImageFunctions.LoadImage(fs, vPath);

                // The bitmap is not disposed here because the called overload disposes it.
                return CreateThumbnail(vImageBitmap, vPath, vSizeX, vSizeY);
            }
        }

        internal static void thumb(string vPath, int vSizeX = 160, int vSizeY = 160)
        {
            MagickReadSettings settings = new MagickReadSettings();
            settings.SetDefine(MagickFormat.Jpeg, "size", vSizeX.ToString() + "x" + vSizeY.ToString());

            using (MagickImage image = new MagickImage(vPath))
            {
                // Create a thumbnail of the image.
                image.Thumbnail((uint)vSizeX, (uint)vSizeY);

                System.Drawing.Image vImage = MagickImageToBitmap(image);

                //Save image
                MemoryStream fs = new MemoryStream();
                vImage.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
                vImage.Dispose();
                fs.Position = 0;

                byte[] vImageBuffer = fs.ToArray();
            }
        }

        public static void WriteNewThumbnailInImage(string Filename)
        {
            Bitmap vImage = null;

            System.Drawing.Image vSourceBitmap = ImageFunctions.LoadImage(Filename, frmMain.bufferSize);
            // Both working copies are clones, so the source can be disposed before saving back
            // over Filename.
            Bitmap vThumbnailBitmap = (Bitmap)vSourceBitmap.Clone();
            vImage = (Bitmap)vSourceBitmap.Clone();
            vSourceBitmap.Dispose();
            //End loading source image

            //Create Normal Thumbnail
             vThumbnailBitmap = ImageFunctions.ResizeBitmap(vThumbnailBitmap, 160, 160, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            byte[] imageBytes;
            //Store Thumbnail to bytes
            using (MemoryStream ms = new MemoryStream())
            {
                vThumbnailBitmap.Save(ms, ImageFormat.Jpeg);
                imageBytes = ms.ToArray();
            }

            vThumbnailBitmap.Dispose();

            PropertyItem[] vPropItems = vImage.PropertyItems;
            PropertyItem vProp = null;
            PropertyItem propOrientation = null;

            // An existing tag object is reused when present. SetPropertyItem replaces an item with
            // the same Id, so the file keeps one thumbnail rather than gaining a second.
            foreach (PropertyItem propertyItem in vPropItems)
            {
                if (propertyItem.Id == 0x501B)
                {
                    vProp = propertyItem;
                }

                if (propertyItem.Id == 0x5023)
                {
                    propOrientation = propertyItem;
                }
            }

            if (vProp == null) vProp = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(System.Drawing.Imaging.PropertyItem));
            if (propOrientation == null) propOrientation = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(System.Drawing.Imaging.PropertyItem));

            //Create EXIF thumbnail
            vProp.Id = 0x501B;
            vProp.Type = 1;
            // Len must match Value's length, or GDI+ writes a tag whose size disagrees with its
            // data.
            vProp.Len = imageBytes.Length;
            vProp.Value = (byte[])imageBytes.Clone();
            // Refreshed because PropertyItems returns a copy taken at the time of the call.
            vImage.SetPropertyItem(vProp);
            vPropItems = vImage.PropertyItems;

            //Create normalized thumbnail orientation tag
            propOrientation.Id = 0x5023;
            propOrientation.Type = 3;
            propOrientation.Len = 2;
            propOrientation.Value = new byte[] { 0x06, 0x00 };
            vImage.SetPropertyItem(propOrientation);

            ImageFunctions.SaveImage(vImage, Filename);
            vImage.Dispose();
        }
    }
}
