/*
 * Tests ParseContent's link extraction, UrlValidator's status and content fetching, and
 * Program.CheckPage end to end against a TestSite on 127.0.0.1. One shared Page string covers the
 * parser's cases: quoted and unquoted values, an img src, a mailto link, an upper-case HREF with
 * spaces around "=", and a repeated link.
 */
using System.Collections;
using System.IO;
using UrlChecker.Pelrivo;
using Xunit;

namespace UrlChecker.Tests
{
    public class PageCheckTests : CleanState
    {
        /// <summary>
        /// The fifth link repeats "other.html" exactly, while "/other.html" differs as a string
        /// though it resolves to the same address.
        /// </summary>
        private const string Page = "<a href=\"other.html\">1</a> <a href=missing.html>2</a> <img src=\"/other.html\">"
            + " <a href=\"mailto:jo@example.org\">3</a> <a HREF = \"/moved\">4</a> <a href=\"other.html\">5</a>";

        [Fact]
        public void ParseContentListsHrefAndSrcValuesOnceInOrder()
        {
            ParseContent parser = new ParseContent { ContentToParse = Page };
            // GetResult returns an ArrayList, hence ToArray(typeof(string)); the expected five
            // entries show the repeated "other.html" dropped and the upper-case HREF still
            // matched.
            Assert.Equal(new[] { "other.html", "missing.html", "/other.html", "mailto:jo@example.org", "/moved" },
                         (string[])parser.GetResult().ToArray(typeof(string)));
        }

        [Fact]
        public void ParseContentUsesTheGivenPatternAndReplacement()
        {
            // The named group "url" is what GetResult returns by default; with the second argument
            // as a replacement, ${url} is substituted, giving "form:post.php".
            const string action = @"action\s*=\s*""(?<url>[^""]*)""";
            Assert.Equal(new ArrayList { "post.php" }, new ParseContent { ContentToParse = "<form action=\"post.php\">" }.GetResult(action));
            Assert.Equal(new ArrayList { "form:post.php" },
                         new ParseContent { ContentToParse = "<form action=\"post.php\">" }.GetResult(action, "form:${url}"));
        }

        [Fact]
        public void GetURLStatusReportsTheServersCode()
        {
            using (TestSite site = new TestSite())
            {
                site.Pages["/page.html"] = Page;
                // With redirection off, "/moved" reports its own 302 instead of the 200 of the
                // page it points to.
                UrlValidator validator = new UrlValidator { AllowRedirection = false };
                UrlStatus status = validator.GetURLStatus(site.Root + "page.html");
                Assert.Equal("200", status.HTTPStatus);
                Assert.Equal("OK", status.StatusDescription);
                Assert.Equal("404", validator.GetURLStatus(site.Root + "missing.html").HTTPStatus);
                Assert.Equal("302", validator.GetURLStatus(site.Root + "moved").HTTPStatus);
            }
        }

        [Fact]
        public void GetURLStatusReportsRefusedAndRejectedAddressesAsError()
        {
            // FreePort hands back a port that was just released, so nothing listens there and the
            // refused connection yields "Error" with a non-empty description instead of an
            // exception.
            UrlStatus refused = new UrlValidator().GetURLStatus("http://127.0.0.1:" + TestSite.FreePort() + "/");
            Assert.Equal("Error", refused.HTTPStatus);
            Assert.NotEqual("", refused.StatusDescription);
            // A mailto address is also reported as "Error" rather than throwing.
            Assert.Equal("Error", new UrlValidator().GetURLStatus("mailto:jo@example.org").HTTPStatus);
        }

        [Fact]
        public void GetURLContentReturnsThePageOrEmpty()
        {
            using (TestSite site = new TestSite())
            {
                site.Pages["/page.html"] = Page;
                Assert.Equal(Page, new UrlValidator().GetURLContent(site.Root + "page.html"));
                // A 404 page yields an empty string rather than an exception.
                Assert.Equal("", new UrlValidator().GetURLContent(site.Root + "missing.html"));
            }
        }

        [Fact]
        public void CheckPagePrintsEachLinkWithItsStatusUsingTheOptionsFile()
        {
            Utilities.CheckOptionsXml();
            // CheckPage reads its settings from the options file, so these values are what it
            // uses: a 5 second timeout, agent "Checker/3" and no redirection.
            Utilities.WriteOptionsXml("5", "Checker/3", "", false);
            using (TestSite site = new TestSite())
            {
                site.Pages["/page.html"] = Page;
                site.Pages["/other.html"] = "<p>other</p>";
                StringWriter output = new StringWriter();
                Program.CheckPage(site.Root + "page.html", output);
                // Links are resolved against the page address, so "other.html" and "/other.html"
                // both print the same URL; the mailto link passes through Uri unchanged and prints
                // Error, and "/moved" prints 302 because the options file turned redirection off.
                Assert.Equal(new[]
                {
                    site.Root + "other.html\t200\tOK",
                    site.Root + "missing.html\t404\tNot Found",
                    site.Root + "other.html\t200\tOK",
                    "mailto:jo@example.org\tError\tThe URI prefix is not recognized.",
                    site.Root + "moved\t302\tFound",
                }, output.ToString().TrimEnd().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None));
                // The server saw the agent from the options file, proving CheckPage applied it to
                // its requests.
                Assert.Equal("Checker/3", site.LastUserAgent);
            }
        }
    }
}
