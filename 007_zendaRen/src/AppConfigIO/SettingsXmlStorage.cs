/*
 * Persists a fixed set of options from App.AppCoreProject as an "AppSet" XML tree and restores
 * them. SaveSettings writes three scalar options as child elements and the number-splitting
 * options as attributes of a "lotteryset" element, then passes the tree to XmlFileHelper with the
 * path from App.HelpwinPathProject. LoadSettings reads the same names from that path and copies
 * only the values that are present, so absent ones keep their current values.
 */
using System;
using System.Xml.Linq;

using zalvaVia;
using XmlFileStorage;

namespace AppConfigIO
{
    internal class SettingsXmlStorage
    {
        internal static bool SaveSettings()
        {
            // These names must match the ones LoadSettings reads, or saved values are ignored on
            // load.
            XElement _purks = new XElement("AppSet");
            _purks.Add(new XElement("autoupmaillottery", App.AppCoreProject.AutoUpLottery));
            _purks.Add(new XElement("issound", App.AppCoreProject.IsSound));
            _purks.Add(new XElement("displancount", App.AppCoreProject.DisPlanConut));

            XElement lotteryset = new XElement("lotteryset", new object[] {
              new XAttribute("numbspiltchar", App.AppCoreProject.NumbSpiltSet.NumbSpiltChar),
              new XAttribute("isnewline", App.AppCoreProject.NumbSpiltSet.NumbGroupIsNewline),
              new XAttribute("iscustom", App.AppCoreProject.NumbSpiltSet.NumbGroupIsCustom),
              new XAttribute("spiltgroupchar", App.AppCoreProject.NumbSpiltSet.NumbGroupSpiltChar),
            });
            _purks.Add(lotteryset);
            XmlFileHelper.SaveXmlFile(_purks, App.HelpwinPathProject._AppFilePath);
            // Always true; the helper's outcome is not checked.
            return true;
        }

        internal static bool LoadSettings()
        {
            // A null result ends loading with false, leaving every option unchanged.
            XElement _purks = (XElement)XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._AppFilePath);
            if (_purks is null)
                return false;

            // A missing element casts to null, hence the HasValue test; present text that is not a
            // valid boolean throws instead of being skipped.
            bool? _autoup = (bool?)_purks.Element("autoupmaillottery");
            if (_autoup.HasValue)
                App.AppCoreProject.AutoUpLottery = _autoup.Value;

            bool? _issound = (bool?)_purks.Element("issound");
            if (_issound.HasValue)
                App.AppCoreProject.IsSound = _issound.Value;

            int? _displancount = (int?)_purks.Element("displancount");
            if (_displancount.HasValue)
                App.AppCoreProject.DisPlanConut = _displancount.Value;

            XElement maillotteryset = _purks.Element("lotteryset");
            if (maillotteryset != null)
            {
                // Null only when the attribute is absent; an empty attribute still overwrites the
                // setting.
                string _spiltchar = (string)maillotteryset.Attribute("numbspiltchar");
                if (_spiltchar != null)
                    App.AppCoreProject.NumbSpiltSet.NumbSpiltChar = _spiltchar;

                string _groupspiltchar = (string)maillotteryset.Attribute("spiltgroupchar");
                if (_groupspiltchar != null)
                    App.AppCoreProject.NumbSpiltSet.NumbGroupSpiltChar = _groupspiltchar;

                bool? _isnewline = (bool?)maillotteryset.Attribute("isnewline");
                if (_isnewline.HasValue)
                    App.AppCoreProject.NumbSpiltSet.NumbGroupIsNewline = _isnewline.Value;

                bool? _iscustom = (bool?)maillotteryset.Attribute("iscustom");
                if (_iscustom.HasValue)
                    App.AppCoreProject.NumbSpiltSet.NumbGroupIsCustom = _iscustom.Value;
            }

            return true;
        }
    }
}
