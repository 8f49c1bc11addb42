/*
 * Returns a persisted identifier: the DATLocation value from the Helpwin XML file when it loads,
 * otherwise a new Guid saved there under a DAT root.
 */
using System;
using System.Xml.Linq;
namespace XmlEntryStore
{
   
    /// <summary>使用 System.Xml.Linq 提供的接口操作 xml 文件
    /// </summary>
    internal class XmlEntryWriter
    {
        /// <summary> 读取 _HelpwinFilePath 文件中记录的标识。
        /// 如果文件无法载入，就新建一个 Guid 标识写入文件并返回它。
        /// 如果标识为空或出现异常，返回 ""
        /// </summary>
        /// <returns></returns>
        internal static string CreateXmlEntryId()
        {
            try
            {
                // If the loader returns a non-null object that is not an XElement, the cast throws
                // and the method returns an empty string.
                XElement root = (XElement)XmlFileStorage.XmlFileHelper.LoadXmlFile(zalvaVia.App.HelpwinPathProject._HelpwinFilePath);
                XName xnDat = "DAT";
                XName xnLocation = XName.Get("DATLocation");
                if (root != null)
                {
                    string value = ValueParsing.ValueConverter.ElementToString(root.Element(xnLocation));
                    // A file that loads but holds an empty value yields an empty string and no new
                    // id.
                    if (string.IsNullOrEmpty(value)) { return string.Empty; }
                    return value;
                }
                string id = Guid.NewGuid().ToString(ResourceTable.StringTable.q0ef1B5gcp(184));
                XElement xeDat = new XElement(xnDat);
                xeDat.Add(new XElement(xnLocation, id));
                // The id is returned only when the save succeeds, so a returned id is always in
                // the file.
                if (!XmlFileStorage.XmlFileHelper.SaveXmlFile(xeDat, zalvaVia.App.HelpwinPathProject._HelpwinFilePath)) { return string.Empty; }
                return id;
            }
            catch (Exception) { }
            return string.Empty;
        }
    }
}
