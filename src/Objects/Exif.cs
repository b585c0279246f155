namespace FastPhotoRenamer.Objects
{
    public class Exif
    {
        /// <summary>
        /// EXIF data type codes, as PropertyItem.Type holds them.
        /// </summary>
        public enum ExifPropertyDataTypes : short
        {
            /// <summary>ASCII text ending in a zero byte.</summary>
            String = 2
        }
    }
}
