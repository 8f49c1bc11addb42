using System;

namespace elreTra.UpApp
{
    /// <summary>
    /// 程序升级地址: the program's server offers no update, so the address of an update is
    /// always empty and start-up goes on to the server address.
    /// </summary>
    public class UpApp
    {
        /// <summary>
        /// The sender is the update address as a string.
        /// </summary>
        public event EventHandler UpAppCompleted;

        public void GetUpAppUri()
        {
            UpAppCompleted?.Invoke(string.Empty, EventArgs.Empty);
        }
    }
}
