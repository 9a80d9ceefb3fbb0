using System;

namespace WeeButton.User_Interface
{
    /// <summary>
    /// "My information": the registration form (WelcomeAndUserInfo) opened on the user's saved
    /// name, organisation and e-mail, so they can be changed. Saving hands them to
    /// LorneTix.System_UserInfo_Save, which compares them with the values shown at opening
    /// (uName, uOrganization, uEmail) and saves and reports only a change.
    /// </summary>
    public class UserInfo : WelcomeAndUserInfo
    {
        /// <summary>
        /// The user's information when the form was opened.
        /// </summary>
        public string uName = string.Empty;
        public string uOrganization = string.Empty;
        public string uEmail = string.Empty;

        public UserInfo()
        {
        }

        public UserInfo(LorneTix lorneTix)
            : this()
        {
            this.cWeebutton = lorneTix;
        }

        /// <summary>
        /// Shows the form with the user's current information.
        /// </summary>
        public void ShowProcess()
        {
            if (this.cWeebutton != null)
            {
                this.uName = this.cWeebutton.UserName;
                this.uOrganization = this.cWeebutton.UserOrganization;
                this.uEmail = this.cWeebutton.UserEmail;
            }
            this.BoxName.Text = this.uName;
            this.BoxOrganization.Text = this.uOrganization;
            this.BoxEmail.Text = this.uEmail;
            this.Show();
            this.BringToFront();
        }

        /// <summary>
        /// Saves without starting the tutorial, which only follows the first registration.
        /// </summary>
        protected override void pbEnregistrer_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.cWeebutton.System_UserInfo_Save();
        }
    }
}
