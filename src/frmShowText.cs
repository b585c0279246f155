using System;
using System.Windows.Forms;

namespace FastPhotoRenamer
{
    public partial class frmShowText : Form
    {
        /// <summary>
        /// One shared popup; every static helper below goes through Instance.
        /// </summary>
        private static frmShowText _Instance;
        public static frmShowText Instance
        {
            get
            {
                // A disposed form cannot be reused, so a fresh one is built on the next access. Its
                // window is made at once, so the helpers below can Invoke on it before it is shown.
                if (_Instance == null || _Instance.IsDisposed) { _Instance = new frmShowText(); _Instance.CreateHandle(); }
                return _Instance;
            }
        }
        public frmShowText()
        {
            InitializeComponent();
        }
        public static void WriteLine(string line)
        {
            // Invoke runs the append on the form's UI thread and waits for it, so any thread can
            // write here.
            Instance.Invoke((Action)delegate
            {
                Instance.txtText.AppendText(line + "\r\n");
            });
        }
        
        public static void ClearTextbox()
        {
            Instance.Invoke((Action)delegate
            {
                Instance.txtText.Clear();
            });
        }
        
        public static void ClosePopup()
        {
            Instance.Invoke((Action)delegate
            {
                Instance.Close();
            });
        }
    }
}
