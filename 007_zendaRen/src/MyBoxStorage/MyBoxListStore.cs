/*
 * Saves a list of strings as same-named child elements of one XML root in the file at
 * App.HelpwinPathProject._MyBoxFilePath, and reads them back in document order.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using XmlFileStorage;
using zalvaVia;
using ValueParsing;

namespace MyBoxStorage
{
    class MyBoxListStore
    {
        /// <summary>
        /// 我的箱子保存
        /// </summary>
        internal static bool SaveMyBoxList(List<string> dArrs)
        {
            // A null list writes nothing, leaving any existing file as it is, yet still returns
            // true.
            if (dArrs != null)
            {
                var xeRoot = new XElement(ResourceTable.StringTable.GetString(872));
                foreach (var s in dArrs)
                {
                    xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(898), s));
                }
                XmlFileHelper.SaveXmlFile(xeRoot, App.HelpwinPathProject._MyBoxFilePath);
            }
            return (true);
        }

        /// <summary>
        /// 读取我的箱子
        /// </summary>
        internal static List<string> LoadMyBoxList()
        {
            // When LoadXmlFile returns null, the caller gets this empty list rather than null.
            var dArrs = new List<string>();
            var xeRoot = XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._MyBoxFilePath);
            if (xeRoot != null)
            {
                var s = default(string);
                foreach (var numls in xeRoot.Elements(ResourceTable.StringTable.GetString(898)))
                {
                    s = ValueConverter.ElementToString(numls);
                    // Null or empty entries are dropped, so saving ["a", "", "b"] writes three
                    // elements but loading gives back ["a", "b"].
                    if (!(string.IsNullOrEmpty(s) == true))
                    {
                        dArrs.Add(s);
                    }
                }
            }
            return (dArrs);
        }
    }
}
