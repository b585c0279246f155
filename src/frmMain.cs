/*
 * Runs the main window's startup and shutdown, and handles the results popup and the GPS location
 * menus. The constructor stores any file or folder given on the command line in the settings.
 * Loading then runs Startup: it hides the window, sets the priority and position, runs Initialise
 * and shows the window again. Initialise shows the first-run dialogs, creates the log and the
 * child forms, copies the settings into the controls and hooks the handlers. The formClosing flag
 * is shared by every step that can quit, and each such step is followed by a check of it. On a
 * right-click, the map icons read the current file's GPS data into gpsCoords, which the map menu
 * later uses. The common-location menu items are matched back to CommonLocations by their
 * Description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FastPhotoRenamer.Common;
using FastPhotoRenamer.Objects;




namespace FastPhotoRenamer
{
  public partial class frmMain : Form
  {
    internal frmImageMetadata formMeta;
    internal frmSettings formSettings;
    internal frmLog formLog;
    internal frmTemplate formTemplate;
    /// <summary>
    /// Text shown in the results box. createObjects and the clear-results item both reset it to a
    /// space and a newline.
    /// </summary>
    private string resultMessage;
    internal Log Log;
    /// <summary>
    /// Set on each right-click of a map icon from the current file, and read later by
    /// openMapToolStripMenuItem_Click. The map therefore shows the coordinates read when the menu
    /// opened.
    /// </summary>
    private MetadataMain.GPSData gpsCoords;
    /// <summary>
    /// Starts empty in createObjects. Menu clicks find entries by Description with List.Find, which
    /// returns the first match, so entries that share a description resolve to the first one.
    /// </summary>
    internal List<GPSLocations> CommonLocations;
    internal const char commonLocationsSeparator = ';';
    internal const char commonLocationsItemSeparator = '|';

    private int loadingPercent = 0;
    private string LastSearchText;

    private readonly Color selectedColor = Color.Tomato;
    private Color normalColor = Color.Transparent;

    internal bool formChanged = false;
    /// <summary>
    /// The name doParseFilename last put in the new-name box; the box differs from it only after
    /// a user edit.
    /// </summary>
    private string suggestedFilename = string.Empty;
    private bool rightMouseButtonDown = false;
    /// <summary>
    /// Set for the whole of Initialise, from its first step until it finishes.
    /// </summary>
    internal bool applyingSettings = false;
    internal int OSVersion = -1;
    private int nodeCount = 0;
    /// <summary>
    /// Image loaded for the current file. The geotag handlers dispose it before they load the
    /// rewritten file, so the old image is released.
    /// </summary>
    private Image currentImage = null;
    /// <summary>
    /// Set by Quit. Startup and Initialise return early once it is true, so a quit during startup
    /// stops the rest of the setup.
    /// </summary>
    internal bool formClosing = false;
    /// <summary>
    /// Taken from vRestart in Quit and cleared again by setFormValues.
    /// </summary>
    internal bool restarting = false;

    private List<TreeNode> CurrentNodeMatches = new List<TreeNode>();
    private int LastNodeMatchIndex = 0;

    internal Color colourDarkest;
    internal Color colourDarker;
    internal Color colourDark;
    internal Color colourMedium;
    internal Color colourLighter;
    internal Color colourLightest;
    internal Color colourAlert;
    internal Color colourAlertGreen;
    internal Color colourBorder;
    internal Color colourLink;

    internal frmShowText formShowInfo;

    private MenuStrip menuStrip1;
    private ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem exitToolStripMenuItem;
    private ToolStripMenuItem aboutToolStripMenuItem;
    private Button btnPrevious;
    private Button btnDelete;
    private Button btnSaveNext;
    private CheckBox cbEditMeta;
    private Button btnMeta;
    private Button btnPrevSave;
    private Button btnNext;
    private Button btnSave;
    private Label lblLoading;
    private Panel pnlImage;
    internal PictureBox pbPreviewImage;
    private BackgroundWorker bgWorkerLoadImage;
    private ContextMenuStrip cmTree;
    private ToolStripMenuItem refreshToolStripMenuItem;
    private ToolStripMenuItem openFileLocationToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem visitWebsiteToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem2;
    private ToolStripMenuItem aboutToolStripMenuItem1;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel tslCount;
    private Panel pnlFilename;
    private TextBox lblLastSelectedFolder;
    private TextBox txtLastSelectedFile;
    private TranspCtrl cbShowImage;
    private Label label3;
    private Label label2;
    private CheckBox cbUseTemplate;
    private CheckBox cbReplaceUnderscores;
    private Button btnTemplate;
    private Button btnBulkRename;
    private Label lblExtension;
    private CheckBox cbTitleCase;
    private TextBox txtNewFilename;
    private Label lblNewFilename;
    private ToolStripMenuItem optionsToolStripMenuItem;
    private ToolStripMenuItem settingsToolStripMenuItem;
    private ToolStripStatusLabel tslWorking;
    private TableLayoutPanel tableLayoutPanel;
    private Panel pnlRight;
    private Panel pnlLeft;
    private Button btnChangeFolder;
    private Label lblLastSelectedPath;
    private TreeView treeView1;
    private Label label8;
    private TextBox txtSearch;
    private Button btnSearch;
    private Button btnClearSearch;
    private ToolStripMenuItem logToolStripMenuItem;
    private Label label10;
    internal ToolStripProgressBar toolStripProgressBar1;
    private ToolStripMenuItem undoRenameToolStripMenuItem;
    private CustomButton btnResetFilename;
    private ToolTip toolTip1;
    private CustomButton btnReloadTree;
    private ToolStripMenuItem openToolStripMenuItem;
    private ToolStripMenuItem openMapToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem3;
    private ToolStripMenuItem toolsToolStripMenuItem;
    private ToolStripMenuItem editTemplateToolStripMenuItem;
    private ToolStripMenuItem bulkRenameToolStripMenuItem;
    private ToolStripMenuItem viewMetadataToolStripMenuItem;
    private TransparentLabel lblLocationText;
    private TransparentLabel lblLocationTextBlack;
    private PictureBox pbAddMetaGPS;
    private ContextMenuStrip cmLocation;
    private ToolStripMenuItem addGPSDataToolStripMenuItem;
    private ToolStripMenuItem setFromCommonLocationsToolStripMenuItem;
    private PictureBox pbMapIcon;
    private Label lblResults;
    private Label lblWorking;
    private Panel pnlResults;
    private RichTextBox rtbResults;
    private PictureBox pbSettings;
    private PictureBox pbLog;
    private ToolStripSeparator toolStripMenuItem4;
    private ToolStripMenuItem resetSettingsToolStripMenuItem;
    private FlowLayoutPanel groupMetaTags;
    private Panel pnlMetadata;
    private CheckBox cbKeepCopyright;
    private TextBox txtCopyright;
    private Label lblCopyright;
    private CheckBox cbKeepAuthor;
    private Label lblNoMeta;
    private TextBox txtAuthor;
    private Label label9;
    private CheckBox cbKeepRating;
    private CheckBox cbKeepTags;
    private CheckBox cbKeepComments;
    private CheckBox cbKeepSubject;
    private CheckBox cbKeepTitle;
    private TextBox txtKeywords;
    private Label label7;
    private StarRatingControl starRatingControl1;
    private Label label6;
    private TextBox txtComments;
    private Label label5;
    private TextBox txtSubject;
    private Label label4;
    private TextBox txtTitle;
    private Label label1;
    private ToolStripMenuItem guideToNamingPhotosToolStripMenuItem;
    private ContextMenuStrip cmClearActivity;
    private ToolStripMenuItem clearResultsToolStripMenuItem;
    private NumericUpDown numLongitude;
    private CheckBox cbKeepLongitude;
    private Label label11;
    private NumericUpDown numLatitude;
    private CheckBox cbKeepLatitude;
    private Label lblLatitude;
    private ContextMenuStrip cmLatLon;
    private ToolStripMenuItem toolStripMenuItem5;
    private ToolStripMenuItem toolStripMenuItem6;
    private ToolStripSeparator toolStripMenuItem7;
    private ToolStripMenuItem setReadOnlyToolStripMenuItem;
    private ToolStripMenuItem disableReadOnlyToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem8;
    private ToolStripMenuItem losslessCompressionToolStripMenuItem;
    private ToolStripMenuItem addThumbnailsToolStripMenuItem;
    private ToolStripMenuItem addThumbnailToolStripMenuItem;
    private ToolStripStatusLabel tslLoadTime;
    private DateTimePickerWithBackColor.BCDateTimePicker dtpDateOriginal;
    private Label label12;
    private CheckBox cbKeepDateDigitized;
    private Label label13;
    private CheckBox cbKeepDateOriginal;
    private DateTimePickerWithBackColor.BCDateTimePicker dtpDateDigitized;
    private DateTimePicker dtpTimeOriginal;
    private DateTimePicker dtpTimeDigitized;
    internal TranspCtrl cbUsePhotoLocation;
    private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
    private TranspCtrl cbDetectDate;
    private TextBox lblTemplateFormat;

    private IContainer components = null;

    public frmMain(string[] args)
    {
      this.InitializeComponent();

      // Each argument is handled in turn and saves over the one before it, so the last file or
      // folder given becomes the starting selection.
      if ((args != null) && (args.Length != 0))
      {
        foreach (string s in args)
        {
          // An argument is refused only when its type is not in ImageFileTypes and getExtension
          // returns more than one character. A folder path whose extension result is empty or one
          // character passes without a warning.
          if ((!ImageFunctions.IsFileTypeOK(s, ImageFileTypes)) && (FileFunctions.getExtension(s).Length > 1))
          {
            // Builds a comma-separated list of the allowed types. sep is empty for the first item,
            // so ["jpg","png"] becomes "jpg, png" with no leading comma.
            string types = string.Empty;
            string sep = string.Empty;
            foreach (string s2 in ImageFileTypes)
            {
              types = types + sep + s2;
              sep = ", ";
            }
            // Cancel quits. OK carries on, and the same argument is still tested below as a file
            // and as a folder.
            if (MessageBox.Show("Sorry, Fast Photo Renamer can only work with Folders," + Environment.NewLine + "and Image files: " + Environment.NewLine + "    (" + types + ")", Properties.Resources.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
              // The loop goes on after this call, so any later arguments are still written to the
              // settings.
              this.Quit(false);
            }
          }

          string filepath = s;
          string folderPath = Path.GetDirectoryName(s);

          // An existing file with a non-empty name becomes the last selected file, and its
          // directory becomes the last selected path.
          if (File.Exists(filepath) && (FileFunctions.getFilename(filepath, true).Length > 0))
          {
            Properties.Settings.Default.LastSelectedFile = filepath;
            Properties.Settings.Default.LastSelectedPath = folderPath;
            Properties.Settings.Default.Save();
          }
          // The same argument is tested as a directory. When it is one, the file selection is
          // cleared so that only the folder is opened.
          folderPath = s;
          if (Directory.Exists(folderPath))
          {
            Properties.Settings.Default.LastSelectedFile = string.Empty;
            Properties.Settings.Default.LastSelectedPath = folderPath;
            Properties.Settings.Default.Save();
          }
        }
      }

      // Settings.Upgrade brings in the values saved by an earlier version of the application's
      // settings. Clearing UpgradeRequired and saving makes this run once.
      if (Properties.Settings.Default.UpgradeRequired)
      {
        Properties.Settings.Default.Upgrade();
        Properties.Settings.Default.UpgradeRequired = false;
        Properties.Settings.Default.Save();
      }

    }

    private void Form1_Load(object sender, EventArgs e)
    {
      this.Startup();
    }

    /// <summary>
    /// Maps the Priority setting's text to a process priority class. Any other text, null included,
    /// gives AboveNormal.
    /// </summary>
    internal static ProcessPriorityClass StringToProcessPriority(string vPriority)
    {
      switch (vPriority)
      {
        case "Below Normal":
          return ProcessPriorityClass.BelowNormal;
        case "Normal":
          return ProcessPriorityClass.Normal;
        case "Above Normal":
          return ProcessPriorityClass.AboveNormal;
        case "High":
          return ProcessPriorityClass.High;
        case "Real Time":
          return ProcessPriorityClass.RealTime;
      }
      return ProcessPriorityClass.AboveNormal;
    }

    /// <summary>
    /// Maps the same text to a thread priority one step lower than its label: "Normal" gives
    /// BelowNormal and "High" gives AboveNormal. Unmatched text gives AboveNormal, which is higher
    /// than what "Normal" maps to.
    /// </summary>
    internal static ThreadPriority StringToThreadPriority(string vPriority)
    {
      switch (vPriority)
      {
        case "Below Normal":
          return ThreadPriority.Lowest;
        case "Normal":
          return ThreadPriority.BelowNormal;
        case "Above Normal":
          return ThreadPriority.Normal;
        case "High":
          return ThreadPriority.AboveNormal;
        case "Real Time":
          return ThreadPriority.Highest;
      }
      return ThreadPriority.AboveNormal;
    }

    private void Startup()
    {
      // The window stays hidden while the welcome and warning dialogs run, and it is shown only
      // once setup has finished.
      this.Hide();
      // Quit may already have been called from the constructor for a refused argument. In that
      // case nothing more is set up.
      if (this.formClosing)
        return;

      this.SetPriority();
      this.LoadPosition();

      this.Initialise();
      // Initialise sets formClosing when the read warning is declined, and then the window is
      // never shown.
      if (this.formClosing)
        return;

      this.Show();
    }

    /// <summary>
    /// Saves the window position, the log and the settings, then ends the program, or restarts it
    /// when vRestart is true. formClosing is set first: from the constructor, where no window
    /// exists yet, that is all, and Program.Main then skips Application.Run. A call made while
    /// already closing (FormClosing after Application.Exit, or a Windows shutdown) only saves.
    /// </summary>
    internal void Quit(bool vRestart)
    {
      bool closing = this.formClosing;
      this.formClosing = true;
      if (!this.IsHandleCreated)
        return;

      this.SaveScreenPosition();
      if (this.Log != null)
        this.Log.WriteLogFile();
      Properties.Settings.Default.Save();
      if (closing)
        return;

      // Whoever called Quit has already asked about unsaved changes, so the FormClosing that
      // Application.Exit raises does not ask again.
      this.formChanged = false;
      this.restarting = vRestart;
      if (vRestart)
        Application.Restart();
      else
        Application.Exit();
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Quits only when CheckFormChangedProceed returns true.
      if (this.CheckFormChangedProceed())
        this.Quit(false);
    }

    internal void SetPriority()
    {
      Process.GetCurrentProcess().PriorityBoostEnabled = true;
      // Both the process priority and the thread priority come from the single Priority setting.
      Process.GetCurrentProcess().PriorityClass = StringToProcessPriority(Properties.Settings.Default.Priority);
      Thread.CurrentThread.Priority = StringToThreadPriority(Properties.Settings.Default.Priority);
    }

    private void Initialise()
    {
      this.applyingSettings = true;
      this.BringToFront();
      this.Focus();
      // The welcome runs before the read warning. Each saves its own flag once accepted. A
      // declined warning quits, and nothing more is prepared.
      doWelcome();
      doReadWarning();
      if (this.formClosing)
        return;
      this.ShowWorking();
      this.setOSInfo();

      // The order matters. createObjects makes the Log and CommonLocations, and createForms builds
      // the child forms whose setFormValues the next call runs. Handlers are hooked after the
      // values are filled, so the form's closing, key and resize handlers are not yet attached
      // while the controls are set.
      this.createObjects(true);
      this.createForms();
      this.setFormValues();
      this.setHandlers();
      this.setHelpProvider();

      // Adds or removes the send-to shortcut to match the saved UseSendToShortcut setting.
      FileFunctions.setSendToShortcut(Properties.Settings.Default.UseSendToShortcut);
      ProcessTextChanged();
      this.HideWorking();
      this.applyingSettings = false;
    }

    private void doReadWarning()
    {
      // Acceptance is saved in ReadWarning, so the warning shows only until it is accepted.
      if (Properties.Settings.Default.ReadWarning == false)
      {
        DialogResult result = MessageBox.Show("Please be aware of the following limitation in the current version:" + Environment.NewLine + Environment.NewLine +
 	   "Each time you edit and save metadata information, jpeg images will lose some quality." + Environment.NewLine + Environment.NewLine +
     "Every effort has been made to ensure your photos remain the best quality possible, but this cannot be guaranteed." + Environment.NewLine + Environment.NewLine +
     "Are you willing to accept this?" + Environment.NewLine, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        // Declining calls Quit. Initialise sees formClosing and stops before it creates any
        // objects.
        if (result == DialogResult.No)
        {
          this.Quit(false);
        }
        else
        {
          Properties.Settings.Default.ReadWarning = true;
          Properties.Settings.Default.Save();
        }
      }
    }

    private void doWelcome()
    {
      if (Properties.Settings.Default.FirstRunDone == false)
      {
        DialogResult result = MessageBox.Show("Welcome to Fast Photo Renamer." + Environment.NewLine + Environment.NewLine +
        "This tool is designed to quickly and easily rename collections of images, especially Photos." + Environment.NewLine + Environment.NewLine +
        "You can work on files one-by-one, and you can do Bulk Renaming of all of the files in the folder you have chosen." + Environment.NewLine +
        Environment.NewLine, "Welcome to Fast Photo Renamer", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        // Answering No only shows a chain of joking message boxes. Nothing is saved from them, and
        // the flag below is set either way.
        if (result == DialogResult.No)
        {
        	MessageBox.Show("What do you mean \"No\"?? ", "I'm confused", MessageBoxButtons.OK, MessageBoxIcon.Question);
          MessageBox.Show("I give you a kind and warm welcome, and thats how you respond?", "Are you being rude?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
          MessageBox.Show("Geez, this software is free and all, and I do this in my own time, I was just trying to be helpful", "You don't want help?", MessageBoxButtons.OK, MessageBoxIcon.Error);
          DialogResult justkidding = MessageBox.Show("Anyway, I'm sorry, I wont bother you anymore.", "Just Kidding!", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
          if (justkidding == DialogResult.No)
            MessageBox.Show("*sigh*... here we go again...  :P", "Hehehe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        // Saved whatever the answer, so the welcome appears only until this flag has been saved
        // once.
        Properties.Settings.Default.FirstRunDone = true;
        Properties.Settings.Default.Save();
      }
    }

    private void LoadPosition()
    {
      // The window's state is always restored as Normal, never as minimised or maximised.
      this.LoadScreenPosition(FormWindowState.Normal);
    }

    private void createObjects(bool vReadLogFile)
    {
      // The log file is placed under AppPathName. vReadLogFile decides whether the entries already
      // in the file are read in.
      this.Log = new Log(FileFunctions.GetLogFullPath(AppPathName), vReadLogFile);
      this.CommonLocations = new List<GPSLocations>();

      this.resultMessage = " " + Environment.NewLine;
    }

    /// <summary>
    /// Copies the saved settings into the controls and then refreshes the child forms. formSettings
    /// and formLog must already exist, so createForms has to run before the first call.
    /// </summary>
    internal void setFormValues()
    {
      this.formChanged = false;
      this.restarting = false;
      cbReplaceUnderscores.Checked = Properties.Settings.Default.DoRemoveUnderscores;
      cbTitleCase.Checked = Properties.Settings.Default.DoTitleText;
      cbUseTemplate.Checked = Properties.Settings.Default.DoUseTemplate;
      lblTemplateFormat.Text = Properties.Settings.Default.NamingTemplate;
      cbShowImage.Checked = Properties.Settings.Default.ShowImage;
      cbEditMeta.Checked = Properties.Settings.Default.EditMetadata;
      cbUsePhotoLocation.Checked = Properties.Settings.Default.UsePhotoLocation;
      cbDetectDate.Checked = Properties.Settings.Default.DetectDate;

      // When the saved folder is empty or no longer exists, SelectFolder is called with it.
      // Otherwise the folder is opened directly with SetPath.
      if (String.IsNullOrEmpty(Properties.Settings.Default.LastSelectedPath) || !Directory.Exists(Properties.Settings.Default.LastSelectedPath))
      {
        SelectFolder(Properties.Settings.Default.LastSelectedPath);
      }
      else
      {
        SetPath(Properties.Settings.Default.LastSelectedPath);
      }
      cbKeepAuthor.Checked = Properties.Settings.Default.KeepAuthor;
      cbKeepComments.Checked = Properties.Settings.Default.KeepComments;
      cbKeepRating.Checked = Properties.Settings.Default.KeepRating;
      cbKeepSubject.Checked = Properties.Settings.Default.KeepSubject;
      cbKeepTags.Checked = Properties.Settings.Default.KeepKeywords;
      cbKeepTitle.Checked = Properties.Settings.Default.KeepTitle;
      cbKeepCopyright.Checked = Properties.Settings.Default.KeepCopyright;
      cbKeepDateOriginal.Checked = Properties.Settings.Default.KeepDateOriginal;
      cbKeepDateDigitized.Checked = Properties.Settings.Default.KeepDateDigitized;
      cbKeepLatitude.Checked = Properties.Settings.Default.KeepLatitude;
      cbKeepLongitude.Checked = Properties.Settings.Default.KeepLongitude;

      // A saved value is restored only when its keep box is set. Otherwise the control keeps the
      // value it already has.
      if (Properties.Settings.Default.KeepAuthor)
        txtAuthor.Text = Properties.Settings.Default.KeepAuthorText;
      if (Properties.Settings.Default.KeepComments)
        txtComments.Text = Properties.Settings.Default.KeepCommentsText;
      if (Properties.Settings.Default.KeepRating)
        starRatingControl1.SelectedStar = Properties.Settings.Default.KeepRatingNum;
      if (Properties.Settings.Default.KeepSubject)
        txtSubject.Text = Properties.Settings.Default.KeepSubjectText;
      if (Properties.Settings.Default.KeepKeywords)
        txtKeywords.Text = Properties.Settings.Default.KeepKeywordsText;
      if (Properties.Settings.Default.KeepTitle)
        txtTitle.Text = Properties.Settings.Default.KeepTitleText;
      if (Properties.Settings.Default.KeepCopyright)
        txtCopyright.Text = Properties.Settings.Default.KeepCopyrightText;
      // The one saved DateTime feeds both the date picker and the time picker, for the original
      // date and the digitized date alike.
      if (Properties.Settings.Default.KeepDateOriginal)
        dtpDateOriginal.Value = Properties.Settings.Default.KeepDateOriginalValue;
      if (Properties.Settings.Default.KeepDateDigitized)
        dtpDateDigitized.Value = Properties.Settings.Default.KeepDateDateDigitizedValue;
      if (Properties.Settings.Default.KeepDateOriginal)
        dtpTimeOriginal.Value = Properties.Settings.Default.KeepDateOriginalValue;
      if (Properties.Settings.Default.KeepDateDigitized)
        dtpTimeDigitized.Value = Properties.Settings.Default.KeepDateDateDigitizedValue;

      lblLastSelectedPath.Text = Properties.Settings.Default.LastSelectedPath;
      FillCommonLocations();

      updateSelected();
      setPrevNextButtons();
      formSettings.setFormValues();
      formLog.setFormValues();
      txtNewFilename.Focus();
    }

    private void createForms()
    {
      try
      {
        // formSettings, formLog and formTemplate are given this form. SetInterfaceColour runs
        // after all of the child forms exist.
        this.formMeta = new frmImageMetadata();
        this.formSettings = new frmSettings(this);
        this.formLog = new frmLog(this);
        this.formTemplate = new frmTemplate(this);
        this.formShowInfo = new frmShowText();
        this.SetInterfaceColour();
      }
      catch (Exception)
      {
        throw;
      }
    }

    private void setHandlers()
    {
      // With KeyPreview on, FrmMain_KeyDown sees key presses before the focused control does.
      this.KeyPreview = true;
      // Handlers are added with +=, so calling setHandlers a second time would run each one twice
      // per event.
      this.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
      this.KeyDown += new KeyEventHandler(this.FrmMain_KeyDown);
      this.ResizeEnd += new EventHandler(this.FrmMain_ResizeEnd);
      this.pbSettings.Click += new EventHandler(this.pbSettings_Click);
      this.pbLog.Click += new EventHandler(this.pbLog_Click);
      this.txtSearch.KeyPress += new KeyPressEventHandler(this.TxtSearch_KeyPress);
      this.treeView1.MouseDoubleClick += new MouseEventHandler(this.TreeView1_MouseDoubleClick);
      this.treeView1.MouseDown += new MouseEventHandler(this.TreeView1_MouseDown);
      this.treeView1.MouseUp += new MouseEventHandler(this.TreeView1_MouseUp);
      this.treeView1.MouseHover += new EventHandler(this.TreeView1_MouseHover);
      this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.TreeView1_NodeMouseClick);
      // Both map icons share one handler, and the location menu opens on whichever icon sent the
      // event.
      this.pbMapIcon.MouseDown += new MouseEventHandler(this.BtnMapIcon_MouseDown);
      this.pbAddMetaGPS.MouseDown += new MouseEventHandler(this.BtnMapIcon_MouseDown);
      this.lblResults.MouseEnter += new EventHandler(this.LblResults_MouseEnter);
      this.lblResults.MouseLeave += new EventHandler(this.LblResults_MouseLeave);
      this.rtbResults.MouseLeave += new EventHandler(this.RtbResults_MouseLeave);
      this.pnlResults.MouseLeave += new EventHandler(this.RtbResults_MouseLeave);
    }

    private void TreeView1_NodeMouseClick(Object sender, TreeNodeMouseClickEventArgs e)
    {
    }

    private void RtbResults_MouseLeave(Object sender, EventArgs e)
    {
      // The panel is hidden only once the pointer is outside the whole panel, so moving from the
      // label onto the panel keeps it open.
      if ((this.pnlResults.Visible) && !CommonFunctions.MouseIsOverControl(this.pnlResults))
        this.pnlResults.Visible = false;
    }

    private void LblResults_MouseLeave(Object sender, EventArgs e)
    {
      if ((this.pnlResults.Visible) && !CommonFunctions.MouseIsOverControl(this.pnlResults))
        this.pnlResults.Visible = false;
    }

    private void LblResults_MouseEnter(Object sender, EventArgs e)
    {
      rtbResults.BackColor = lblResults.BackColor;
      pnlResults.BackColor = lblResults.BackColor;
      // Aligns the panel's right edge with the label's right edge, with its bottom 4 pixels below
      // the label's top. For example, a label at (600, 500) that is 100 wide and a 300×200 panel
      // give X = 600 − 300 + 100 = 400 and Y = 500 − 200 + 4 = 304. The panel overlaps the label
      // by 4 pixels, so the pointer enters it before leaving the label.
      pnlResults.Location = new Point(lblResults.Location.X - pnlResults.Width + lblResults.Width, lblResults.Location.Y - pnlResults.Height + 4);
      rtbResults.Size = new Size(pnlResults.Width, pnlResults.Height);
      pnlResults.BringToFront();
      pnlResults.Visible = true;
      rtbResults.Location = Point.Empty;
    }

    private void clearResultsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Back to the text createObjects starts with; the label leaves the alert colour and hides
      // until the next result.
      this.resultMessage = " " + Environment.NewLine;
      rtbResults.Text = this.resultMessage;
      pnlResults.Visible = false;
      lblResults.Visible = false;
      lblResults.BackColor = colourAlertGreen;
    }

    /// <summary>
    /// Rebuilds both drop-downs from CommonLocations. Every location gets one entry that geotags
    /// the current file and one that fills a coordinate box. Items carry only the description text,
    /// which their handlers use to find the location. This needs calling whenever CommonLocations
    /// changes.
    /// </summary>
    private void rebuildCommonLocationMenus()
    {
      setFromCommonLocationsToolStripMenuItem.DropDownItems.Clear();
      toolStripMenuItem6.DropDownItems.Clear();

      foreach (GPSLocations loc in CommonLocations)
      {
        ToolStripMenuItem loca = new ToolStripMenuItem
        {
          Text = loc.Description
        };
        loca.Click += LocationEntry_Click;
        setFromCommonLocationsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { loca });

        ToolStripMenuItem latlon = new ToolStripMenuItem
        {
          Text = loc.Description
        };
        latlon.Click += LatLonEntry_Click;
        toolStripMenuItem6.DropDownItems.AddRange(new ToolStripItem[] { latlon });

      }
    }

    private void BtnMapIcon_MouseDown(object sender, MouseEventArgs e)
    {
      // Only a right-click opens the menu. A left-click does nothing here.
      if (e.Button != MouseButtons.Right) return;

      addGPSDataToolStripMenuItem.Enabled = false;
      openMapToolStripMenuItem.Enabled = false;
      // The common-locations submenu is enabled only when at least one location exists.
      setFromCommonLocationsToolStripMenuItem.Enabled = (CommonLocations.Count > 0);

      // The GPS data is read from the current file on every right-click, so it reflects any geotag
      // added since the last one.
      gpsCoords = MetadataMain.ExtractGPSData(Properties.Settings.Default.LastSelectedFile);
      // Coordinates count as present only when both are non-null and neither equals "0° 0'". Then
      // the map entry is enabled and adding is disabled. Otherwise only adding is enabled.
      if ((gpsCoords.latitude != null) && (gpsCoords.longitude != null) &&
        (gpsCoords.latitude != "0° 0'") && (gpsCoords.longitude != "0° 0'"))
      {
        openMapToolStripMenuItem.Enabled = true;
        addGPSDataToolStripMenuItem.Enabled = false;
      }
      else
      {
        addGPSDataToolStripMenuItem.Enabled = true;
      }
      // The menu opens at the click point, relative to the icon that was clicked.
      cmLocation.Show((PictureBox)sender, e.Location);
    }

    private void LatLonEntry_Click(object sender, EventArgs e)
    {
      GPSLocations loc = CommonLocations.Find(a => a.Description == ((ToolStripMenuItem)sender).Text);

      // A location whose latitude or longitude is exactly zero is ignored, so no box is changed
      // for it.
      if ((loc.Latitude != 0) && (loc.Longitude != 0))
      {
        NumericUpDown ctl = FormExtensions.GetSourceControl(sender) as NumericUpDown;
        // The control found by GetSourceControl is the one the menu was opened on. The box named
        // numLatitude gets the latitude, and any other control gets the longitude.
        if (ctl.Name == "numLatitude")
        {
          ctl.Value = (decimal)loc.Latitude;
        }
        else
        ctl.Value = (decimal)loc.Longitude;
      }
    }

    private void LocationEntry_Click(object sender, EventArgs e)
    {
      GPSLocations loc = CommonLocations.Find(a => a.Description == ((ToolStripMenuItem)sender).Text);

      // As with the coordinate boxes, a zero latitude or longitude leaves the file untouched.
      if ((loc.Latitude != 0) && (loc.Longitude != 0))
      {
        ShowWorking();
        // Geotag writes to the file and the object it returns is disposed at once. This happens
        // before the reload below, so the reloaded image carries the new tags.
        MetadataMain.Geotag(loc.Latitude, loc.Longitude, Properties.Settings.Default.LastSelectedFile).Dispose();
        if (currentImage != null) currentImage.Dispose();
        // The image is reloaded from the rewritten file. setMetaTagControls then refreshes the
        // metadata controls from it.
        currentImage = ImageFunctions.LoadImage(Properties.Settings.Default.LastSelectedFile, bufferSize);
        this.AddResult(true, "Added Metadata: " + FileFunctions.getFilename(Properties.Settings.Default.LastSelectedFile, true));

        setMetaTagControls();
        HideWorking();
      }
    }

    /// <summary>
    /// Geotags the current file with the coordinates in numLatitude and numLongitude, the way
    /// LocationEntry_Click does with a common location.
    /// </summary>
    private void addGPSDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Nothing happens when either box is zero.
      if ((numLatitude.Value != 0) && (numLongitude.Value != 0))
      {
        ShowWorking();
        MetadataMain.Geotag((double)numLatitude.Value, (double)numLongitude.Value, Properties.Settings.Default.LastSelectedFile).Dispose();
        if (currentImage != null) currentImage.Dispose();
        currentImage = ImageFunctions.LoadImage(Properties.Settings.Default.LastSelectedFile, bufferSize);
        this.AddResult(true, "Added Metadata: " + FileFunctions.getFilename(Properties.Settings.Default.LastSelectedFile, true));

        setMetaTagControls();
        HideWorking();
      }
    }

    /// <summary>
    /// Shows the GPS position read when the location menu opened on a map page. Pages open
    /// through explorer.exe, as the file location does.
    /// </summary>
    private void openMapToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // InvariantCulture keeps the decimal point a '.', so 51.5 stays "51.5" instead of becoming
      // "51,5" under a comma-decimal locale, which would break the query string.
      string url = "https://www.openstreetmap.org/?mlat=" + gpsCoords.latitudeDecimal.ToString(System.Globalization.CultureInfo.InvariantCulture) +
        "&mlon=" + gpsCoords.longitudeDecimal.ToString(System.Globalization.CultureInfo.InvariantCulture);
      Process.Start("explorer.exe", url);
    }

    private void FrmMain_ResizeEnd(object sender, EventArgs e)
    {
      // The position is saved each time a move or resize ends, not only when the program quits.
      this.SaveScreenPosition();
      groupMetaTags.Refresh();
    }
  }
}
