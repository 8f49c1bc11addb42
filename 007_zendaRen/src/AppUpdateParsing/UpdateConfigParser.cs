/*
 * Looks up one application's update settings in an XML tree and returns them as a
 * SHelpwinAppConfig, or null. The caller passes a type string and an XContainer as plain objects.
 * The method finds the "appupdate" element, picks its first child whose "type" attribute matches,
 * and copies that child's "errormsg", nested "appupdate" and "imgupdate" values. A second pass
 * over the same children takes the first "base" entry's "appupdate" as BaseUpdate. Any failure,
 * including a wrong argument type, yields null.
 */
using System;
using System.Xml.Linq;
using zalvaVia.ClassTypes;
namespace AppUpdateParsing
{
      class UpdateConfigParser
{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static SHelpwinAppConfig FindAppConfig(object appType, object config)
        {
 
            AppUpdateInfo baseUpdate = null;
            try
            {
                // If appType is not a string or config is not an XContainer, the cast throws, and
                // the catch below turns that into a null result.
                if (!string.IsNullOrEmpty((string)appType) && config != null)
                {
                    XElement apps = (XElement)((XContainer)config).Element((XName)("appupdate"));
                    if (apps != null)
                    {
                        string typeName = string.Empty;
                        // Only the first child with a matching type is used, so later duplicates
                        // are ignored. A child with no "type" attribute reads as null, and null
                        // never equals a non-empty appType.
                        foreach (var appElement in apps.Elements())
                        {
                            typeName = (string)(appElement.Attribute((XName)("type")));
                            if (string.Equals(typeName, (string)appType))
                            {
                                var created = new SHelpwinAppConfig();
                                created.AppType = typeName;
                                created.ErrorMessage = (string)(appElement.Attribute((XName)("errormsg")));
                                // These start as null so that an absent child element leaves its
                                // section null rather than holding empty values.
                                created.AppUpdate = null;
                                created.ImgUpdate = null;
                                created.BaseUpdate = null;
                                SHelpwinAppConfig appConfig = created;
                                XElement child;
                                child = (XElement)appElement.Element((XName)("appupdate"));
                                if (child != null)
                                {
                                    AppUpdateInfo appUpdate = new AppUpdateInfo();
                                    appUpdate.Version = (string)(child.Attribute((XName)("ver")));
                                    appUpdate.DownUri = (string)(child.Attribute((XName)("str")));
                                    appConfig.AppUpdate = appUpdate;
                                }
                                child = (XElement)appElement.Element((XName)("imgupdate"));
                                if (child != null)
                                {
                                    var imgUpdate = new ItemUpdateInfo();
                                    imgUpdate.Tag = (string)(child.Attribute((XName)("tag")));
                                    imgUpdate.DownUri = (string)(child.Attribute((XName)("str")));
                                    appConfig.ImgUpdate = imgUpdate;
                                }
                                // Only the first "base" child counts: the loop breaks after it
                                // even when it has no "appupdate". If appType is "base", the
                                // matched element also supplies BaseUpdate, as a separate object
                                // with the same values.
                                foreach (var other in apps.Elements())
                                {
                                    typeName = (string)(other.Attribute((XName)("type")));
                                    if (!string.Equals(typeName, "base"))
                                    {
                                        continue;
                                    }
                                    child = (XElement)other.Element((XName)("appupdate"));
                                    if (child == null)
                                        break;
                                    baseUpdate = new AppUpdateInfo();
                                    baseUpdate.Version = (string)(child.Attribute((XName)("ver")));
                                    baseUpdate.DownUri = (string)(child.Attribute((XName)("str")));
                                    appConfig.BaseUpdate = baseUpdate;
                                    break;
                                }
                                return appConfig;
                            }
                        }
                    }
                }
                // Reached when no child's type matches appType, or when the "appupdate" element is
                // missing.
                return null;
            }
            catch (Exception ) { return null; }
        }
    }
}
