/*
 * Small static helpers used across the program: reading the Windows product name from the
 * registry, probing connectivity with one ping, cutting a string at the last occurrence of a
 * separator, wrapping text into lines by measured WPF width, clamping and range-testing numbers,
 * and hit-testing the mouse against a WinForms control. The methods share no state and can be
 * called in any order.
 */
using FastPhotoRenamer.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;

namespace FastPhotoRenamer.Common
{
    internal static class CommonFunctions
    {
        /// <summary>
        /// True when the registry's ProductName begins with the Windows10 resource text under
        /// invariant-culture comparison; no build number is read.
        /// </summary>
        internal static bool IsWindows10()
        {
            using (RegistryKey vRegistryKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                string vProductName = (string)vRegistryKey.GetValue("ProductName");

                return vProductName.StartsWith(Resources.Windows10, StringComparison.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the name of the Windows OS operating on this machine.
        /// </summary>
        /// <returns></returns>
        internal static string getOSName()
        {
            using (RegistryKey vRegistryKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                return (string)vRegistryKey.GetValue("ProductName");
            }
        }

        /// <summary>
        /// Checks for internet connection by pinging Google DNS servers
        /// </summary>
        /// <returns></returns>
        public static bool CheckForInternetConnection()
        {
            bool vIsInternetConnected = false;

            try
            {
                // Send blocks until a reply or its default timeout; any status other than Success
                // counts as offline. Network and ping exceptions also give false, while other
                // exception types propagate.
                using (Ping vPing = new Ping())
                {
                    // Googles public DNS server
                    PingReply vPingStatus = vPing.Send("8.8.8.8");

                    if (vPingStatus != null && vPingStatus.Status != IPStatus.Success)
                    {
                        vIsInternetConnected = false;
                    }
                    else if (vPingStatus.Status == IPStatus.Success)
                    {
                        vIsInternetConnected = true;
                    }
                    else
                    {
                        vIsInternetConnected = false;
                    }
                }
            }
            catch (NetworkInformationException)
            {
                vIsInternetConnected = false;
            }
            catch (PingException)
            {
                vIsInternetConnected = false;
            }

            return vIsInternetConnected;
        }

        internal static string RemoveTextToRight(string vString, string vChar)
        {
            string vNewString = vString; ;
            int vIndex = vNewString.LastIndexOf(vChar, StringComparison.InvariantCulture);
            // Drops the last occurrence of vChar and everything after it: "IMG_01.jpg" with "."
            // finds index 6 and returns "IMG_01". No match, or a match at index 0, returns the
            // input unchanged.
            if (vIndex > 0) { vNewString = vNewString.Substring(0, vIndex); }
            return vNewString;
        }

        /// <summary>
        /// Wraps text without cutting words.
        /// </summary>
        /// <param name="text">Text to wrap</param>
        /// <param name="pixels">Width in pixels to wrap text</param>
        /// <param name="emSize">1em font size</param>
        internal static List<string> WrapText(string text, double pixels, string fontFamily, float emSize, double vPixelsPerDip)
        {
            // Splitting is on single spaces only, so a run of spaces yields empty words that add a
            // space but no width.
            string[] originalWords = text.Split(new string[] { " " }, StringSplitOptions.None);

            List<string> wrappedLines = new List<string>();

            StringBuilder actualLine = new StringBuilder();
            double actualWidth = 0;

            foreach (var item in originalWords)
            {
                FormattedText formatted = new FormattedText(item, System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new Typeface(fontFamily), emSize, System.Windows.Media.Brushes.Black, vPixelsPerDip);

                actualLine.Append(item + " ");
                // Only word widths are summed; the space appended after each word is not measured.
                actualWidth += formatted.Width;

                // A line closes after the word that pushed it past the limit, so that word stays
                // on it. With pixels 100 and word widths 60 and 50, the sum reaches 110 on the
                // second word and both words are emitted as one line.
                if (actualWidth > pixels)
                {
                    wrappedLines.Add(actualLine.ToString());
                    actualLine.Clear();
                    actualWidth = 0;
                }
            }

            // Empty text still yields one line holding a single space.
            if (actualLine.Length > 0)
                wrappedLines.Add(actualLine.ToString());

            return wrappedLines;
        }

        /// <summary>
        /// Limits the value to the provided range (inclusive).
        /// </summary>
        /// <param name="value">Current value</param>
        /// <param name="inclusiveMinimum">Range minimum</param>
        /// <param name="inclusiveMaximum">Range maximum</param>
        /// <returns>Original or adjusted value</returns>
        internal static int LimitToRange(int value, int inclusiveMinimum, int inclusiveMaximum)
        {
            // Example: (15, 0, 10) returns 10, and (-3, 0, 10) returns 0.
            if (value < inclusiveMinimum) { return inclusiveMinimum; }
            if (value > inclusiveMaximum) { return inclusiveMaximum; }
            return value;
        }

        internal static bool DoubleInRange(double vValue, double vLow, double vHigh)
        {
            // Both bounds are inclusive; a NaN value compares false against each and gives false.
            return ((vValue >= vLow) && (vValue <= vHigh));
        }

        internal static bool MouseIsOverControl(Control c)
        {
            // MousePosition is in screen coordinates, so it is converted to client coordinates
            // before testing against ClientRectangle, which leaves out borders.
            return (c.ClientRectangle.Contains(c.PointToClient(Control.MousePosition)));
        }
    }
}
