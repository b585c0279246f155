/*
 * Turns failures into reports and handles a date-detection checkbox for the main form.
 * ProcessError builds a text from the error type, its registered description, the exception text
 * and any extra info. It then wraps that text in an ApplicationException and passes it through
 * ErrorHandling.Log, then through ErrorHandling.Display when showing is asked for, and throws the
 * result when throwing is asked for. The checkbox handler saves the setting, turns off the
 * template option when date detection is on, and reparses the last selected file.
 */
using System;
using System.Windows.Forms;
using FastPhotoRenamer.Common;

namespace FastPhotoRenamer
{
    public partial class frmMain : Form
    {
        internal static void ProcessError(Exception ex, FastPhotoRenamer.Common.ErrorHandling.ErrorMessageType vMessageType, FastPhotoRenamer.Common.ErrorHandling.ShowError vDisplayMessage, FastPhotoRenamer.Common.ErrorHandling.ThrowError vThrow, string vExtraInfo, string vSettingsFullPath, frmShowText vShowTextForm)
        {
            #region Map error enum to description
            string message = string.Empty;
            string stack = string.Empty;
            message += "Error Type: " + vMessageType.ToString() + "\n";
            // The enum's numeric value is the key into ErrorDescriptionList; a type with no entry
            // just gets no description line.
            int vMessageTypeInt32 = (int)vMessageType;
            if (FastPhotoRenamer.Common.ErrorHandling.ErrorDescriptionList.ContainsKey(vMessageTypeInt32))
            {
                message += FastPhotoRenamer.Common.ErrorHandling.ErrorDescriptionList[vMessageTypeInt32] + "\n\n";
                message += "------------------------------------\n";
            }
            if (ex != null)
            {
                // The exception text is kept apart from the message and appended only when the
                // ApplicationException is built, so it comes after the extra info.
                stack = "\tException: " + ex.ToString();
            }
            // vExtraInfo must not be null, because Trim is called on it; whitespace-only text adds
            // nothing.
            if (!string.IsNullOrEmpty(vExtraInfo.Trim()))
            {
                message += "\tExtra Info: \n  " + vExtraInfo + "\n";
            }
            #endregion

            bool isLogged = false;
            bool isShown = false;

            // Only these four pairings of vThrow and vDisplayMessage are handled; any other
            // pairing does nothing.
            if (vThrow == FastPhotoRenamer.Common.ErrorHandling.ThrowError.Throw && vDisplayMessage == FastPhotoRenamer.Common.ErrorHandling.ShowError.Show)
            {
                #region Throw and show error
                // Log's returned exception is handed to Display, and Display's return value is
                // what gets thrown, so the order is log, then show, then throw.
                if (ex != null)
                    throw FastPhotoRenamer.Common.ErrorHandling.Display(FastPhotoRenamer.Common.ErrorHandling.Log(new ApplicationException(message + stack, ex), ref isLogged, vSettingsFullPath), ref isShown, vShowTextForm, null);
                else
                    throw FastPhotoRenamer.Common.ErrorHandling.Display(FastPhotoRenamer.Common.ErrorHandling.Log(new ApplicationException(message + stack, null), ref isLogged, vSettingsFullPath), ref isShown, vShowTextForm, null);
                #endregion
            }
            else if (vThrow == FastPhotoRenamer.Common.ErrorHandling.ThrowError.NoThrow && vDisplayMessage == FastPhotoRenamer.Common.ErrorHandling.ShowError.Show)
            {
                #region Don't trow and show error
                // Same chain as above, but the returned exception is discarded and control goes
                // back to the caller.
                if (ex != null)
                    FastPhotoRenamer.Common.ErrorHandling.Display(FastPhotoRenamer.Common.ErrorHandling.Log(new ApplicationException(message + stack, ex), ref isLogged, vSettingsFullPath), ref isShown, vShowTextForm, null);
                else
                    FastPhotoRenamer.Common.ErrorHandling.Display(FastPhotoRenamer.Common.ErrorHandling.Log(new ApplicationException(message + stack, null), ref isLogged, vSettingsFullPath), ref isShown, vShowTextForm, null);
                #endregion
            }
            else if (vThrow == FastPhotoRenamer.Common.ErrorHandling.ThrowError.Throw && vDisplayMessage == FastPhotoRenamer.Common.ErrorHandling.ShowError.NoShow)
            {
                #region Throw and no show error
                if (ex != null)
                    throw FastPhotoRenamer.Common.ErrorHandling.Log(new ApplicationException(message + stack, ex), ref isLogged, vSettingsFullPath);
                else
                    throw FastPhotoRenamer.Common.ErrorHandling.Log(new ApplicationException(message + stack, null), ref isLogged, vSettingsFullPath);
                #endregion
            }
            else if (vThrow == FastPhotoRenamer.Common.ErrorHandling.ThrowError.NoThrow && vDisplayMessage == FastPhotoRenamer.Common.ErrorHandling.ShowError.NoShow)
            {
                #region Don't throw and don't show error
                if (ex != null)
                    FastPhotoRenamer.Common.ErrorHandling.Log(new ApplicationException(message + stack, ex), ref isLogged, vSettingsFullPath);
                else
                    FastPhotoRenamer.Common.ErrorHandling.Log(new ApplicationException(message + stack, null), ref isLogged, vSettingsFullPath);
                #endregion
            }
        }

        private void cbDetectDate_CheckedChanged(object sender, EventArgs e)
        {
            // While applyingSettings is set, a change made from code is ignored, so nothing is
            // saved or reparsed.
            if (applyingSettings)
                return;
            Properties.Settings.Default.DetectDate = cbDetectDate.Checked;
            Properties.Settings.Default.Save();
            // Only turning the option on clears cbUseTemplate; turning it off leaves the template
            // choice alone.
            if (cbDetectDate.Checked)
            {
                cbUseTemplate.Checked = false; //Disable other options, to avoid confusion
            }
            // Reparses the last selected file so the new setting shows at once.
            doParseFilename(Properties.Settings.Default.LastSelectedFile, -1);
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer added no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
