using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using UrlChecker.Pelrivo;

namespace UrlChecker
{
    public static class Program
    {
        /// <summary>
        /// Shows the registration dialog when no address is given or the product is not registered,
        /// and checks the pages given on the command line only once it is registered.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Utilities.CheckOptionsXml();
            if (args.Length == 0 || !new RegistryDetails().IsRegistered())
            {
                new RegisterProduct().ShowDialog();
                if (!new RegistryDetails().IsRegistered())
                    return;
            }
            foreach (string address in args)
                CheckPage(address, Console.Out);
        }

        /// <summary>
        /// Fetches the page with the settings of the options file and writes each of its links
        /// with its status, tab-separated.
        /// </summary>
        public static void CheckPage(string address, TextWriter output)
        {
            XmlDocument options = new XmlDocument();
            options.Load(Environment.GetEnvironmentVariable("appdata") + @"\Welmetix.com\urlchecker\v1.0\options.xml");
            UrlValidator validator = new UrlValidator();
            validator.TimeOut = Convert.ToInt32(options.SelectSingleNode("//TimeOut").InnerText);
            validator.UserAgent = options.SelectSingleNode("//User-Agent").InnerText;
            validator.AllowRedirection = Convert.ToBoolean(options.SelectSingleNode("//AllowRedirection").InnerText);

            Uri page = new Uri(address);
            ParseContent parser = new ParseContent();
            parser.ContentToParse = validator.GetURLContent(address);
            foreach (string link in parser.GetResult())
            {
                string url = new Uri(page, link).AbsoluteUri;
                UrlStatus status = validator.GetURLStatus(url);
                output.WriteLine("{0}\t{1}\t{2}", url, status.HTTPStatus, status.StatusDescription);
            }
        }
    }
}
