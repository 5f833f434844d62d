/*
 * Shared test support. The assembly attribute turns off parallel runs, since every test rewrites
 * the same appdata variable and registry key and some redirect the console. TestSite answers HTTP
 * requests from a background thread, CleanState gives each test its own options folder and an
 * empty registration, and MessageShownBy reads and dismisses the message box that an action shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UrlChecker.Tests
{
    /// <summary>
    /// A small site on 127.0.0.1: the pages it is given, "/moved" redirecting to "/page.html",
    /// and 404 for anything else. It counts the requests and keeps the last User-Agent.
    /// </summary>
    public sealed class TestSite : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
        /// <summary>
        /// The port is fixed per instance from FreePort, and Root is the prefix the listener
        /// registers.
        /// </summary>
        public readonly string Root = "http://127.0.0.1:" + FreePort() + "/";
        public int Requests;
        public string LastUserAgent;

        public TestSite()
        {
            _listener.Prefixes.Add(Root);
            _listener.Start();
            // A background thread does not keep the test process alive; Serve returns once Dispose
            // closes the listener and GetContext throws.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static int FreePort()
        {
            // Binding port 0 lets the system choose a free port; the probe is stopped so the
            // caller can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                // Requests and LastUserAgent are written on the serving thread and read by the
                // test after its calls return.
                Interlocked.Increment(ref Requests);
                LastUserAgent = context.Request.UserAgent;
                string path = context.Request.Url.AbsolutePath;
                // Redirect sets a 302 with a Location header, which the client reports as "Found".
                if (path == "/moved")
                    context.Response.Redirect(Root + "page.html");
                else if (Pages.ContainsKey(path))
                {
                    byte[] body = Encoding.UTF8.GetBytes(Pages[path]);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                    context.Response.StatusCode = 404;
                // Closing the response sends it; until then the client keeps waiting.
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    /// <summary>
    /// Points appdata at a new temporary folder and removes the registration, before and after a test.
    /// </summary>
    public abstract class CleanState : IDisposable
    {
        protected readonly string AppData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// This matches the path Program builds from the appdata variable, so both read the same
        /// file.
        /// </summary>
        protected string OptionsFile { get { return Path.Combine(AppData, "Welmetix.com/urlchecker/v1.0/options.xml"); } }

        protected CleanState()
        {
            Directory.CreateDirectory(AppData);
            // The variable is set for the whole process, so Program's lookup of appdata finds this
            // folder.
            Environment.SetEnvironmentVariable("appdata", AppData);
            // false means no error when the key is already absent.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Welmetix.com\URLChecker", false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Welmetix.com\URLChecker", false);
            Directory.Delete(AppData, true);
        }

        /// <summary>
        /// Runs the action while a timer reads and closes the message box that it shows; returns its text.
        /// </summary>
        protected static string MessageShownBy(Action action)
        {
            string text = null;
            // A Forms timer ticks on the UI thread while the message box runs its modal loop, so
            // it can look through the open forms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The message box form is recognised by its private msgbox_text field; the
                    // null check on text takes only the first one found.
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (message != null && text == null)
                    {
                        text = (string)message.GetValue(form);
                        timer.Stop();
                        // BeginInvoke delays Close until after this handler, so the form is not
                        // closed while OpenForms is being enumerated.
                        form.BeginInvoke(new MethodInvoker(form.Close));
                    }
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            // Null if no message box appeared while the action ran.
            return text;
        }
    }
}
