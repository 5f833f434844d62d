/*
 * Tests the registration gate: ToolGate's key check, RegistryDetails storing and reading the
 * current user's registry key, the RegisterProduct dialog's Register, Unregister and Close
 * buttons, and Program.Main refusing to check pages while unregistered. Messages are compared with
 * the dialog's own resource strings and captured through MessageShownBy, which also closes each
 * box so the button click can return.
 */
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace UrlChecker.Tests
{
    public class RegistrationTests : CleanState
    {
        /// <summary>
        /// Expected message texts come from the same resources the dialog uses, so the tests follow
        /// whatever those resources hold.
        /// </summary>
        private static readonly ResourceManager Messages = new ResourceManager(typeof(RegisterProduct));

        /// <summary>
        /// True once the version key exists at all, whatever values it holds.
        /// </summary>
        private static bool Stored
        {
            get { return Registry.CurrentUser.OpenSubKey(@"Software\Welmetix.com\URLChecker\v1.0") != null; }
        }

        private static RegisterProduct OpenDialog()
        {
            RegisterProduct dialog = new RegisterProduct();
            // Show rather than ShowDialog keeps control with the test while the form sets up its
            // boxes and buttons.
            dialog.Show();
            return dialog;
        }

        private static void Store(string userName, string key)
        {
            // Writes the values straight through RegistryDetails, skipping the dialog's checks, so
            // a test can set up any stored state.
            new RegistryDetails { UserName = userName, UserKey = key }.RegisterProduct();
        }

        [Fact]
        public void ToolGateRefusesAKeyOfFewerThanSixParts()
        {
            // This key has five dash-separated parts, one short of the six required.
            Assert.False(new ToolGate { UserName = "Jo" }.IsValid("ESURL10-1-2-PELRIVO-1"));
        }

        [Fact]
        public void IsRegisteredIsFalseWithNothingOrAMadeUpKeyStored()
        {
            Assert.False(new RegistryDetails().IsRegistered());
            // Storing a three-part key writes the registry values but still does not count as
            // registered.
            Store("Jo", "ESURL10-1-2");
            Assert.False(new RegistryDetails().IsRegistered());
        }

        [Fact]
        public void StartUnregisteredShowsTheDialogAndChecksNothingAfterItCloses()
        {
            using (TestSite site = new TestSite())
            {
                StringWriter output = new StringWriter();
                TextWriter console = System.Console.Out;
                System.Console.SetOut(output);
                // Main blocks in the modal dialog, so a Forms timer, which ticks on the same
                // thread through the dialog's message loop, finds the open RegisterProduct and
                // presses Close; it stops first so the click happens once.
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                        if (form is RegisterProduct)
                        {
                            closer.Stop();
                            ((RegisterProduct)form).btnClose.PerformClick();
                            break;
                        }
                };
                closer.Start();
                // The product is unregistered, so Main shows the dialog and, still unregistered
                // after it closes, returns without checking the address.
                try { Program.Main(new[] { site.Root + "page.html" }); }
                finally { System.Console.SetOut(console); closer.Dispose(); }

                Assert.False(closer.Enabled);
                // No request reached the site and nothing was printed, so no page was checked.
                Assert.Equal(0, site.Requests);
                Assert.Equal("", output.ToString());
            }
        }

        [Fact]
        public void DialogOpensUnregisteredWithEditableBoxesAndProductDetails()
        {
            using (RegisterProduct dialog = OpenDialog())
            {
                // Fresh state from CleanState: nothing is stored, so every box is editable and
                // only Unregister is disabled.
                Assert.True(dialog.txtUN.Enabled && dialog.txtKey.Enabled && dialog.btnRegister.Enabled);
                Assert.False(dialog.btnURegister.Enabled);
                Assert.Equal("UrlChecker", dialog.lblPname.Text);
                Assert.Equal("Version 1.0.0", dialog.lblBuildNO.Text);
                Assert.Equal("Copyright © Welmetix.com", dialog.lblCopyright.Text);
            }
        }

        [Fact]
        public void RegisterWithAnEmptyOrBlankBoxAsksForBoth()
        {
            using (RegisterProduct dialog = OpenDialog())
            {
                dialog.txtUN.Text = "Jo";
                // A key of only spaces counts as empty, giving the same message as the empty user
                // name below.
                dialog.txtKey.Text = "   ";
                Assert.Equal(Messages.GetString("UserNamePassword"), MessageShownBy(dialog.btnRegister.PerformClick));
                dialog.txtUN.Text = "";
                dialog.txtKey.Text = "ESURL10-1-2-3-4-5";
                Assert.Equal(Messages.GetString("UserNamePassword"), MessageShownBy(dialog.btnRegister.PerformClick));
            }
        }

        /// <summary>
        /// One key has only two parts and the other has six parts with a non-numeric second part;
        /// both are refused, nothing is stored and Register stays enabled.
        /// </summary>
        [Theory]
        [InlineData("ESURL10-1234")]
        [InlineData("ESURL10-abc-2-3-PELRIVO-1")]
        public void RegisterWithAMadeUpKeyFailsAndStoresNothing(string key)
        {
            using (RegisterProduct dialog = OpenDialog())
            {
                dialog.txtUN.Text = "Jo";
                dialog.txtKey.Text = key;
                Assert.Equal(Messages.GetString("RegisteredFaliure"), MessageShownBy(dialog.btnRegister.PerformClick));
                Assert.False(Stored);
                Assert.True(dialog.btnRegister.Enabled);
            }
        }

        [Fact]
        public void DialogOpensRegisteredWithLockedBoxes()
        {
            // Once something is stored, the dialog fills the boxes from the registry and locks
            // them, leaving only Unregister available.
            Store("Jo", "ESURL10-1-2-3-4-5");
            using (RegisterProduct dialog = OpenDialog())
            {
                Assert.Equal("Jo", dialog.txtUN.Text);
                Assert.Equal("ESURL10-1-2-3-4-5", dialog.txtKey.Text);
                Assert.False(dialog.txtUN.Enabled || dialog.txtKey.Enabled || dialog.btnRegister.Enabled);
                Assert.True(dialog.btnURegister.Enabled);
            }
        }

        [Fact]
        public void UnregisterRemovesTheKeyAndClearsTheBoxes()
        {
            Store("Jo", "ESURL10-1-2-3-4-5");
            using (RegisterProduct dialog = OpenDialog())
            {
                // Unregistering deletes the version key and returns the dialog to its unregistered
                // layout with empty boxes.
                Assert.Equal(Messages.GetString("UnRegistration"), MessageShownBy(dialog.btnURegister.PerformClick));
                Assert.False(Stored);
                Assert.Equal("", dialog.txtUN.Text + dialog.txtKey.Text);
                Assert.True(dialog.txtUN.Enabled && dialog.txtKey.Enabled && dialog.btnRegister.Enabled);
                Assert.False(dialog.btnURegister.Enabled);
            }
        }

        [Fact]
        public void CloseClosesTheDialog()
        {
            using (RegisterProduct dialog = new RegisterProduct())
            {
                // Shown fires once the form is displayed, so the click runs inside ShowDialog's
                // loop and closing the modal form returns Cancel.
                dialog.Shown += delegate { dialog.btnClose.PerformClick(); };
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
                Assert.False(dialog.Visible);
            }
        }
    }
}
