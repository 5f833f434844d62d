using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;

namespace UrlChecker.Pelrivo
{
    /// <summary>
    /// Parses HTML content and collects the URLs it references.
    /// </summary>
    public class ParseContent
    {
        #region "Member Variables"
        private string _contentToParse;
        private readonly string _hrefPattern;
        private Regex _hrefRegex;
        private ArrayList _listofUrls;
        private MatchCollection _hrefCollection;
        #endregion

        #region "Public Properties"
        /// <summary>
        /// ContentToParse: This is the HTML Code that needs to be parsed.
        /// </summary>
        public string ContentToParse
        {
            get { return _contentToParse; }
            set { _contentToParse = value; }
        }
        #endregion

        /// <summary>
        /// Constructor: Default Constructor for parsing code that lives in any web page.
        /// </summary>
        public ParseContent()
        {
            // The literal spaces in this pattern are ignored because the regex is built with
            // IgnorePatternWhitespace. Both alternatives fill the "url" group, quoted or unquoted,
            // which the default replacement "${url}" relies on.
            _hrefPattern = @"(href|src)\s*=\s*(?:(?:""(?<url>[^""]*)"")|(?<url>[^\s>]* )) ";
            _listofUrls = new ArrayList();
        }

        ~ParseContent()
        {
            _listofUrls = null;
        }

        /// <summary>
        /// GetResult: This method parses the given content value and returns a collection of URLS found in the
        /// HTML of the given String.
        /// </summary>
        /// <returns>ArrayList: list of urls that were identified.</returns>
        public ArrayList GetResult()
        {
            // Results are appended to the same list that earlier calls filled, so calling
            // GetResult again keeps the URLs found before.
            _listofUrls = GetResult(_hrefPattern);
            return _listofUrls;
        }

        /// <summary>
        /// This overload parses the content with a custom regular expression, taking the URL from
        /// the "url" group of every match.
        /// </summary>
        /// <param name="regExpression"></param>
        /// <returns>ArrayList: list of urls that were identified.</returns>
        public ArrayList GetResult(string regExpression)
        {
            _listofUrls = GetResult(regExpression, "${url}");
            return _listofUrls;
        }

        /// <summary>
        /// This overload parses the content with a custom regular expression and a custom
        /// replacement pattern that is applied to every match to build the result.
        /// </summary>
        /// <param name="regExpression"></param>
        /// <param name="replacement"></param>
        /// <returns>ArrayList: list of urls that were identified.</returns>
        public ArrayList GetResult(string regExpression, string replacement)
        {
            //initializer to parse URL based on HTML code provided
            _hrefRegex = new Regex(regExpression,
                                   RegexOptions.IgnoreCase | RegexOptions.Compiled |
                                   RegexOptions.IgnorePatternWhitespace);
            //Get the MatchCollection: it may contain duplicates, which are filtered out below.
            _hrefCollection = _hrefRegex.Matches(_contentToParse);
            //get the match collection and pull every Href then Parse the URL

            for (int idx = 0; idx <= _hrefCollection.Count - 1; idx++)
            {
                // Each match is checked against every earlier match, so the work grows with the
                // square of the match count.
                int jdx;
                bool addMatch = true;
                //compare the current match with every earlier match in the collection
                for (jdx = 0; jdx <= idx - 1; jdx++)
                {
                    //Compare using a secondary Loop to ensure no duplicates are added.
                    if (_hrefCollection[jdx].Result(replacement) == (_hrefCollection[idx].Result(replacement)))
                    {
                        // Comparison is on the replaced text and is exact and case-sensitive. For
                        // example, href="a.htm" and src="a.htm" give one entry, but "A.htm" and
                        // "a.htm" give two.
                        addMatch = false; //a duplicate url has been identified
                    }
                }

                //the url is not a dup so add it to the Array Collection
                if (addMatch)
                {
                    // Only the first occurrence is added, so the list keeps the order in which
                    // each URL first appears in the content.
                    _listofUrls.Add(_hrefCollection[idx].Result(replacement));
                }
            }

            //release the regex once parsing is done
            if (_hrefRegex != null)
            {
                _hrefRegex = null;
            }

            return _listofUrls;
        }
    }

    public class UrlValidator
    {
        #region "Member Variables"
        /// <summary>
        /// Timeout in seconds; it is multiplied by 1000 for the request.
        /// </summary>
        private int _timeOut = 10;
        private string _connectMethod = "GET";
        private string _userAgent = string.Empty;
        private bool _checkHeaderOnly = true;
        private bool _allowRedirection = true;
        #endregion
        #region "Public Properties"
        public int TimeOut
        {
            get { return _timeOut; }
            set { _timeOut = value; }
        }

        public string ConnectMethod
        {
            get { return _connectMethod; }
            set { _connectMethod = value; }
        }

        public string UserAgent
        {
            get { return _userAgent; }
            set { _userAgent = value; }
        }

        public bool CheckHeaderOnly
        {
            get { return _checkHeaderOnly; }
            set { _checkHeaderOnly = value; }
        }

        public bool AllowRedirection
        {
            get { return _allowRedirection; }
            set { _allowRedirection = value; }
        }
        #endregion

        public UrlStatus GetURLStatus(string inputURL)
        {
            HttpWebRequest webRequest = null;
            HttpWebResponse webResponse = null;
            UrlStatus objUrlStatus = new UrlStatus();

            try
            {
                // An address that Create rejects is reported as "Error" by the catch below. A
                // scheme that does not produce an HttpWebRequest gives null here, and the result is
                // then reported as "Error" too.
                webRequest = CreateRequest(inputURL);
                if (webRequest != null)
                {
                    // A header-only check asks for the headers alone, in place of ConnectMethod.
                    if (_checkHeaderOnly)
                    {
                        webRequest.Method = "HEAD";
                    }

                    // GetResponse throws a WebException for non-success statuses, so those codes
                    // are read in the catch below.
                    webResponse = webRequest.GetResponse() as HttpWebResponse;
                }

                // The status is used only when the response carries more than one header;
                // otherwise the URL is reported as "Error".
                if ((webResponse != null) && (webResponse.Headers.Count > 1))
                {
                    // This gives the numeric code as text, for example 404 becomes "404".
                    objUrlStatus.HTTPStatus = Convert.ToInt16(webResponse.StatusCode).ToString();
                    objUrlStatus.StatusDescription = webResponse.StatusDescription;
                }
                else
                {
                    objUrlStatus.HTTPStatus = "Error";
                    objUrlStatus.StatusDescription = "Error";
                }
            }
            catch (WebException exp)
            {
                // A protocol error still carries the server's response, so its real code and
                // description are reported. Timeouts and connection failures have no response and
                // report the exception message instead.
                webResponse = exp.Response as HttpWebResponse;
                if (webResponse != null)
                {
                    objUrlStatus.HTTPStatus = Convert.ToInt16(webResponse.StatusCode).ToString();
                    objUrlStatus.StatusDescription = webResponse.StatusDescription;
                }
                else
                {
                    objUrlStatus.HTTPStatus = "Error";
                    objUrlStatus.StatusDescription = exp.Message;
                }
            }
            catch (Exception exp)
            {
                objUrlStatus.HTTPStatus = "Error";
                objUrlStatus.StatusDescription = exp.Message;
            }
            finally
            {
                // Covers responses from both the success and the WebException paths, so the
                // connection is released either way.
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }

            return objUrlStatus;
        }

        public string GetURLContent(string inputURL)
        {
            try
            {
                HttpWebRequest webRequest = CreateRequest(inputURL);
                if (webRequest == null)
                    return string.Empty;
                using (WebResponse webResponse = webRequest.GetResponse())
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private HttpWebRequest CreateRequest(string inputURL)
        {
            HttpWebRequest webRequest = WebRequest.Create(inputURL) as HttpWebRequest;
            if (webRequest != null)
            {
                // The request expects milliseconds, so the default of 10 becomes 10000.
                webRequest.Timeout = (_timeOut*1000); //milliseconds
                webRequest.Method = _connectMethod;
                webRequest.AllowAutoRedirect = _allowRedirection;
                // An empty or null value leaves the request's own user-agent in place.
                if (!string.IsNullOrEmpty(_userAgent))
                {
                    webRequest.UserAgent = _userAgent;
                }
            }
            return webRequest;
        }
    }

    public class UrlStatus
    {
        public string HTTPStatus { get; set; }

        public string StatusDescription
        {
            get { return _statusDescription; }
            set { _statusDescription = value; }
        }

        /// <summary>
        /// Starts empty so that StatusDescription is never null before it is set, while HTTPStatus
        /// stays null until GetURLStatus assigns it.
        /// </summary>
        private string _statusDescription = string.Empty;
    }
}
