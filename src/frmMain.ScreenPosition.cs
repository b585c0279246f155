/*
 * Saves and restores the main form's window position and state through the application settings,
 * and handles a few form events. SaveScreenPosition stores a location together with maximised and
 * minimised flags. LoadScreenPosition applies a window state and the saved location, then falls
 * back to ResetPosition when the top-left corner is off every screen. ResetPosition uses both
 * methods in turn: it writes (1,1) into the settings, loads that as a normal window, then saves
 * it. The other handlers paint the metadata group's border, search on Enter, move focus to the
 * tree and pass key presses on.
 */
using FastPhotoRenamer.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastPhotoRenamer
{
    public partial class frmMain : Form
    {
        private void SaveScreenPosition()
        {
            // A normal window whose top-left is off every screen is first moved back to a visible
            // spot, so an unreachable position is never the one saved. A minimised or maximised
            // window's Location is not its position (Windows puts a minimised one at -32000).
            if (this.WindowState == FormWindowState.Normal && !ScreenFunctions.IsOnScreenTopLeft(this))
            {
                ResetPosition();

            }
            // RestoreBounds gives the normal-state position, so restoring later puts the window
            // back where it was before it was maximised or minimised.
            if (this.WindowState == FormWindowState.Maximized)
            {
                Properties.Settings.Default.Location = this.RestoreBounds.Location;
                Properties.Settings.Default.Maximised = true;
                Properties.Settings.Default.Minimised = false;

            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
                Properties.Settings.Default.Location = this.RestoreBounds.Location;
                Properties.Settings.Default.Maximised = false;
                Properties.Settings.Default.Minimised = true;

            }
            else
            {
                Properties.Settings.Default.Location = this.Location;
                Properties.Settings.Default.Maximised = false;
                Properties.Settings.Default.Minimised = false;

            }
            // Until Save is called the changed values live only in memory.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The state to apply comes from the caller, while the location always comes from the
        /// settings.
        /// </summary>
        private void LoadScreenPosition(FormWindowState vWindowState)
        {
            if (vWindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
                this.Location = Properties.Settings.Default.Location;
                this.ShowInTaskbar = true;
            }
            else if (vWindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Minimized;
                this.Location = Properties.Settings.Default.Location;
                // A minimised window is also taken off the taskbar.
                this.ShowInTaskbar = false;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.Location = Properties.Settings.Default.Location;
                this.ShowInTaskbar = true;

            }
            if (!ScreenFunctions.IsOnScreenTopLeft(this))
            {
                ResetPosition();
            }
        }
        private void ResetPosition()
        {
            // The flag is raised before the reset and lowered only after Focus, so it covers the
            // load, the save and the focus change.
            applyingSettings = true;
            Properties.Settings.Default.Location = new Point(1, 1);
            LoadScreenPosition(FormWindowState.Normal);
            SaveScreenPosition();
            this.Focus();
            applyingSettings = false;
        }

        private void GroupMetaTags_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int fudge_Width = 6;
                Size textSize = TextRenderer.MeasureText(groupMetaTags.Text, groupMetaTags.Font);
                // The border turns green while metadata editing is enabled.
                if (cbEditMeta.Enabled == true) { colourBorder = colourAlertGreen; } else { colourBorder = colourMedium; }

                Rectangle borderRect = groupMetaTags.ClientRectangle;
                // Moving the top down by half the caption height runs the border line through the
                // middle of the caption. For example, a caption 14 high gives Y += 7 and Height -=
                // 8.
                borderRect.Y += textSize.Height / 2;
                borderRect.Height -= textSize.Height / 2 + 1;
                ControlPaint.DrawBorder(e.Graphics, borderRect, colourBorder, ButtonBorderStyle.Solid);

                // The caption area, 6 pixels in from the left, is filled with the back colour to
                // hide the border behind the text before the text is drawn.
                Rectangle textRect = groupMetaTags.ClientRectangle;
                textRect.X += fudge_Width;
                textRect.Width = textSize.Width;
                textRect.Height = textSize.Height;
                using (SolidBrush vBack = new SolidBrush(groupMetaTags.BackColor), vFore = new SolidBrush(groupMetaTags.ForeColor))
                {
                    e.Graphics.FillRectangle(vBack, textRect);
                    e.Graphics.DrawString(groupMetaTags.Text, groupMetaTags.Font, vFore, textRect);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        private void TxtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.Search();
                // Marking the key handled stops the textbox from processing Enter any further.
                e.Handled = true;
            }

        }

        private void TreeView1_MouseHover(object sender, EventArgs e)
        {
            // Focus moves to the tree only when no edit box has it, so hovering never takes focus
            // away from typing.
            if (!txtNewFilename.Focused && !txtTitle.Focused && !txtSubject.Focused && !txtAuthor.Focused && !txtComments.Focused && !txtKeywords.Focused && this.Focused)
            {
                this.treeView1.Focus();
            }
        }

        private void TreeView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                rightMouseButtonDown = false;
                // Only a selected node with an empty Name moves the selection on.
                if ((treeView1.SelectedNode != null) && (string.IsNullOrEmpty(treeView1.SelectedNode.Name)))
                {
                    MoveToNext();
                    updateSelected();
                }
            }
        }
        private void FrmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            doKeyPress(e);
        }


    }
}
