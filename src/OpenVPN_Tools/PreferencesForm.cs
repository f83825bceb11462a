using System;
using System.Linq;
using System.Windows.Forms;
using static OpenVPN_Tools.GlobalVariables;

namespace OpenVPN_Tools
{
    public partial class PreferencesForm : Form
    {
        public PreferencesForm()
        {
            InitializeComponent();
            // Overwrites the designer value of 1 with the stored value, or the default of 10 when
            // nothing is stored.
            LoadPreferences("Startup");
        }


        //Save changes button
        private void preferencesSaveButton_Click(object sender, EventArgs e)
        {
            // Saves only when the controls differ from the registry; otherwise tells the user
            // nothing changed.
            CommitPreferences();
        }

        //On form closing
        private void PreferencesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Warn user if form is being closed with unsaved changes, and set cancel close flag according to selection
            e.Cancel = AbortClose();
        }

        //Discard changes button
        private void preferencesDiscardButton_Click(object sender, EventArgs e)
        {
            //Check if there is anything to discard
            if (LoadPreferences("CheckChanges") == true)
            {
                //Ask user if they are sure
                if (MessageBox.Show("Are you sure you wish to discard changes and load the existing values?", "Discard Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Reloads the stored values into the controls, dropping every unsaved edit.
                    LoadPreferences("Startup");
                }
            }
        }

        //SSH Idle timeout help button
        private void idleTimeoutHelpButton_Click(object sender, EventArgs e)
        {
            //Display pop-up
            MessageBox.Show("Disconnects the SSH session after X minutes of inactivity", "SSH Idle Timeout", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //Colour scheme help button
        private void colourSchemeHelpButton_Click(object sender, EventArgs e)
        {
            //Display pop-up
            MessageBox.Show("Switches the software between light and dark colour schemes." + Environment.NewLine + "The program needs restarting to apply this setting", "Colour Scheme", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /**********
        *  LOGIC  *
        **********/
        
        //Read preferences from registry
        bool LoadPreferences(string RunMode)
        {
            //Default value:
            int sshIdleTimeout = 10;
            // Must equal a radio button's Text exactly ("Light" or "Dark"); otherwise
            // FirstOrDefault returns null and setting Checked throws.
            string colourScheme = "Light";

            // CreateSubKey opens the key or creates it empty, so regKey is not null and a first
            // run simply keeps the defaults.
            using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\OpenVPN Tools"))
            {
                //Read SSH idle timeout value from registry, if it exists
                if (regKey.GetValue("SSH Idle Timeout") != null)
                {
                    // A non-numeric stored value throws here; a number outside 1 to 30 throws
                    // later when assigned to the NumericUpDown, whose range is 1 to 30.
                    sshIdleTimeout = int.Parse(regKey.GetValue("SSH Idle Timeout").ToString());
                }

                //Read colour scheme value from registry, if it exists
                if (regKey.GetValue("Colour Scheme") != null)
                {
                    colourScheme = regKey.GetValue("Colour Scheme").ToString();
                }
            }

            //When running at startup
            if (RunMode == "Startup")
            {
                //Set form control idleTimeoutValue to that value
                idleTimeoutValue.Value = sshIdleTimeout;

                //Set colour scheme
                colourSchemePanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Text == colourScheme).Checked = true;

            }
            //When running each time the Savebutton or Discard button are pressed
            else if (RunMode == "CheckChanges")
            {
                //Track if change has been made
                bool preferenceChange = false;

                //Check if changes exist
                if (idleTimeoutValue.Value != sshIdleTimeout)
                {
                    //Track if change has been made
                    preferenceChange = true;
                }

                //Get value of checked radio button on panel controls for colour scheme
                if (colourSchemePanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked).Text != colourScheme)
                {
                    //Track if change has been made
                    preferenceChange = true;
                }

                // True when either control differs from the stored value, e.g. timeout 15 on
                // screen against 10 in the registry.
                return preferenceChange;

            }

            // Startup mode only fills the controls and never reports a change.
            return false;
        }

        //Save preferences to registry
        void CommitPreferences()
        {
            //Get value of checked radio button on panel controls for colour scheme
            var radioButtonSelection = colourSchemePanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked).Text;

            // The radio selection is read before this check, but nothing is written unless at
            // least one value differs from the registry.
            if (LoadPreferences("CheckChanges") == false)
            {
                //Show message that no preferences have been changed
                MessageBox.Show("No Preferences Have Been Changed", "Nothing To Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Leaves pendingPreferences untouched, so no restart prompt follows a save that
                // changed nothing.
                return;
            }

            //Save new values
            using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\OpenVPN Tools"))
            {
                //Save SSH Idle Timeout value to registry
                regKey.SetValue("SSH Idle Timeout", idleTimeoutValue.Value, Microsoft.Win32.RegistryValueKind.DWord);

                //Save Colour Scheme value to registry
                regKey.SetValue("Colour Scheme", radioButtonSelection, Microsoft.Win32.RegistryValueKind.String);
            }

            //Identify a pending change has been made to preferences, so the program can prompt the user to restart the application
            pendingPreferences = true;

            //Show message that program preferences have been saved
            MessageBox.Show("Preferences have been saved.", "Saved");

        }

        //Abort form close
        bool AbortClose()
        {
            // Compares the controls with the registry again, so values saved earlier in this
            // session count as unchanged.
            //Check if changes don't exist
            if (LoadPreferences("CheckChanges") == false)
            {
                // Nothing unsaved, so the close goes ahead without asking.
                return false;
            }

            //Ask user if they are sure they wish to continue with closing the window (no changes saved)
            DialogResult result = MessageBox.Show("Preferences not saved." + Environment.NewLine + "Are you sure you wish to close preferences?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            //Return "abort close" flag according to response
            if (result == DialogResult.No)
            {
                // Answering No cancels the close and keeps the dialog open with its edits.
                return true;
            }

            // Answering Yes closes and discards the unsaved values.
            return false;
        }
    }
}
