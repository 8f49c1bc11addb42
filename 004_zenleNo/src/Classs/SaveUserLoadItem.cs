/*
 * Carries a user name, a password and an IsSaveInfo flag behind pass-through properties. No
 * validation or conversion is applied, so each value comes back exactly as it was set, null
 * included.
 */
namespace zenleNo.Classs
{
    public class SaveUserLoadItem
    {
        /// <summary>
        /// Defaults to true, so a newly created item reports IsSaveInfo as true until a caller sets
        /// it otherwise.
        /// </summary>
        private bool bIsSaveInfo = true;
        private string sUserName;
        private string sPassword;

        public bool IsSaveInfo
        {
            get
            {
                return this.bIsSaveInfo;
            }
            set
            {
                this.bIsSaveInfo = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.sUserName;
            }
            set
            {
                this.sUserName = value;
            }
        }

        public string Password
        {
            get
            {
                return this.sPassword;
            }
            set
            {
                this.sPassword = value;
            }
        }

        public SaveUserLoadItem()
        {
        }
    }
}
