/*
 * Saves and restores remembered login details as a small XML file. The password is encrypted with
 * Windows DPAPI for the current user and stored as Base64 text. Saving builds the XML and hands it
 * to XmlFileHelper, while loading reads it back, keeps defaults for anything missing and decrypts
 * the password.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using zalvaVia;
using zenleNo.Classs;
using ValueParsing;
using XmlFileStorage;

namespace UserLoad
{
    internal class UserLoadReader
    {
        /// <summary>
        /// Any exception, including one from encryption, is caught and reported as false. Otherwise
        /// the result of SaveXmlFile is returned.
        /// </summary>
        internal bool TrySaveUserLoad(SaveUserLoadItem item)
        {
            try
            {
                XElement root = new XElement("data");
                root.Add(new XElement("IsSaveInfo", item.IsSaveInfo));
                root.Add(new XElement("UserName", item.UserName));
                root.Add(new XElement("Password", ProtectPassword(item.Password)));
                return XmlFileHelper.SaveXmlFile(root, App.HelpwinPathProject._UserLoadInfo);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A missing file (null root) or any exception yields a new SaveUserLoadItem with its
        /// default values.
        /// </summary>
        internal SaveUserLoadItem LoadUserLoadItem()
        {
            try
            {
                SaveUserLoadItem item = new SaveUserLoadItem();
                XElement root = (XElement)XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._UserLoadInfo);
                if (root == null)
                {
                    return item;
                }
                // A field is overwritten only when its element holds a usable value, so a partial
                // file still loads the fields it has.
                bool? isSaveInfo = ValueConverter.ElementToBoolean(root.Element("IsSaveInfo"));
                if (isSaveInfo.HasValue)
                {
                    item.IsSaveInfo = isSaveInfo.Value;
                }
                string text = ValueConverter.ElementToString(root.Element("UserName"));
                if (!string.IsNullOrEmpty(text))
                {
                    item.UserName = text;
                }
                text = ValueConverter.ElementToString(root.Element("Password"));
                if (!string.IsNullOrEmpty(text))
                {
                    item.Password = UnprotectPassword(text);
                }
                return item;
            }
            catch (Exception)
            {
                return new SaveUserLoadItem();
            }
        }

        /// <summary>
        /// A null or empty password is stored as it is. CurrentUser scope ties the ciphertext to
        /// this Windows account.
        /// </summary>
        private static string ProtectPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return password;
            }
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Text that is not valid Base64, or that cannot be decrypted for the current user, is
        /// returned unchanged rather than failing the load.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }
    }
}
