/*
 * Tests for the options file that Utilities.CheckOptionsXml creates and Utilities.WriteOptionsXml
 * updates, each run against an empty temporary appdata folder supplied by CleanState. Option
 * reloads the file from disk for every lookup, so each assertion sees what was actually written
 * rather than any cached state.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace UrlChecker.Tests
{
    public class OptionsTests : CleanState
    {
        private string Option(string name)
        {
            XmlDocument options = new XmlDocument();
            options.Load(OptionsFile);
            return options.SelectSingleNode("/Options/" + name).InnerText;
        }

        [Fact]
        public void CheckOptionsXmlWritesDefaultsUnlessTheFileHasATimeOut()
        {
            Utilities.CheckOptionsXml();
            Assert.Equal("10", Option("TimeOut"));
            Assert.Equal("UrlChecker/1.0", Option("User-Agent"));
            Assert.Equal("True", Option("AllowRedirection"));
            Assert.Equal("htm,html,asp,aspx,php,jsp", Option("FileExtensions"));

            // A file without a TimeOut element is replaced by the full set of defaults, so the
            // custom User-Agent "Mine" does not survive the check.
            File.WriteAllText(OptionsFile, "<Options><User-Agent>Mine</User-Agent></Options>");
            Utilities.CheckOptionsXml();
            Assert.Equal("10", Option("TimeOut"));
            Assert.Equal("UrlChecker/1.0", Option("User-Agent"));

            // Once TimeOut is present, CheckOptionsXml leaves the file untouched, byte for byte,
            // even though the other three options are missing.
            File.WriteAllText(OptionsFile, "<Options><TimeOut>30</TimeOut></Options>");
            Utilities.CheckOptionsXml();
            Assert.Equal("<Options><TimeOut>30</TimeOut></Options>", File.ReadAllText(OptionsFile));
        }

        [Fact]
        public void WriteOptionsXmlStoresTheGivenValuesAndDefaultsForEmptyOnes()
        {
            Utilities.CheckOptionsXml();
            // The bool is stored as its string form, so false reads back as "False".
            Utilities.WriteOptionsXml("25", "Agent/2", "htm", false);
            Assert.Equal("25", Option("TimeOut"));
            Assert.Equal("Agent/2", Option("User-Agent"));
            Assert.Equal("htm", Option("FileExtensions"));
            Assert.Equal("False", Option("AllowRedirection"));

            // Empty strings fall back to the same defaults CheckOptionsXml writes, for example ""
            // becomes "10" for TimeOut.
            Utilities.WriteOptionsXml("", "", "", false);
            Assert.Equal("10", Option("TimeOut"));
            Assert.Equal("UrlChecker/1.0", Option("User-Agent"));
            Assert.Equal("htm,html,asp,aspx,php,jsp", Option("FileExtensions"));
        }
    }
}
