/*
 * Saves the current profile under a user-chosen file name and asks whether unsaved changes should
 * be saved. SaveProfileAs reads its starting name and folder from the Profile and Settings. A save
 * is only done when the chosen name passes a length check, and only then is the folder remembered.
 * AskToSaveProfile prompts only for a modified profile outside ProductionMode.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Called from the menu when the user intends to save the profile into a new filename.
        /// </summary>
        private void SaveProfileAs()
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Title = StringRes.Dialog_SaveProfile;
                dialog.Filter = "OT Profile files (*.otprofile)|*.otprofile|All files(*.*)|*.*";
                dialog.DefaultExt = "otprofile";
                dialog.FileName = Profile.FileName;
                // A blank or whitespace-only remembered folder falls back to
                // DefaultUserFolderName.
                dialog.InitialDirectory = 
                    string.IsNullOrWhiteSpace(Settings.LastUsedFolderName) ? DefaultUserFolderName : Settings.LastUsedFolderName;
                
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                
                    // The profile name is the text after the last backslash with its extension
                    // removed. For example, C:\p\MyProfile.otprofile gives MyProfile, which is 9
                    // characters.
                    string[] parts = dialog.FileName.Split('\\');
                    string fileName = parts[parts.Length - 1];
                    string profileName = Path.GetFileNameWithoutExtension(fileName);
                    // A name of exactly 42 characters is accepted. On rejection nothing is saved
                    // and the remembered folder is left unchanged.
                    if (profileName.Length > 42)
                    {
                        MessageBox.Show("The filename length is more than 42 characters. Try to use a shorter one.", 
                            StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }
                    else
                    {
                        Profile.SaveToXMLFile(dialog.FileName);
                        // This runs after the save call, so the next dialog opens in the folder
                        // just used.
                        Settings.LastUsedFolderName = new FileInfo(dialog.FileName).DirectoryName;
                    }
                }
            }
        }

        /// <summary>
        /// Ask the user to save the profile if it has been modified.
        /// Returns the user's choice, or No when there is nothing to ask.
        /// </summary>
        private DialogResult AskToSaveProfile()
        {
            if (Profile.Modified && !ProductionMode)
            {
                // The Cancel button is offered only when AllowCancelSaveProfile is set.
                MessageBoxButtons buttons = AllowCancelSaveProfile ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(
                    string.Format(StringRes.Msg_ProfileChangedAskSave, Profile.FileName), StringRes.String_ProgramName,
                    buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    SaveProfile();
                }

                // Every choice, including No and Cancel, is passed back unchanged for the caller
                // to act on.
                return result;
            }

            return DialogResult.No;
        }
    }
}
