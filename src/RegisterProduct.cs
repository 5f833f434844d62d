using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace UrlChecker
{
    /// <summary>
    /// RegisterProduct. registers or unregisters the product with a user name and product key
    /// </summary>

    [System.Runtime.InteropServices.ComVisible(false)]
    public class RegisterProduct : System.Windows.Forms.Form
    {

        internal System.Windows.Forms.PictureBox PBLogo;
        internal System.Windows.Forms.Label lblPname;
        internal System.Windows.Forms.Label lblBuildNO;
        internal System.Windows.Forms.Label lblCopyright;
        internal System.Windows.Forms.LinkLabel LlblURL;
        internal System.Windows.Forms.LinkLabel llblSupport;
        internal System.Windows.Forms.Label lblRegister;
        internal System.Windows.Forms.Label lblUN;
        internal System.Windows.Forms.Label lblKey;
        internal System.Windows.Forms.TextBox txtUN;
        internal System.Windows.Forms.TextBox txtKey;
        internal System.Windows.Forms.Label lblNote;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.Button btnRegister;
        internal System.Windows.Forms.Button btnURegister;
        /// <summary>
        /// Created with the form, so the load, register and unregister handlers all read and write
        /// this one instance.
        /// </summary>
        private RegistryDetails oRegisterDetails = new RegistryDetails();
        /// <summary>
        /// Receives the message of the last exception caught by the load or register handlers;
        /// nothing in this class reads it afterwards.
        /// </summary>
        private string strError;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent also wires the Load handler and both button Click handlers, so they
        /// run only after construction.
        /// </summary>
        public RegisterProduct()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RegisterProduct));
            this.PBLogo = new System.Windows.Forms.PictureBox();
            this.Load += new System.EventHandler(this.Register_Load);
            this.lblPname = new System.Windows.Forms.Label();
            this.lblBuildNO = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.LlblURL = new System.Windows.Forms.LinkLabel();
            this.llblSupport = new System.Windows.Forms.LinkLabel();
            this.lblRegister = new System.Windows.Forms.Label();
            this.lblUN = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtUN = new System.Windows.Forms.TextBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnURegister = new System.Windows.Forms.Button();
            this.btnURegister.Click += new System.EventHandler(this.btnURegister_Click);
            this.SuspendLayout();
            // 
            // PBLogo
            // 
            this.PBLogo.AccessibleDescription = ((string)(resources.GetObject("PBLogo.AccessibleDescription")));
            this.PBLogo.AccessibleName = ((string)(resources.GetObject("PBLogo.AccessibleName")));
            this.PBLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PBLogo.Anchor")));
            this.PBLogo.BackColor = System.Drawing.Color.Transparent;
            this.PBLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PBLogo.BackgroundImage")));
            this.PBLogo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PBLogo.Dock")));
            this.PBLogo.Enabled = ((bool)(resources.GetObject("PBLogo.Enabled")));
            this.PBLogo.Font = ((System.Drawing.Font)(resources.GetObject("PBLogo.Font")));
            this.PBLogo.Image = ((System.Drawing.Image)(resources.GetObject("PBLogo.Image")));
            this.PBLogo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PBLogo.ImeMode")));
            this.PBLogo.Location = ((System.Drawing.Point)(resources.GetObject("PBLogo.Location")));
            this.PBLogo.Name = "PBLogo";
            this.PBLogo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PBLogo.RightToLeft")));
            this.PBLogo.Size = ((System.Drawing.Size)(resources.GetObject("PBLogo.Size")));
            this.PBLogo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("PBLogo.SizeMode")));
            this.PBLogo.TabIndex = ((int)(resources.GetObject("PBLogo.TabIndex")));
            this.PBLogo.TabStop = false;
            this.PBLogo.Text = resources.GetString("PBLogo.Text");
            this.PBLogo.Visible = ((bool)(resources.GetObject("PBLogo.Visible")));
            // 
            // lblPname
            // 
            this.lblPname.AccessibleDescription = ((string)(resources.GetObject("lblPname.AccessibleDescription")));
            this.lblPname.AccessibleName = ((string)(resources.GetObject("lblPname.AccessibleName")));
            this.lblPname.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPname.Anchor")));
            this.lblPname.AutoSize = ((bool)(resources.GetObject("lblPname.AutoSize")));
            this.lblPname.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPname.Dock")));
            this.lblPname.Enabled = ((bool)(resources.GetObject("lblPname.Enabled")));
            this.lblPname.Font = ((System.Drawing.Font)(resources.GetObject("lblPname.Font")));
            this.lblPname.Image = ((System.Drawing.Image)(resources.GetObject("lblPname.Image")));
            this.lblPname.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPname.ImageAlign")));
            this.lblPname.ImageIndex = ((int)(resources.GetObject("lblPname.ImageIndex")));
            this.lblPname.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPname.ImeMode")));
            this.lblPname.Location = ((System.Drawing.Point)(resources.GetObject("lblPname.Location")));
            this.lblPname.Name = "lblPname";
            this.lblPname.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPname.RightToLeft")));
            this.lblPname.Size = ((System.Drawing.Size)(resources.GetObject("lblPname.Size")));
            this.lblPname.TabIndex = ((int)(resources.GetObject("lblPname.TabIndex")));
            this.lblPname.Text = resources.GetString("lblPname.Text");
            this.lblPname.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPname.TextAlign")));
            this.lblPname.Visible = ((bool)(resources.GetObject("lblPname.Visible")));
            // 
            // lblBuildNO
            // 
            this.lblBuildNO.AccessibleDescription = ((string)(resources.GetObject("lblBuildNO.AccessibleDescription")));
            this.lblBuildNO.AccessibleName = ((string)(resources.GetObject("lblBuildNO.AccessibleName")));
            this.lblBuildNO.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBuildNO.Anchor")));
            this.lblBuildNO.AutoSize = ((bool)(resources.GetObject("lblBuildNO.AutoSize")));
            this.lblBuildNO.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBuildNO.Dock")));
            this.lblBuildNO.Enabled = ((bool)(resources.GetObject("lblBuildNO.Enabled")));
            this.lblBuildNO.Font = ((System.Drawing.Font)(resources.GetObject("lblBuildNO.Font")));
            this.lblBuildNO.Image = ((System.Drawing.Image)(resources.GetObject("lblBuildNO.Image")));
            this.lblBuildNO.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuildNO.ImageAlign")));
            this.lblBuildNO.ImageIndex = ((int)(resources.GetObject("lblBuildNO.ImageIndex")));
            this.lblBuildNO.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBuildNO.ImeMode")));
            this.lblBuildNO.Location = ((System.Drawing.Point)(resources.GetObject("lblBuildNO.Location")));
            this.lblBuildNO.Name = "lblBuildNO";
            this.lblBuildNO.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBuildNO.RightToLeft")));
            this.lblBuildNO.Size = ((System.Drawing.Size)(resources.GetObject("lblBuildNO.Size")));
            this.lblBuildNO.TabIndex = ((int)(resources.GetObject("lblBuildNO.TabIndex")));
            this.lblBuildNO.Text = resources.GetString("lblBuildNO.Text");
            this.lblBuildNO.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuildNO.TextAlign")));
            this.lblBuildNO.Visible = ((bool)(resources.GetObject("lblBuildNO.Visible")));
            // 
            // lblCopyright
            // 
            this.lblCopyright.AccessibleDescription = ((string)(resources.GetObject("lblCopyright.AccessibleDescription")));
            this.lblCopyright.AccessibleName = ((string)(resources.GetObject("lblCopyright.AccessibleName")));
            this.lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCopyright.Anchor")));
            this.lblCopyright.AutoSize = ((bool)(resources.GetObject("lblCopyright.AutoSize")));
            this.lblCopyright.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCopyright.Dock")));
            this.lblCopyright.Enabled = ((bool)(resources.GetObject("lblCopyright.Enabled")));
            this.lblCopyright.Font = ((System.Drawing.Font)(resources.GetObject("lblCopyright.Font")));
            this.lblCopyright.Image = ((System.Drawing.Image)(resources.GetObject("lblCopyright.Image")));
            this.lblCopyright.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyright.ImageAlign")));
            this.lblCopyright.ImageIndex = ((int)(resources.GetObject("lblCopyright.ImageIndex")));
            this.lblCopyright.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCopyright.ImeMode")));
            this.lblCopyright.Location = ((System.Drawing.Point)(resources.GetObject("lblCopyright.Location")));
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCopyright.RightToLeft")));
            this.lblCopyright.Size = ((System.Drawing.Size)(resources.GetObject("lblCopyright.Size")));
            this.lblCopyright.TabIndex = ((int)(resources.GetObject("lblCopyright.TabIndex")));
            this.lblCopyright.Text = resources.GetString("lblCopyright.Text");
            this.lblCopyright.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyright.TextAlign")));
            this.lblCopyright.Visible = ((bool)(resources.GetObject("lblCopyright.Visible")));
            // 
            // LlblURL
            // 
            this.LlblURL.AccessibleDescription = ((string)(resources.GetObject("LlblURL.AccessibleDescription")));
            this.LlblURL.AccessibleName = ((string)(resources.GetObject("LlblURL.AccessibleName")));
            this.LlblURL.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LlblURL.Anchor")));
            this.LlblURL.AutoSize = ((bool)(resources.GetObject("LlblURL.AutoSize")));
            this.LlblURL.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LlblURL.Dock")));
            this.LlblURL.Enabled = ((bool)(resources.GetObject("LlblURL.Enabled")));
            this.LlblURL.Font = ((System.Drawing.Font)(resources.GetObject("LlblURL.Font")));
            this.LlblURL.Image = ((System.Drawing.Image)(resources.GetObject("LlblURL.Image")));
            this.LlblURL.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LlblURL.ImageAlign")));
            this.LlblURL.ImageIndex = ((int)(resources.GetObject("LlblURL.ImageIndex")));
            this.LlblURL.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LlblURL.ImeMode")));
            this.LlblURL.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("LlblURL.LinkArea")));
            this.LlblURL.Location = ((System.Drawing.Point)(resources.GetObject("LlblURL.Location")));
            this.LlblURL.Name = "LlblURL";
            this.LlblURL.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LlblURL.RightToLeft")));
            this.LlblURL.Size = ((System.Drawing.Size)(resources.GetObject("LlblURL.Size")));
            this.LlblURL.TabIndex = ((int)(resources.GetObject("LlblURL.TabIndex")));
            this.LlblURL.TabStop = true;
            this.LlblURL.Text = resources.GetString("LlblURL.Text");
            this.LlblURL.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LlblURL.TextAlign")));
            this.LlblURL.Visible = ((bool)(resources.GetObject("LlblURL.Visible")));
            this.LlblURL.VisitedLinkColor = System.Drawing.Color.Blue;

            //
            // llblSupport
            // 
            this.llblSupport.AccessibleDescription = ((string)(resources.GetObject("llblSupport.AccessibleDescription")));
            this.llblSupport.AccessibleName = ((string)(resources.GetObject("llblSupport.AccessibleName")));
            this.llblSupport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("llblSupport.Anchor")));
            this.llblSupport.AutoSize = ((bool)(resources.GetObject("llblSupport.AutoSize")));
            this.llblSupport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("llblSupport.Dock")));
            this.llblSupport.Enabled = ((bool)(resources.GetObject("llblSupport.Enabled")));
            this.llblSupport.Font = ((System.Drawing.Font)(resources.GetObject("llblSupport.Font")));
            this.llblSupport.Image = ((System.Drawing.Image)(resources.GetObject("llblSupport.Image")));
            this.llblSupport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("llblSupport.ImageAlign")));
            this.llblSupport.ImageIndex = ((int)(resources.GetObject("llblSupport.ImageIndex")));
            this.llblSupport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("llblSupport.ImeMode")));
            this.llblSupport.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("llblSupport.LinkArea")));
            this.llblSupport.Location = ((System.Drawing.Point)(resources.GetObject("llblSupport.Location")));
            this.llblSupport.Name = "llblSupport";
            this.llblSupport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("llblSupport.RightToLeft")));
            this.llblSupport.Size = ((System.Drawing.Size)(resources.GetObject("llblSupport.Size")));
            this.llblSupport.TabIndex = ((int)(resources.GetObject("llblSupport.TabIndex")));
            this.llblSupport.TabStop = true;
            this.llblSupport.Text = resources.GetString("llblSupport.Text");
            this.llblSupport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("llblSupport.TextAlign")));
            this.llblSupport.Visible = ((bool)(resources.GetObject("llblSupport.Visible")));
            this.llblSupport.VisitedLinkColor = System.Drawing.Color.Blue;
            //
            // lblRegister
            // 
            this.lblRegister.AccessibleDescription = ((string)(resources.GetObject("lblRegister.AccessibleDescription")));
            this.lblRegister.AccessibleName = ((string)(resources.GetObject("lblRegister.AccessibleName")));
            this.lblRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRegister.Anchor")));
            this.lblRegister.AutoSize = ((bool)(resources.GetObject("lblRegister.AutoSize")));
            this.lblRegister.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRegister.Dock")));
            this.lblRegister.Enabled = ((bool)(resources.GetObject("lblRegister.Enabled")));
            this.lblRegister.Font = ((System.Drawing.Font)(resources.GetObject("lblRegister.Font")));
            this.lblRegister.Image = ((System.Drawing.Image)(resources.GetObject("lblRegister.Image")));
            this.lblRegister.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRegister.ImageAlign")));
            this.lblRegister.ImageIndex = ((int)(resources.GetObject("lblRegister.ImageIndex")));
            this.lblRegister.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRegister.ImeMode")));
            this.lblRegister.Location = ((System.Drawing.Point)(resources.GetObject("lblRegister.Location")));
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRegister.RightToLeft")));
            this.lblRegister.Size = ((System.Drawing.Size)(resources.GetObject("lblRegister.Size")));
            this.lblRegister.TabIndex = ((int)(resources.GetObject("lblRegister.TabIndex")));
            this.lblRegister.Text = resources.GetString("lblRegister.Text");
            this.lblRegister.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRegister.TextAlign")));
            this.lblRegister.Visible = ((bool)(resources.GetObject("lblRegister.Visible")));
            // 
            // lblUN
            // 
            this.lblUN.AccessibleDescription = ((string)(resources.GetObject("lblUN.AccessibleDescription")));
            this.lblUN.AccessibleName = ((string)(resources.GetObject("lblUN.AccessibleName")));
            this.lblUN.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUN.Anchor")));
            this.lblUN.AutoSize = ((bool)(resources.GetObject("lblUN.AutoSize")));
            this.lblUN.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUN.Dock")));
            this.lblUN.Enabled = ((bool)(resources.GetObject("lblUN.Enabled")));
            this.lblUN.Font = ((System.Drawing.Font)(resources.GetObject("lblUN.Font")));
            this.lblUN.Image = ((System.Drawing.Image)(resources.GetObject("lblUN.Image")));
            this.lblUN.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUN.ImageAlign")));
            this.lblUN.ImageIndex = ((int)(resources.GetObject("lblUN.ImageIndex")));
            this.lblUN.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUN.ImeMode")));
            this.lblUN.Location = ((System.Drawing.Point)(resources.GetObject("lblUN.Location")));
            this.lblUN.Name = "lblUN";
            this.lblUN.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUN.RightToLeft")));
            this.lblUN.Size = ((System.Drawing.Size)(resources.GetObject("lblUN.Size")));
            this.lblUN.TabIndex = ((int)(resources.GetObject("lblUN.TabIndex")));
            this.lblUN.Text = resources.GetString("lblUN.Text");
            this.lblUN.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUN.TextAlign")));
            this.lblUN.Visible = ((bool)(resources.GetObject("lblUN.Visible")));
            // 
            // lblKey
            // 
            this.lblKey.AccessibleDescription = ((string)(resources.GetObject("lblKey.AccessibleDescription")));
            this.lblKey.AccessibleName = ((string)(resources.GetObject("lblKey.AccessibleName")));
            this.lblKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblKey.Anchor")));
            this.lblKey.AutoSize = ((bool)(resources.GetObject("lblKey.AutoSize")));
            this.lblKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblKey.Dock")));
            this.lblKey.Enabled = ((bool)(resources.GetObject("lblKey.Enabled")));
            this.lblKey.Font = ((System.Drawing.Font)(resources.GetObject("lblKey.Font")));
            this.lblKey.Image = ((System.Drawing.Image)(resources.GetObject("lblKey.Image")));
            this.lblKey.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblKey.ImageAlign")));
            this.lblKey.ImageIndex = ((int)(resources.GetObject("lblKey.ImageIndex")));
            this.lblKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblKey.ImeMode")));
            this.lblKey.Location = ((System.Drawing.Point)(resources.GetObject("lblKey.Location")));
            this.lblKey.Name = "lblKey";
            this.lblKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblKey.RightToLeft")));
            this.lblKey.Size = ((System.Drawing.Size)(resources.GetObject("lblKey.Size")));
            this.lblKey.TabIndex = ((int)(resources.GetObject("lblKey.TabIndex")));
            this.lblKey.Text = resources.GetString("lblKey.Text");
            this.lblKey.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblKey.TextAlign")));
            this.lblKey.Visible = ((bool)(resources.GetObject("lblKey.Visible")));
            // 
            // txtUN
            // 
            this.txtUN.AccessibleDescription = ((string)(resources.GetObject("txtUN.AccessibleDescription")));
            this.txtUN.AccessibleName = ((string)(resources.GetObject("txtUN.AccessibleName")));
            this.txtUN.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUN.Anchor")));
            this.txtUN.AutoSize = ((bool)(resources.GetObject("txtUN.AutoSize")));
            this.txtUN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUN.BackgroundImage")));
            this.txtUN.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUN.Dock")));
            this.txtUN.Enabled = ((bool)(resources.GetObject("txtUN.Enabled")));
            this.txtUN.Font = ((System.Drawing.Font)(resources.GetObject("txtUN.Font")));
            this.txtUN.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUN.ImeMode")));
            this.txtUN.Location = ((System.Drawing.Point)(resources.GetObject("txtUN.Location")));
            this.txtUN.MaxLength = ((int)(resources.GetObject("txtUN.MaxLength")));
            this.txtUN.Multiline = ((bool)(resources.GetObject("txtUN.Multiline")));
            this.txtUN.Name = "txtUN";
            this.txtUN.PasswordChar = ((char)(resources.GetObject("txtUN.PasswordChar")));
            this.txtUN.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUN.RightToLeft")));
            this.txtUN.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUN.ScrollBars")));
            this.txtUN.Size = ((System.Drawing.Size)(resources.GetObject("txtUN.Size")));
            this.txtUN.TabIndex = ((int)(resources.GetObject("txtUN.TabIndex")));
            this.txtUN.Text = resources.GetString("txtUN.Text");
            this.txtUN.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUN.TextAlign")));
            this.txtUN.Visible = ((bool)(resources.GetObject("txtUN.Visible")));
            this.txtUN.WordWrap = ((bool)(resources.GetObject("txtUN.WordWrap")));
            // 
            // txtKey
            // 
            this.txtKey.AccessibleDescription = ((string)(resources.GetObject("txtKey.AccessibleDescription")));
            this.txtKey.AccessibleName = ((string)(resources.GetObject("txtKey.AccessibleName")));
            this.txtKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtKey.Anchor")));
            this.txtKey.AutoSize = ((bool)(resources.GetObject("txtKey.AutoSize")));
            this.txtKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtKey.BackgroundImage")));
            this.txtKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtKey.Dock")));
            this.txtKey.Enabled = ((bool)(resources.GetObject("txtKey.Enabled")));
            this.txtKey.Font = ((System.Drawing.Font)(resources.GetObject("txtKey.Font")));
            this.txtKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtKey.ImeMode")));
            this.txtKey.Location = ((System.Drawing.Point)(resources.GetObject("txtKey.Location")));
            this.txtKey.MaxLength = ((int)(resources.GetObject("txtKey.MaxLength")));
            this.txtKey.Multiline = ((bool)(resources.GetObject("txtKey.Multiline")));
            this.txtKey.Name = "txtKey";
            this.txtKey.PasswordChar = ((char)(resources.GetObject("txtKey.PasswordChar")));
            this.txtKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtKey.RightToLeft")));
            this.txtKey.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtKey.ScrollBars")));
            this.txtKey.Size = ((System.Drawing.Size)(resources.GetObject("txtKey.Size")));
            this.txtKey.TabIndex = ((int)(resources.GetObject("txtKey.TabIndex")));
            this.txtKey.Text = resources.GetString("txtKey.Text");
            this.txtKey.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtKey.TextAlign")));
            this.txtKey.Visible = ((bool)(resources.GetObject("txtKey.Visible")));
            this.txtKey.WordWrap = ((bool)(resources.GetObject("txtKey.WordWrap")));
            // 
            // lblNote
            // 
            this.lblNote.AccessibleDescription = ((string)(resources.GetObject("lblNote.AccessibleDescription")));
            this.lblNote.AccessibleName = ((string)(resources.GetObject("lblNote.AccessibleName")));
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNote.Anchor")));
            this.lblNote.AutoSize = ((bool)(resources.GetObject("lblNote.AutoSize")));
            this.lblNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNote.Dock")));
            this.lblNote.Enabled = ((bool)(resources.GetObject("lblNote.Enabled")));
            this.lblNote.Font = ((System.Drawing.Font)(resources.GetObject("lblNote.Font")));
            this.lblNote.Image = ((System.Drawing.Image)(resources.GetObject("lblNote.Image")));
            this.lblNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNote.ImageAlign")));
            this.lblNote.ImageIndex = ((int)(resources.GetObject("lblNote.ImageIndex")));
            this.lblNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNote.ImeMode")));
            this.lblNote.Location = ((System.Drawing.Point)(resources.GetObject("lblNote.Location")));
            this.lblNote.Name = "lblNote";
            this.lblNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNote.RightToLeft")));
            this.lblNote.Size = ((System.Drawing.Size)(resources.GetObject("lblNote.Size")));
            this.lblNote.TabIndex = ((int)(resources.GetObject("lblNote.TabIndex")));
            this.lblNote.Text = resources.GetString("lblNote.Text");
            this.lblNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNote.TextAlign")));
            this.lblNote.Visible = ((bool)(resources.GetObject("lblNote.Visible")));
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = ((string)(resources.GetObject("btnClose.AccessibleDescription")));
            this.btnClose.AccessibleName = ((string)(resources.GetObject("btnClose.AccessibleName")));
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
            this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
            this.btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClose.FlatStyle")));
            this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.ImageAlign")));
            this.btnClose.ImageIndex = ((int)(resources.GetObject("btnClose.ImageIndex")));
            this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
            this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
            this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
            this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
            this.btnClose.Text = resources.GetString("btnClose.Text");
            this.btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.TextAlign")));
            this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
            // 
            // btnRegister
            // 
            this.btnRegister.AccessibleDescription = ((string)(resources.GetObject("btnRegister.AccessibleDescription")));
            this.btnRegister.AccessibleName = ((string)(resources.GetObject("btnRegister.AccessibleName")));
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRegister.Anchor")));
            this.btnRegister.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.BackgroundImage")));
            this.btnRegister.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRegister.Dock")));
            this.btnRegister.Enabled = ((bool)(resources.GetObject("btnRegister.Enabled")));
            this.btnRegister.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRegister.FlatStyle")));
            this.btnRegister.Font = ((System.Drawing.Font)(resources.GetObject("btnRegister.Font")));
            this.btnRegister.Image = ((System.Drawing.Image)(resources.GetObject("btnRegister.Image")));
            this.btnRegister.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRegister.ImageAlign")));
            this.btnRegister.ImageIndex = ((int)(resources.GetObject("btnRegister.ImageIndex")));
            this.btnRegister.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRegister.ImeMode")));
            this.btnRegister.Location = ((System.Drawing.Point)(resources.GetObject("btnRegister.Location")));
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRegister.RightToLeft")));
            this.btnRegister.Size = ((System.Drawing.Size)(resources.GetObject("btnRegister.Size")));
            this.btnRegister.TabIndex = ((int)(resources.GetObject("btnRegister.TabIndex")));
            this.btnRegister.Text = resources.GetString("btnRegister.Text");
            this.btnRegister.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRegister.TextAlign")));
            this.btnRegister.Visible = ((bool)(resources.GetObject("btnRegister.Visible")));
            // 
            // btnURegister
            // 
            this.btnURegister.AccessibleDescription = ((string)(resources.GetObject("btnURegister.AccessibleDescription")));
            this.btnURegister.AccessibleName = ((string)(resources.GetObject("btnURegister.AccessibleName")));
            this.btnURegister.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnURegister.Anchor")));
            this.btnURegister.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnURegister.BackgroundImage")));
            this.btnURegister.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnURegister.Dock")));
            this.btnURegister.Enabled = ((bool)(resources.GetObject("btnURegister.Enabled")));
            this.btnURegister.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnURegister.FlatStyle")));
            this.btnURegister.Font = ((System.Drawing.Font)(resources.GetObject("btnURegister.Font")));
            this.btnURegister.Image = ((System.Drawing.Image)(resources.GetObject("btnURegister.Image")));
            this.btnURegister.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnURegister.ImageAlign")));
            this.btnURegister.ImageIndex = ((int)(resources.GetObject("btnURegister.ImageIndex")));
            this.btnURegister.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnURegister.ImeMode")));
            this.btnURegister.Location = ((System.Drawing.Point)(resources.GetObject("btnURegister.Location")));
            this.btnURegister.Name = "btnURegister";
            this.btnURegister.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnURegister.RightToLeft")));
            this.btnURegister.Size = ((System.Drawing.Size)(resources.GetObject("btnURegister.Size")));
            this.btnURegister.TabIndex = ((int)(resources.GetObject("btnURegister.TabIndex")));
            this.btnURegister.Text = resources.GetString("btnURegister.Text");
            this.btnURegister.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnURegister.TextAlign")));
            this.btnURegister.Visible = ((bool)(resources.GetObject("btnURegister.Visible")));
            // 
            // RegisterProduct
            // 
            this.AcceptButton = this.btnRegister;
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(153, 190, 221);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btnClose;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.btnURegister);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.txtUN);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.lblUN);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.llblSupport);
            this.Controls.Add(this.LlblURL);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblBuildNO);
            this.Controls.Add(this.lblPname);
            this.Controls.Add(this.PBLogo);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "RegisterProduct";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// to retrieve the values from the registry and disable the user name and key
        /// fields if registration is already done
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Register_Load(object sender, System.EventArgs e) 
        {
            // Supplies the localized strings used below, such as the "VersionText" prefix.
            System.Resources.ResourceManager rmUltraSignin = new System.Resources.ResourceManager(typeof(RegisterProduct));
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // The cast result is used unchecked at the lblCopyright assignment, so the executing
            // assembly is expected to carry an AssemblyCopyrightAttribute.
            System.Reflection.AssemblyCopyrightAttribute copyright = (System.Reflection.AssemblyCopyrightAttribute) System.Attribute.GetCustomAttribute(asm, typeof(System.Reflection.AssemblyCopyrightAttribute));
            lblPname.Text = System.Windows.Forms.Application.ProductName;
            lblBuildNO.Text = rmUltraSignin.GetString("VersionText") + System.Windows.Forms.Application.ProductVersion;
            lblCopyright.Text = copyright.Copyright.ToString();

            try
            {
                // Fills UserKey and UserName from storage; it must run before the two reads below.
                oRegisterDetails.GetUserDetails();
                string strkey = oRegisterDetails.UserKey.ToString();
                string strUName = oRegisterDetails.UserName.ToString();
                // Counts the product as registered when at least one value is non-empty: a stored
                // name with an empty key still locks the fields and shows the name.
                if (!(strkey == "") || !(strUName == ""))
                {

                    txtKey.Text=strkey;
                    txtUN.Text = strUName;
                    txtUN.Enabled = false;
                    txtKey.Enabled = false;
                    btnRegister.Enabled = false;
                    // Only unregistering stays available while details are present.
                    btnURegister.Enabled = true;

                }
                else
                {
                    // Nothing is stored, so entry is opened and focused; btnRegister keeps
                    // whatever state the designer resources gave it.
                    txtUN.Enabled = true;
                    txtUN.Focus();
                    txtKey.Enabled = true;
                    btnURegister.Enabled = false;
                }

            }
            catch (System.NullReferenceException ex)
            {
                // A NullReferenceException while reading the details, for example from calling
                // ToString on a null UserKey, falls back to the same open-entry state as the else
                // branch.
                this.strError = ex.Message.ToString();
                txtUN.Enabled = true;
                txtUN.Focus();
                txtKey.Enabled = true;
                btnURegister.Enabled = false;
            }
            finally
            {
                // Only drops the local reference; the ResourceManager is not disposed here.
                if (rmUltraSignin != null)
                {
                    rmUltraSignin = null;
                }
            }

        }

        /// <summary>
        /// to check the product key and register the values in the registry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, System.EventArgs e)
        {
            
            string strkey;            
            ToolGate oToolgate;
            System.Resources.ResourceManager rmUltraSignin = new System.Resources.ResourceManager(typeof(RegisterProduct));
            
            
            // Both fields must be non-empty after trimming. If not, a message is shown and the
            // handler returns before any ToolGate is created.
            if (!checkkeyandun())
            {                
                System.Windows.Forms.MessageBox.Show(rmUltraSignin.GetString("UserNamePassword"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            oToolgate = new ToolGate();
            // ToolGate receives the name untrimmed, while the name stored on success below is
            // trimmed.
            oToolgate.UserName = txtUN.Text;
            

            
            try
            {
                // The key is trimmed before validation, so the same trimmed string is both checked
                // and saved.
                strkey = txtKey.Text.Trim().ToString();
                // Only a key that IsValid accepts is saved. RegisterProduct is called after both
                // values are assigned, and the controls are then switched to the same locked state
                // the load handler uses for stored details.
                if (oToolgate.IsValid(strkey))
                {                   
                    oRegisterDetails.UserKey = strkey;
                    oRegisterDetails.UserName = txtUN.Text.Trim().ToString();
                    oRegisterDetails.RegisterProduct();
                    txtUN.Enabled = false;
                    txtKey.Enabled = false;
                    btnRegister.Enabled = false;
                    btnURegister.Enabled = true;
                    System.Windows.Forms.MessageBox.Show(rmUltraSignin.GetString("Registered"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                }
                else                
                    System.Windows.Forms.MessageBox.Show(rmUltraSignin.GetString("RegisteredFaliure"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    
                
            }
            catch (System.FormatException ex)
            {
                // A FormatException during validation or saving is reported with the same failure
                // message as an invalid key, and its text is kept in strError.
                this.strError = ex.Message.ToString();
                System.Windows.Forms.MessageBox.Show(rmUltraSignin.GetString("RegisteredFaliure"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (System.IndexOutOfRangeException ex)
            {
                // An IndexOutOfRangeException is handled exactly like the FormatException above.
                this.strError = ex.Message.ToString();
                System.Windows.Forms.MessageBox.Show(rmUltraSignin.GetString("RegisteredFaliure"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Clears the local references whether registration succeeded, failed or threw.
                if (oToolgate != null)
                {
                    oToolgate = null;
                }
                if (rmUltraSignin != null)
                {
                    rmUltraSignin = null;
                }
            }
        }

       
        /// <summary>
        /// to unregister the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnURegister_Click(object sender, System.EventArgs e)
        {
            System.Resources.ResourceManager rmUltraSignin = new System.Resources.ResourceManager(typeof(RegisterProduct));
            // Stored details are removed first, and only then are the fields reset and the buttons
            // swapped back to the unregistered state.
            oRegisterDetails.UnRegisterProduct();
            txtUN.Enabled = true;
            txtKey.Enabled = true;
            // Both boxes are reset from the "Empty" resource string rather than from a literal.
            txtUN.Text = rmUltraSignin.GetString("Empty");
            txtKey.Text = rmUltraSignin.GetString("Empty");
            btnRegister.Enabled = true;
            btnURegister.Enabled = false;
            System.Windows.Forms.MessageBox.Show(rmUltraSignin.GetString("UnRegistration"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            if (rmUltraSignin != null)
            {
                rmUltraSignin = null;
            }

        }

        /// <summary>
        /// check whether the productkey and username is empty or not
        /// </summary>
        /// <returns>True or False based on the condition</returns>
        private bool checkkeyandun()
        {
            // Whitespace-only input counts as empty, so "   " in either box returns false.
            if ((txtUN.Text.Trim().ToString() == "") || (txtKey.Text.Trim().ToString() == ""))
            {
                return false;
            }

            return true;
        }
    }
}
