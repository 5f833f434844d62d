using System;
using System.Text;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using System.Globalization;

namespace UrlChecker
{
    public class ToolGate
    {
        #region Private and Public Declarations

        public const string ProductCode = "ESURL10";
        public const string Provider = "PELRIVO";

        private string myKey = "<LICENSE_KEY_PASSPHRASE>";
        private string strUN;

        private string strError;
        private DateTime dtToday;
        private int intNoofLicenses;
        private Array arrDecryptstring;

        public string UserName
        {
            get { return (strUN); }
            set { strUN = value; }
        }

        public DateTime DateOfKey
        {
            get { return (dtToday); }
            set { dtToday = value; }
        }

        public int Licenses
        {
            get { return (intNoofLicenses); }
            set { intNoofLicenses = value; }
        }

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// initialize the very private and public declarations specified above.
        /// </summary>
        public ToolGate()
        {
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Decrypts the encrypted source string to decrypted one with the aid of a KEY.
        /// </summary>
        private string Decrypt(string sSource)
        {
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
            try
            {
                // The key is the 16-byte MD5 of the passphrase. ECB mode uses no IV, so only the
                // passphrase must match the one used to build the key.
                DES.Key = hashMD5.ComputeHash(Encoding.ASCII.GetBytes(myKey));
                DES.Mode = CipherMode.ECB;
                //Variable used to decrypt the bytes
                ICryptoTransform DESDecrypt = DES.CreateDecryptor();
                // Segments are Base64 text. Bad Base64 or bad padding makes this method return its
                // input unchanged rather than throw.
                byte[] Buffer = Convert.FromBase64String(sSource);
                if (DES != null) DES = null;
                if (hashMD5 != null) hashMD5 = null;
                return Encoding.ASCII.GetString(DESDecrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
            }
            catch (FormatException ex)
            {
                strError = ex.Message.ToString();
                return sSource;
            }
            catch (CryptographicException ex)
            {
                strError = ex.Message.ToString();
                return sSource;
            }
            finally
            {
                if (DES != null) DES = null;
                if (hashMD5 != null) hashMD5 = null;
            }
        }

        //returns a Code based on the name in the source string passed
        private static int getusercode(string source)
        {
            //a variables
            long num;
            long num1;
            int i, l;
            string sourceValue = source;

            //count the length of the source txt
            l = sourceValue.Length;

            //default value
            num1 = 0;

            //ASC of each character + num1
            for (i = 1; i <= l; i++)
            {
                // Sums the character codes of the name, for example "AB" gives 65 + 66 = 131.
                num1 = (long)(num1 + Strings.Asc((sourceValue.Substring(i - 1, 1))));
            }

            //(num1*3+27)*11
            num = (long)(((num1 * 3) + 27) * 11);

            string value = num.ToString();
            return Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        #region Method to check a given key

        /// <summary>
        /// Based on a source string check the if key is valid.
        /// </summary>
        public bool IsValid(string source)
        {
            // A key is dash-separated with at least six segments. Segment 0 is the plain product
            // code, and 1, 4 and 5 are encrypted: user code, provider and licence count. Segments
            // 2 and 3 are not read.
            char[] akkey = new char[1];
            akkey[0] = Convert.ToChar("-");
            arrDecryptstring = source.Split(akkey);
            if (arrDecryptstring.Length < 6)
                return false;
            //get the original decrypted source key
            int iSourceCode = Convert.ToInt32(Decrypt(arrDecryptstring.GetValue(1).ToString()), 
                            System.Globalization.CultureInfo.InvariantCulture);

            // The name is trimmed so surrounding spaces do not change the computed code.
            int actualsourcecode = getusercode(strUN.Trim());
            string strProvider = Decrypt(arrDecryptstring.GetValue(4).ToString());
            int noofLics = Convert.ToInt32(Decrypt(arrDecryptstring.GetValue(5).ToString()),
                            System.Globalization.CultureInfo.InvariantCulture);

            if (arrDecryptstring.Length > 0)
            {
                // Check if the product code Is embedded in the Key
                if ((arrDecryptstring.GetValue(0).ToString() == ProductCode) && 
                    iSourceCode == actualsourcecode &&
                    String.Compare(strProvider, Provider, true, CultureInfo.InvariantCulture) == 0 &&
                    Information.IsNumeric(noofLics))
                    return true;
                else
                    return false;
            }
            else
                return false;

        }

        #endregion
    }
}
