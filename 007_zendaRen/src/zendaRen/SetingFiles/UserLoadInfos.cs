/*
 * Saves and restores the login name, password and remember flag as a small XML file, with the
 * password encrypted through Windows DPAPI for the current user. SaveUserLoadInfo encrypts and
 * writes the file. GetUserLoadInfo reads it, decrypts the password and fills a fresh
 * SaveUserLoadItem. Any exception in either public method becomes false or a default item.
 */
namespace zendaRen.SetingFiles
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml.Linq;

    using zenleNo.Classs;

    using zalvaVia;

    /// <summary>
    /// 设置用户保存或加载服务器账户信息 
    /// </summary>
    internal class UserLoadInfos
    {
        /// <summary>
        /// 保存用户登录账户信息
        /// </summary>
        internal bool SaveUserLoadInfo(SaveUserLoadItem userInfo)
        {
            try
            {
                var infoSet = new XElement("userLoadInfo");
                infoSet.Add(new XElement("isSaveInfo", userInfo.IsSaveInfo));
                infoSet.Add(new XElement("userName", userInfo.UserName));
                infoSet.Add(new XElement("password", ProtectPassword(userInfo.Password)));
                // The save result is whatever SaveXml reports. Any exception, including one from
                // encryption, makes the method return false instead.
                return FormatHelper.SaveXml(infoSet, App.HelpwinPathProject._UserLoadInfo);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取上一次保存的用户服务的登录信息 
        /// </summary>
        internal SaveUserLoadItem GetUserLoadInfo()
        {
            try
            {
                // Starts from a default item, so a missing file or key leaves that field at its
                // default.
                var saveUserInfos = new SaveUserLoadItem();
                XElement userInfos = FormatHelper.ReadXml(App.HelpwinPathProject._UserLoadInfo);
                if (userInfos == null)
                {
                    return saveUserInfos;
                }

                bool? isTemp;
                string tempStr = string.Empty;

                isTemp = ExtendedFun.ValueToBool(userInfos.Element("isSaveInfo"));
                if (isTemp != null)
                {
                    saveUserInfos.IsSaveInfo = (bool)isTemp;
                }

                tempStr = ExtendedFun.ValueToString(userInfos.Element("userName"));
                if (!string.IsNullOrEmpty(tempStr))
                {
                    saveUserInfos.UserName = tempStr;
                }

                tempStr = ExtendedFun.ValueToString(userInfos.Element("password"));
                if (!string.IsNullOrEmpty(tempStr))
                {
                    // The stored text is base64 of DPAPI output, and it decrypts only under the
                    // Windows user account that saved it.
                    saveUserInfos.Password = UnprotectPassword(tempStr);
                }

                return saveUserInfos;
            }
            catch (Exception)
            {
                return new SaveUserLoadItem();
            }
        }

        private static string ProtectPassword(string password)
        {
            // A null or empty password is stored unchanged, without DPAPI.
            if (string.IsNullOrEmpty(password))
            {
                return password;
            }

            // CurrentUser scope ties the ciphertext to this Windows account, and base64 turns the
            // bytes into valid element text.
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        private static string UnprotectPassword(string stored)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                // Text that is not base64 is returned as read, so a plain-text value in the file
                // still loads.
                return stored;
            }
            catch (CryptographicException)
            {
                // Base64 that fails to decrypt, such as data written under another user account,
                // is also returned as stored.
                return stored;
            }
        }
    }
}
