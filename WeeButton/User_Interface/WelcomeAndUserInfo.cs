/*
 * A borderless welcome window that collects a name, an organization and an email address, then
 * hands control to the LorneTix object in cWeebutton. The picture-box click hides the window,
 * calls System_UserInfo_Save and then starts the tutorial. The skip handlers call only the save.
 * The owner reads the entered text through the three getters. The window draws its own close and
 * minimize buttons, swapping their images on hover, and is dragged by pressing on the form or the
 * title.
 */
namespace WeeButton.User_Interface
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using WeeButton;
    using WeeButton.Properties;

    public class WelcomeAndUserInfo : Form
    {
        /// <summary>
        /// Hit-test code passed as wParam with WM_NCLBUTTONDOWN, so Windows treats the press as a
        /// press on a title bar.
        /// </summary>
        public const int HT_CAPTION = 2;
        /// <summary>
        /// Must be set before save or skip is clicked, because the click handlers use it without a
        /// null check.
        /// </summary>
        public LorneTix cWeebutton;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private Button buttonClose;
        private Button buttonMinimize;
        protected TextBox BoxEmail;
        protected TextBox BoxName;
        protected TextBox BoxOrganization;
        private Label labelEmail;
        private Label labelIntro;
        private Label labelName;
        private Label labelNote;
        private Label labelOrganization;
        private Label labelTitle;
        private Label labelVersion;
        private LinkLabel linkLabelSite;
        private PictureBox pbEnregistrer;
        private PictureBox pictureBox1;
        /// <summary>
        /// The Win32 message for a left-button press in the non-client area of a window.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xa1;

        public WelcomeAndUserInfo()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so it replaces the designer's placeholder text.
            this.labelVersion.Text = "V12 R068";
            // With no border there is no system title bar, so dragging, minimizing and closing are
            // handled by the form's own controls.
            this.FormBorderStyle = FormBorderStyle.None;
        }

        private void Application_Close_Click(object sender, EventArgs e)
        {
            // Closes the window without calling anything on cWeebutton, so nothing is saved.
            base.Close();
        }

        private void Application_Close_MouseEnter(object sender, EventArgs e)
        {
            // Paired with the MouseLeave handler, which puts back the normal image.
            this.buttonClose.BackgroundImage = Resources.Bouton_Controles_fenetre_Fermer_Selected;
        }

        private void Application_Close_MouseLeave(object sender, EventArgs e)
        {
            this.buttonClose.BackgroundImage = Resources.Bouton_Controles_fenetre_Fermer;
        }

        private void Application_Minimize_MouseClick(object sender, MouseEventArgs e)
        {
            // The borderless window has no system minimize box, so this button sets the state
            // directly.
            base.WindowState = FormWindowState.Minimized;
        }

        private void buttonDo_Click(object sender, EventArgs e)
        {
            // Follows the same steps as pbEnregistrer_Click: save, then start the tutorial.
            this.Hide();
            this.cWeebutton.System_UserInfo_Save();
            this.cWeebutton.Application_Tutorial_Button_Click();
        }

        private void buttonMinimize_MouseEnter(object sender, EventArgs e)
        {
            this.buttonMinimize.BackgroundImage = Resources.Bouton_Controles_fenetre_Reduire_Selected;
        }

        private void buttonMinimize_MouseLeave(object sender, EventArgs e)
        {
            this.buttonMinimize.BackgroundImage = Resources.Bouton_Controles_fenetre_Reduire;
        }

        private void buttonSkip_Click(object sender, EventArgs e)
        {
            // Saves the entered details but, unlike the handlers that save and then start the
            // tutorial, starts no tutorial.
            this.Hide();
            this.cWeebutton.System_UserInfo_Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Win32 imports used only by LorneTix_MouseDown to start a window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Lets the borderless window be dragged. Wired to the form and the title label, so a left
        /// press there acts like a press on a title bar.
        /// </summary>
        private void LorneTix_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The control keeps mouse capture after the press, so it is released first to let
                // Windows run its own move loop.
                ReleaseCapture();
                // HT_CAPTION makes Windows treat the press as a caption hit, so the window follows
                // the mouse.
                SendMessage(base.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // On .NET Framework, Process.Start with a URL goes through the shell, which opens it
            // in the default browser.
            Process.Start("http://www.vendor-site.example/");
        }

        /// <summary>
        /// Returns the raw text, which may be empty. The box is multiline and accepts Return, so it
        /// may contain line breaks.
        /// </summary>
        public string GetEmail()
        {
            return this.BoxEmail.Text;
        }

        public string GetName()
        {
            // Returns the raw text, with the same empty and line-break cases as GetEmail.
            return this.BoxName.Text;
        }

        public string GetOrganization()
        {
            return this.BoxOrganization.Text;
        }

        protected virtual void pbEnregistrer_Click(object sender, EventArgs e)
        {
            // Hidden rather than closed, so the text boxes stay readable while the owner saves
            // them. The save runs before the tutorial starts.
            this.Hide();
            this.cWeebutton.System_UserInfo_Save();
            this.cWeebutton.Application_Tutorial_Button_Click();
        }

        private void pbEnregistrer_MouseEnter(object sender, EventArgs e)
        {
            // Shows the highlighted image while the pointer is over the picture box; MouseLeave
            // restores the normal one.
            this.pbEnregistrer.BackgroundImage = Resources.My_Info_OK_Selected;
        }

        private void pbEnregistrer_MouseLeave(object sender, EventArgs e)
        {
            this.pbEnregistrer.BackgroundImage = Resources.My_Info_OK;
        }

        private void pbSkipTutorial_Click(object sender, EventArgs e)
        {
            // Hides and saves the details without starting the tutorial.
            this.Hide();
            this.cWeebutton.System_UserInfo_Save();
        }

        /// <summary>
        /// Builds the layout between SuspendLayout and ResumeLayout, so all property changes are
        /// laid out in one pass. Images and the intro text come from the form's resources.
        /// Controls.Add order sets the z-order, and pbEnregistrer is added first, so it sits on
        /// top.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WelcomeAndUserInfo));
            this.labelIntro = new Label();
            this.labelEmail = new Label();
            this.BoxEmail = new TextBox();
            this.labelOrganization = new Label();
            this.BoxOrganization = new TextBox();
            this.labelName = new Label();
            this.BoxName = new TextBox();
            this.linkLabelSite = new LinkLabel();
            this.labelNote = new Label();
            this.labelVersion = new Label();
            this.buttonClose = new Button();
            this.buttonMinimize = new Button();
            this.labelTitle = new Label();
            this.pictureBox1 = new PictureBox();
            this.pbEnregistrer = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pbEnregistrer).BeginInit();
            base.SuspendLayout();
            this.labelIntro.AutoSize = true;
            this.labelIntro.BackColor = Color.Transparent;
            this.labelIntro.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelIntro.ForeColor = Color.White;
            this.labelIntro.Location = new Point(22, 42);
            this.labelIntro.Name = "labelIntro";
            this.labelIntro.Size = new Size(342, 144);
            this.labelIntro.TabIndex = 0;
            this.labelIntro.Text = resources.GetString("labelIntro.Text");
            this.labelEmail.AutoSize = true;
            this.labelEmail.BackColor = Color.Transparent;
            this.labelEmail.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelEmail.ForeColor = Color.White;
            this.labelEmail.Location = new Point(64, 294);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new Size(39, 16);
            this.labelEmail.TabIndex = 22;
            this.labelEmail.Text = "Email";
            this.BoxEmail.AcceptsReturn = true;
            this.BoxEmail.BorderStyle = BorderStyle.None;
            this.BoxEmail.Location = new Point(109, 290);
            this.BoxEmail.Multiline = true;
            this.BoxEmail.Name = "BoxEmail";
            this.BoxEmail.Size = new Size(369, 20);
            this.BoxEmail.TabIndex = 21;
            this.labelOrganization.AutoSize = true;
            this.labelOrganization.BackColor = Color.Transparent;
            this.labelOrganization.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelOrganization.ForeColor = Color.White;
            this.labelOrganization.Location = new Point(23, 251);
            this.labelOrganization.Name = "labelOrganization";
            this.labelOrganization.Size = new Size(80, 16);
            this.labelOrganization.TabIndex = 20;
            this.labelOrganization.Text = "Organization";
            this.BoxOrganization.AcceptsReturn = true;
            this.BoxOrganization.BorderStyle = BorderStyle.None;
            this.BoxOrganization.Location = new Point(109, 251);
            this.BoxOrganization.Multiline = true;
            this.BoxOrganization.Name = "BoxOrganization";
            this.BoxOrganization.Size = new Size(369, 20);
            this.BoxOrganization.TabIndex = 19;
            this.labelName.AutoSize = true;
            this.labelName.BackColor = Color.Transparent;
            this.labelName.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelName.ForeColor = Color.White;
            this.labelName.Location = new Point(62, 210);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(41, 16);
            this.labelName.TabIndex = 18;
            this.labelName.Text = "Name";
            this.BoxName.AcceptsReturn = true;
            this.BoxName.BorderStyle = BorderStyle.None;
            this.BoxName.Location = new Point(109, 210);
            this.BoxName.Multiline = true;
            this.BoxName.Name = "BoxName";
            this.BoxName.Size = new Size(369, 20);
            this.BoxName.TabIndex = 17;
            this.linkLabelSite.AutoSize = true;
            this.linkLabelSite.BackColor = Color.Transparent;
            this.linkLabelSite.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.linkLabelSite.LinkColor = Color.Silver;
            this.linkLabelSite.Location = new Point(218, 106);
            this.linkLabelSite.Name = "linkLabelSite";
            this.linkLabelSite.Size = new Size(99, 16);
            this.linkLabelSite.TabIndex = 23;
            this.linkLabelSite.TabStop = true;
            this.linkLabelSite.Text = "Vendor Devices Inc.";
            this.linkLabelSite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.labelNote.AutoSize = true;
            this.labelNote.BackColor = Color.Transparent;
            this.labelNote.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.labelNote.ForeColor = Color.White;
            this.labelNote.Location = new Point(12, 330);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new Size(409, 13);
            this.labelNote.TabIndex = 24;
            this.labelNote.Text = "*All information provided WILL NOT in anyway, be used for any commercial purpose";
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackColor = Color.Transparent;
            this.labelVersion.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelVersion.ForeColor = Color.White;
            this.labelVersion.Location = new Point(316, 75);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(48, 16);
            this.labelVersion.TabIndex = 27;
            this.labelVersion.Text = "#.###";
            this.buttonClose.BackColor = Color.Transparent;
            this.buttonClose.BackgroundImage = (Image)resources.GetObject("buttonClose.BackgroundImage");
            this.buttonClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Location = new Point(567, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(29, 18);
            this.buttonClose.TabIndex = 69;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new EventHandler(this.Application_Close_Click);
            this.buttonClose.MouseEnter += new EventHandler(this.Application_Close_MouseEnter);
            this.buttonClose.MouseLeave += new EventHandler(this.Application_Close_MouseLeave);
            this.buttonMinimize.BackColor = Color.Transparent;
            this.buttonMinimize.BackgroundImage = (Image)resources.GetObject("buttonMinimize.BackgroundImage");
            this.buttonMinimize.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonMinimize.FlatAppearance.BorderSize = 0;
            this.buttonMinimize.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonMinimize.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonMinimize.FlatStyle = FlatStyle.Flat;
            this.buttonMinimize.Location = new Point(532, 8);
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.Size = new Size(29, 18);
            this.buttonMinimize.TabIndex = 68;
            this.buttonMinimize.UseVisualStyleBackColor = false;
            this.buttonMinimize.MouseClick += new MouseEventHandler(this.Application_Minimize_MouseClick);
            this.buttonMinimize.MouseEnter += new EventHandler(this.buttonMinimize_MouseEnter);
            this.buttonMinimize.MouseLeave += new EventHandler(this.buttonMinimize_MouseLeave);
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = Color.Transparent;
            this.labelTitle.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(262, 2);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(85, 19);
            this.labelTitle.TabIndex = 67;
            this.labelTitle.Text = "WeeButton";
            this.labelTitle.MouseDown += new MouseEventHandler(this.LorneTix_MouseDown);
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Resources.weebutton_24x24;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(24, 24);
            this.pictureBox1.TabIndex = 66;
            this.pictureBox1.TabStop = false;
            this.pbEnregistrer.BackColor = Color.Transparent;
            this.pbEnregistrer.BackgroundImage = (Image)resources.GetObject("pbEnregistrer.BackgroundImage");
            this.pbEnregistrer.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbEnregistrer.InitialImage = null;
            this.pbEnregistrer.Location = new Point(496, 210);
            this.pbEnregistrer.Name = "pbEnregistrer";
            this.pbEnregistrer.Size = new Size(100, 100);
            this.pbEnregistrer.TabIndex = 70;
            this.pbEnregistrer.TabStop = false;
            this.pbEnregistrer.Click += new EventHandler(this.pbEnregistrer_Click);
            this.pbEnregistrer.MouseEnter += new EventHandler(this.pbEnregistrer_MouseEnter);
            this.pbEnregistrer.MouseLeave += new EventHandler(this.pbEnregistrer_MouseLeave);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(608, 366);
            base.Controls.Add(this.pbEnregistrer);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.buttonMinimize);
            base.Controls.Add(this.labelTitle);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.labelVersion);
            base.Controls.Add(this.labelNote);
            base.Controls.Add(this.linkLabelSite);
            base.Controls.Add(this.labelEmail);
            base.Controls.Add(this.BoxEmail);
            base.Controls.Add(this.labelOrganization);
            base.Controls.Add(this.BoxOrganization);
            base.Controls.Add(this.labelName);
            base.Controls.Add(this.BoxName);
            base.Controls.Add(this.labelIntro);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "WelcomeAndUserInfo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "UserInfo";
            base.MouseDown += new MouseEventHandler(this.LorneTix_MouseDown);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pbEnregistrer).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
