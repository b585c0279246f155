namespace FastPhotoRenamer.Objects
{
    /// <summary>
    /// A Bulk Rename rule: every Find in a proposed name becomes ReplaceWith.
    /// </summary>
    public class ReplaceTextItem
    {
        public string Find { get; set; }
        public string ReplaceWith { get; set; }

        public ReplaceTextItem(string vFind, string vReplaceWith)
        {
            Find = vFind;
            ReplaceWith = vReplaceWith;
        }
    }
}
