using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FastPhotoRenamer.Common
{
    internal static class ErrorHandling
    {
        internal enum ShowError { Show, NoShow }

        internal enum ThrowError { Throw, NoThrow }

        internal enum ErrorMessageType { General }

        /// <summary>
        /// Descriptions keyed by the ErrorMessageType's integer value.
        /// </summary>
        internal static readonly Dictionary<int, string> ErrorDescriptionList = new Dictionary<int, string>
        {
            { (int)ErrorMessageType.General, "Something went wrong in Fast Photo Renamer." }
        };

        /// <summary>
        /// Appends the exception to Errors.log in the settings folder vSettingsFullPath and returns
        /// it; vIsLogged tells whether it was written.
        /// </summary>
        internal static Exception Log(Exception ex, ref bool vIsLogged, string vSettingsFullPath)
        {
            try
            {
                Directory.CreateDirectory(vSettingsFullPath);
                File.AppendAllText(Path.Combine(vSettingsFullPath, "Errors.log"), DateTime.Now + Environment.NewLine + ex + Environment.NewLine + Environment.NewLine);
                vIsLogged = true;
            }
            catch (IOException)
            {
                vIsLogged = false;
            }
            return ex;
        }

        /// <summary>
        /// Shows the exception's message in the text window (the shared one when none is given)
        /// and returns the exception.
        /// </summary>
        internal static Exception Display(Exception ex, ref bool vIsShown, frmShowText vShowTextForm, IWin32Window vOwner)
        {
            frmShowText vForm = vShowTextForm ?? frmShowText.Instance;
            foreach (Control vText in vForm.Controls.Find("txtText", true))
            {
                vText.Text += ex.Message.Replace("\r\n", "\n").Replace("\n", Environment.NewLine) + Environment.NewLine;
            }
            if (!vForm.Visible) vForm.Show(vOwner);
            vIsShown = true;
            return ex;
        }
    }
}
