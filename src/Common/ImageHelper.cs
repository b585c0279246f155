using System.Drawing;
using System.IO;

namespace FastPhotoRenamer.Common
{
    internal static class ImageHelper
    {
        /// <summary>
        /// The image's width and height, read without checking the image data.
        /// </summary>
        internal static Size GetDimensions(string vPath)
        {
            using (var vStream = new FileStream(vPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (Image vImage = Image.FromStream(vStream, false, false))
            {
                return vImage.Size;
            }
        }
    }
}
