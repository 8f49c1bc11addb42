using System.Collections.Generic;
using System.Linq;

namespace elreTra
{
    /// <summary>
    /// 广告项: one picture or text of an advert file, with its link and timings.
    /// </summary>
    public class AdverImgItem
    {
        /// <summary>
        /// The name the program asks the picture by.
        /// </summary>
        public string ImgName { get; set; }

        public byte[] ImgSource { get; set; }

        /// <summary>
        /// The link opened on a click.
        /// </summary>
        public string FileUri { get; set; }

        public string TipText { get; set; }

        /// <summary>
        /// Milliseconds shown; negative keeps it shown and ends the rotation.
        /// </summary>
        public int CloseSpan { get; set; }

        /// <summary>
        /// Milliseconds hidden before the next one; 0 goes straight on, negative ends the rotation.
        /// </summary>
        public int NextSpan { get; set; }
    }

    /// <summary>
    /// 广告列表, shown in rotation.
    /// </summary>
    public class AdverImgList : List<AdverImgItem>
    {
        public AdverImgList()
        {
        }

        public AdverImgList(IEnumerable<AdverImgItem> items) : base(items)
        {
        }

        public AdverImgItem Get(string imgName)
        {
            return this.FirstOrDefault(i => i.ImgName == imgName);
        }

        /// <summary>
        /// The item after the given one, the first after the last or for null; null when empty.
        /// </summary>
        public AdverImgItem GetNext(AdverImgItem item)
        {
            if (Count < 1) return null;
            return this[(IndexOf(item) + 1) % Count];
        }
    }
}
