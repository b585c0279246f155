using ImageMagick;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace FastPhotoRenamer.Common
{
    internal static class ImageFunctions
    {
        /// <summary>
        /// Every EXIF tag Magick.NET names, by its number.
        /// </summary>
        private static readonly Dictionary<int, PropertyInfo> ExifTags = typeof(ExifTag)
            .GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType.IsGenericType)
            .ToDictionary(p => (int)(ushort)(ExifTag)p.GetValue(null));

        private static readonly MethodInfo ExifSetValue = typeof(IExifProfile).GetMethod("SetValue");

        /// <summary>
        /// Takes a file name, a path or an extension. The list holds upper-case types with no dot,
        /// so the extension is stripped of its dot and upper-cased before the lookup.
        /// </summary>
        internal static bool IsFileTypeOK(string vNameOrExtension, ArrayList vFileTypes)
        {
            return vFileTypes.Contains(Path.GetExtension(vNameOrExtension).TrimStart('.').ToUpperInvariant());
        }

        /// <summary>
        /// Loads the image without keeping the file open, with its EXIF property items (GPS,
        /// thumbnail). The file is read in chunks of vBufferSize bytes.
        /// </summary>
        internal static Bitmap LoadImage(string vPath, int vBufferSize)
        {
            var vStream = new MemoryStream();
            using (var vFile = new FileStream(vPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, vBufferSize))
            {
                vFile.CopyTo(vStream, vBufferSize);
            }
            // GDI+ reads from the stream for as long as the bitmap lives, so it stays open.
            return LoadImage(vStream, vPath);
        }

        /// <summary>
        /// The image in vStream, which holds the file at vPath, with the file's EXIF property items.
        /// </summary>
        internal static Bitmap LoadImage(MemoryStream vStream, string vPath)
        {
            var vBitmap = new Bitmap(vStream);
            // libgdiplus gives property items to an image loaded from a stream only for a larger
            // file, and always to one loaded from a path (with '/'). It gives their values in the
            // file's byte order: those of a big-endian ("MM") EXIF block are turned little-endian,
            // as GDI+ on Windows gives them and BitConverter reads them. It also lists the
            // thumbnail's IFD1 after IFD0, and the Interop IFD after the GPS IFD, under the same ids
            // (InteropIndex is 0x1, as GPSLatitudeRef): the first item of an id is kept, and IFD1's
            // Compression, which a JPEG's IFD0 lacks, left out.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                PropertyItem[] vItems = vBitmap.PropertyItems;
                if (vItems.Length == 0)
                    using (var vPathImage = new Bitmap(vPath.Replace('\\', '/'))) vItems = vPathImage.PropertyItems;
                bool vBigEndian = Encoding.ASCII.GetString(vStream.GetBuffer(), 0, (int)Math.Min(vStream.Length, 0x10000)).Contains("Exif\0\0MM");
                foreach (int vId in vBitmap.PropertyIdList) vBitmap.RemovePropertyItem(vId);
                foreach (PropertyItem vItem in vItems)
                    if (vItem.Id != 0x103 && !vBitmap.PropertyIdList.Contains(vItem.Id)) vBitmap.SetPropertyItem(vBigEndian ? LittleEndian(vItem) : vItem);
            }
            return vBitmap;
        }

        /// <summary>
        /// The item with each of its values reversed from big-endian to little-endian: 2 bytes for
        /// a SHORT, 8 for a DOUBLE, 4 for a LONG, FLOAT or either half of a RATIONAL. Bytes, text
        /// and UNDEFINED stay as they are.
        /// </summary>
        private static PropertyItem LittleEndian(PropertyItem vItem)
        {
            int vSize = vItem.Type == 3 || vItem.Type == 8 ? 2 : vItem.Type == 12 ? 8 : vItem.Type == 4 || vItem.Type == 5 || vItem.Type >= 9 ? 4 : 1;
            byte[] v = vItem.Value;
            for (int o = 0; o + vSize <= v.Length; o += vSize) Array.Reverse(v, o, vSize);
            vItem.Value = v;
            return vItem;
        }

        internal static Image LoadImageByteStream(string vPath)
        {
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(vPath)));
        }

        /// <summary>
        /// Writes the image to vPath as a JPEG at full quality, with its property items.
        /// </summary>
        internal static void SaveImage(Image vImage, string vPath)
        {
            var vParams = new EncoderParameters(1);
            vParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
            using (var vStream = new MemoryStream())
            {
                // Encoding to memory first lets vPath be the file the image came from.
                vImage.Save(vStream, ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid), vParams);
                File.WriteAllBytes(vPath, vStream.ToArray());
            }
            if (vImage.PropertyIdList.Length == 0) return;

            // libgdiplus writes no EXIF when it saves a JPEG: then the items Magick.NET can name
            // are written with it.
            string vMagickPath = vPath.Replace('\\', '/');
            using (var vMagick = new MagickImage(vMagickPath))
            {
                if (vMagick.GetExifProfile() != null) return;
                var vProfile = new ExifProfile();
                foreach (PropertyItem vItem in vImage.PropertyItems) SetExifValue(vProfile, vItem);
                SetProfile(vMagick, vProfile, vImage);
                vMagick.Write(vMagickPath);
            }
        }

        /// <summary>
        /// Sets the profile on the Magick image with the profile's orientation and vImage's
        /// resolution: Magick.NET writes those from the image, not the profile.
        /// </summary>
        internal static void SetProfile(MagickImage vMagick, IExifProfile vProfile, Image vImage)
        {
            vMagick.SetProfile(vProfile);
            // Read once it is set: a profile whose values are read is written anew, without IFD1.
            IExifValue<ushort> vOrientation = vProfile.GetValue(ExifTag.Orientation);
            if (vOrientation != null) vMagick.Orientation = (Orientation)vOrientation.Value;
            vMagick.Density = new Density(vImage.HorizontalResolution, vImage.VerticalResolution, DensityUnit.PixelsPerInch);
        }

        /// <summary>
        /// Sets the property item on the profile when Magick.NET names its tag.
        /// </summary>
        internal static void SetExifValue(IExifProfile vProfile, PropertyItem vItem)
        {
            if (!ExifTags.TryGetValue(vItem.Id, out PropertyInfo vTag)) return;
            Type vType = vTag.PropertyType.GetGenericArguments()[0];
            object vValue = ToExifValue(vItem, vType);
            if (vValue != null) ExifSetValue.MakeGenericMethod(vType).Invoke(vProfile, new[] { vTag.GetValue(null), vValue });
        }

        /// <summary>
        /// The property item's bytes as the value type Magick.NET uses for the tag; null when
        /// there is no value.
        /// </summary>
        private static object ToExifValue(PropertyItem vItem, Type vType)
        {
            byte[] v = vItem.Value;
            if (vType == typeof(string)) return Encoding.UTF8.GetString(v).TrimEnd('\0');
            if (vType == typeof(byte[])) return v;
            Type e = vType.IsArray ? vType.GetElementType() : vType;
            // EXIF type 3 is a 2-byte short; a Number may be stored either way.
            int vSize = e == typeof(byte) ? 1 : e == typeof(ushort) || e == typeof(short) || (e == typeof(Number) && vItem.Type == 3) ? 2 : e == typeof(uint) || e == typeof(Number) ? 4 : 8;
            Array a = Array.CreateInstance(e, v.Length / vSize);
            for (int i = 0, o = 0; i < a.Length; i++, o += vSize)
            {
                a.SetValue(e == typeof(byte) ? v[o]
                    : e == typeof(ushort) ? BitConverter.ToUInt16(v, o)
                    : e == typeof(short) ? BitConverter.ToInt16(v, o)
                    : e == typeof(uint) ? BitConverter.ToUInt32(v, o)
                    : e == typeof(Number) ? new Number(vSize == 2 ? BitConverter.ToUInt16(v, o) : BitConverter.ToUInt32(v, o))
                    : e == typeof(Rational) ? new Rational(BitConverter.ToUInt32(v, o), BitConverter.ToUInt32(v, o + 4))
                    : e == typeof(SignedRational) ? new SignedRational(BitConverter.ToInt32(v, o), BitConverter.ToInt32(v, o + 4))
                    : (object)BitConverter.ToDouble(v, o), i);
            }
            return vType.IsArray ? a : a.Length > 0 ? a.GetValue(0) : null;
        }

        internal static byte[] ImageToByte(Image vImage)
        {
            return (byte[])new ImageConverter().ConvertTo(vImage, typeof(byte[]));
        }

        /// <summary>
        /// Fits the image inside vBounds, keeping its aspect ratio: vBounds becomes the fitted
        /// rectangle, centred in the old one, and the scale factor is returned.
        /// </summary>
        internal static double MaintainAspectRatioRectangle(Image vImage, ref Rectangle vBounds)
        {
            return MaintainAspectRatioRectangle(vImage, ref vBounds, 1f, 1f);
        }

        /// <summary>
        /// As above, using only the given fraction of the bounds' width and height.
        /// </summary>
        internal static double MaintainAspectRatioRectangle(Image vImage, ref Rectangle vBounds, float vWidthFraction, float vHeightFraction)
        {
            double vRatio = Math.Min(vBounds.Width * vWidthFraction / vImage.Width, vBounds.Height * vHeightFraction / vImage.Height);
            int vWidth = (int)(vImage.Width * vRatio);
            int vHeight = (int)(vImage.Height * vRatio);
            vBounds = new Rectangle(vBounds.X + (vBounds.Width - vWidth) / 2, vBounds.Y + (vBounds.Height - vHeight) / 2, vWidth, vHeight);
            return vRatio;
        }

        internal static Bitmap ResizeBitmap(Bitmap vBitmap, float vScale, InterpolationMode vMode)
        {
            return ResizeBitmap(vBitmap, (int)(vBitmap.Width * vScale), (int)(vBitmap.Height * vScale), vMode);
        }

        internal static Bitmap ResizeBitmap(Bitmap vBitmap, int vWidth, int vHeight, InterpolationMode vMode)
        {
            var vResult = new Bitmap(vWidth, vHeight);
            using (Graphics g = Graphics.FromImage(vResult))
            {
                g.InterpolationMode = vMode;
                g.DrawImage(vBitmap, 0, 0, vWidth, vHeight);
            }
            return vResult;
        }
    }
}
