/*
 * Keeps a user name and key in a per-user registry key under Software, at version v1.0. Callers
 * set UserName and UserKey and then call RegisterProduct to write them. GetUserDetails reads them
 * back into the same fields, and UnRegisterProduct deletes the product's subtree. IsRegistered
 * reads the stored pair and passes it to ToolGate.IsValid.
 */
using System;
using Microsoft.Win32;

namespace UrlChecker
{
    public class RegistryDetails
    {
        private string strError;
        /// <summary>
        /// Every method overwrites this with the key it opens, so it carries nothing useful between
        /// calls.
        /// </summary>
        private RegistryKey myUserRegistryKey;
        private string _userName = string.Empty;
        private string _userKey = string.Empty;

        public string UserName
        {
            get { return (_userName); }
            set { _userName = value; }
        }
        public string UserKey
        {
            get { return (_userKey); }
            set { _userKey = value; }
        }

        /// <summary>
        /// Loads the stored values only when the v1.0 key exists; otherwise both fields keep their
        /// current contents.
        /// </summary>
        public void GetUserDetails()
        {
            try
            {
                myUserRegistryKey = Registry.CurrentUser.OpenSubKey("Software\\Welmetix.com\\URLChecker\\v1.0", true);
                if (myUserRegistryKey != null)
                {
                    // A missing value comes back as the empty-string default rather than null.
                    _userKey = myUserRegistryKey.GetValue("Key", "").ToString();
                    _userName = myUserRegistryKey.GetValue("UN", "").ToString();
                    myUserRegistryKey.Close();
                }
            }
            catch (NullReferenceException nullEx)
            {
                strError = nullEx.Message.ToString();
                _userKey = string.Empty;
                _userName = string.Empty;
            }
        }

        /// <summary>
        /// Walks down one level at a time, creating each subkey and reopening it writable; creating
        /// a subkey that already exists just opens it, so repeat calls overwrite the two values.
        /// </summary>
        public void RegisterProduct()
        {
            myUserRegistryKey = Registry.CurrentUser.OpenSubKey("Software", true);
            if (myUserRegistryKey != null)
            {
                myUserRegistryKey.CreateSubKey("Welmetix.com");
                myUserRegistryKey = Registry.CurrentUser.OpenSubKey("Software\\Welmetix.com", true);
                if (myUserRegistryKey != null)
                {
                    myUserRegistryKey.CreateSubKey("URLChecker");
                    myUserRegistryKey = Registry.CurrentUser.OpenSubKey("Software\\Welmetix.com\\URLChecker", true);
                    if (myUserRegistryKey != null)
                    {
                        myUserRegistryKey.CreateSubKey("v1.0");
                        myUserRegistryKey = Registry.CurrentUser.OpenSubKey("Software\\Welmetix.com\\URLChecker\\v1.0", true);
                        if (myUserRegistryKey != null)
                        {
                            myUserRegistryKey.SetValue("Key", _userKey);
                            myUserRegistryKey.SetValue("UN", _userName);
                            myUserRegistryKey.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the product's key together with the version key and both stored values.
        /// </summary>
        public void UnRegisterProduct()
        {
            myUserRegistryKey = Registry.CurrentUser.OpenSubKey(@"Software\Welmetix.com", true);
            if (myUserRegistryKey != null)
            {
                myUserRegistryKey.DeleteSubKeyTree("URLChecker");
                myUserRegistryKey.Close();
            }
        }

        public bool IsRegistered()
        {
            myUserRegistryKey = Registry.CurrentUser.OpenSubKey("Software\\Welmetix.com\\URLChecker\\v1.0", true);
            // Stays false when the v1.0 key is absent, so an unregistered user never reaches the
            // key check.
            bool Flag = false;
            if (myUserRegistryKey != null)
            {
                // Replaces any values set through UserName and UserKey with the stored ones before
                // validating.
                GetUserDetails();
                ToolGate TN = new ToolGate();
                TN.UserName = _userName;
                Flag = TN.IsValid(_userKey);
                TN = null;
            }
            return (Flag);
        }
    }
}
