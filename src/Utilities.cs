/*
 * Keeps an options.xml file in the user's roaming application data folder. CheckOptionsXml creates
 * the folder if needed and calls WriteOptionsXml with a timeout of "10" when the file is missing,
 * cannot be parsed, or has no TimeOut element. The one-argument overload reads allowRedirection
 * from appSettings and passes empty user agent and extensions on. The four-argument overload fills
 * each empty string value from appSettings and then overwrites the whole file. The folder must
 * exist before writing, so CheckOptionsXml is the call that prepares it on first run.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Configuration;
using System.Diagnostics;

namespace UrlChecker
{
    public class Utilities
    {
        //Create a new Options XML and write the Default values into it. Or if called Proper new values return true if the Options XML is created successfully
        public static bool WriteOptionsXml(string timeOut)
        {
            bool allowRedirection = false;
            // A missing or unparseable setting leaves allowRedirection false.
            bool.TryParse(ConfigurationManager.AppSettings["allowRedirection"], out allowRedirection);
            return WriteOptionsXml(timeOut, string.Empty, string.Empty, allowRedirection);
        }

        /// <summary>
        /// Builds the path by appending a fixed relative path to the APPDATA environment variable;
        /// the folder must already exist, and any existing file is replaced, not merged.
        /// </summary>
        public static bool WriteOptionsXml(string timeOut, string userAgent, string fileExtensions, bool allowRedirection)
        {
            const string AppDataDir = @"\Welmetix.com\urlchecker\v1.0\";
            XmlTextWriter xtw = new XmlTextWriter(Environment.GetEnvironmentVariable("appdata") + AppDataDir + "options.xml", Encoding.UTF8);
            
            xtw.WriteProcessingInstruction("xml", UrlCheckerResources.VersionEncoding);
            xtw.WriteStartElement("Options");

            // A null or empty argument is replaced by its appSettings default, and userAgent and
            // fileExtensions below follow the same rule.
            if (string.IsNullOrEmpty(timeOut))
                timeOut = ConfigurationManager.AppSettings["defaultTimeOut"];
            xtw.WriteStartElement("TimeOut");
            xtw.WriteString(timeOut);
            xtw.WriteEndElement();

            if (string.IsNullOrEmpty(userAgent))
                userAgent = ConfigurationManager.AppSettings["defaultUserAgent"];
            xtw.WriteStartElement("User-Agent");
            xtw.WriteString(userAgent);
            xtw.WriteEndElement();

            xtw.WriteStartElement("AllowRedirection");
            // bool.ToString writes True or False.
            xtw.WriteString(allowRedirection.ToString());
            xtw.WriteEndElement();

            if (string.IsNullOrEmpty(fileExtensions))
                fileExtensions = ConfigurationManager.AppSettings["extensions"];
            xtw.WriteStartElement("FileExtensions");
            xtw.WriteString(fileExtensions);
            xtw.WriteEndElement();

            xtw.WriteEndElement();
            xtw.Close();

            if (xtw != null)
                xtw = null;

            return true;
        }

        public static void CheckOptionsXml()
        {
            string appPath = string.Format("{0}\\Welmetix.com\\urlchecker\\v1.0", Environment.GetEnvironmentVariable("appdata"));
            if (!Directory.Exists(appPath))
                Directory.CreateDirectory(appPath);

            string optionsPath = Path.Combine(appPath, "options.xml");

            bool fileExists = File.Exists(optionsPath);

            // Example: a file holding Options with a User-Agent but no TimeOut is rewritten whole,
            // so its user agent becomes the configured default and TimeOut becomes 10.
            bool timeOutFlag = false;
            if (fileExists)
            {
                XmlDocument xd = new XmlDocument();
                try
                {
                    xd.Load(optionsPath);
                    // The search matches a TimeOut element at any depth, not only directly under
                    // Options.
                    XmlNode nodeTimeOut = xd.SelectSingleNode("//TimeOut");
                    if (nodeTimeOut != null)
                        timeOutFlag = true;
                }
                catch (Exception e)
                {
                    // Load errors are only traced; timeOutFlag stays false, so a corrupt file is
                    // rewritten below.
                    Trace.Write(e.Message);
                }
                finally
                {
                    xd = null;
                }
            }
            //if the File does not exist or has no TimeOut 
            //recreate a default file and write default values
            if (!fileExists || !timeOutFlag)
                WriteOptionsXml("10");
        }
    }
}
