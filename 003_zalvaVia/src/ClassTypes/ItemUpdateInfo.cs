/*
 * Mutable holder pairing a tag string with a download URI string, with no checks on either.
 */
namespace zalvaVia.ClassTypes
{
    public class ItemUpdateInfo
    {
        private string tag;
        public string Tag { get { return tag; } set { tag = value; } }
        private string downUri;
        public string DownUri { get { return downUri; } set { downUri = value; } }
    }
}
