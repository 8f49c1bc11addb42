using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace elreTra
{
    /// <summary>
    /// Advert files and downloads. An advert file is the JSON list of its AdverImgItem.
    /// </summary>
    public interface IBase
    {
        /// <summary>
        /// The picture named imgName (the first picture for null) and its link; both null when
        /// the file has none.
        /// </summary>
        KeyValuePair<byte[], string> GetImgByte(string filePath, string imgName);

        AdverImgList GetAdverImgList(string filePath);

        AdverImgList GetAdverTextList(string filePath);

        bool HttpDownFile(string uri, string filePath);

        XElement HttpDownXaml(string uri);

        bool UpDateUpFile(string fileUri);
    }

    public class Base : IBase
    {
        public KeyValuePair<byte[], string> GetImgByte(string filePath, string imgName)
        {
            try
            {
                AdverImgList list = GetAdverImgList(filePath);
                AdverImgItem item = imgName == null ? list.FirstOrDefault() : list.Get(imgName);
                if (item != null) return new KeyValuePair<byte[], string>(item.ImgSource, item.FileUri);
            }
            catch (Exception)
            {
            }
            return new KeyValuePair<byte[], string>(null, null);
        }

        /// <summary>
        /// The items with a picture; empty when the file doesn't exist.
        /// </summary>
        public AdverImgList GetAdverImgList(string filePath)
        {
            return new AdverImgList(ReadAdverFile(filePath).Where(i => i.ImgSource != null));
        }

        /// <summary>
        /// The items with a text; empty when the file doesn't exist.
        /// </summary>
        public AdverImgList GetAdverTextList(string filePath)
        {
            return new AdverImgList(ReadAdverFile(filePath).Where(i => !string.IsNullOrEmpty(i.TipText)));
        }

        public bool HttpDownFile(string uri, string filePath)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(uri, filePath);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public XElement HttpDownXaml(string uri)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return XElement.Parse(client.DownloadString(uri));
            }
        }

        /// <summary>
        /// Downloads the file into the program's folder under its own name.
        /// </summary>
        public bool UpDateUpFile(string fileUri)
        {
            return HttpDownFile(fileUri, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(new Uri(fileUri).LocalPath)));
        }

        private static List<AdverImgItem> ReadAdverFile(string filePath)
        {
            if (!File.Exists(filePath)) return new List<AdverImgItem>();
            return JsonConvert.DeserializeObject<List<AdverImgItem>>(File.ReadAllText(filePath, Encoding.UTF8)) ?? new List<AdverImgItem>();
        }
    }
}
