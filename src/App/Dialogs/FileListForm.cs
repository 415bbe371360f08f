/*
 * Lists the entries of an XML configuration file and launches them, either all at once while
 * loading or later at the user's request. Load first reads the window settings and the entry count
 * with XmlDocument, then streams the entries into WFD with XmlTextReader, so ReadAndSetWindowState
 * has to run before ReadConfigFile. When AutoOpenMode is 0, every entry is launched and control
 * passes to SaveToConfigWithTipCheck. Otherwise a list view is filled with icons and names and
 * waits for the user. The processOnSize and processOnClose flags decide whether the combo, check
 * box and window settings are written back to the same file before the application exits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml;
using System.Diagnostics;
using System.Threading;
using Localization;
namespace App.Dialogs {
public class FileListForm : Form
{
    #region Shell-Interop
    /// <summary>
    /// Fills a ShellFileInfo for a path. ExtractIconFromShell calls it with SHGFI_ICON, so
    /// IconHandle gets an icon that the caller must release with DestroyIcon.
    /// </summary>
    [DllImport("Shell32.dll")]
    private static extern System.IntPtr SHGetFileInfo(string strPath, uint uiFileAttributes, ref ShellFileInfo psfi, uint cbFileInfo, uint uiFlags);
    /// <summary>
    /// Passed by reference to SHGetFileInfo, whose size argument comes from Marshal.SizeOf of this
    /// struct. The field order and the fixed string sizes set by MarshalAs therefore decide the
    /// memory the call writes into.
    /// </summary>
    public struct ShellFileInfo
    {
        public const int MaxTypeNameLength = 80;
        public System.IntPtr IconHandle;
        public int IconIndex;
        public uint Attributes;
        /// <summary>
        /// ByValTStr with SizeConst marshals as an inline character buffer of fixed length, so
        /// longer text is cut to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string DisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxTypeNameLength)]
        public string TypeName;
    };
    #endregion
    #region Constants
    const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
    const uint SHGFI_USEFILEATTRIBUTES= 0x00000010;
    const uint SHGFI_OPENICON = 0x000000002;
    const uint SHGFI_ICON      = 0x000000100;     // get icon
    const uint SHGFI_LARGEICON = 0x000000000;
    const uint FILE_ATTRIBUTE_NORMAL   = 0x00000001;
    const int IconSize = 256;
    const string RequiredNode = "Missing required node: ";
    #endregion
    // Add tooltips to controls
    #region Tooltips
    ToolTip OpenConfigTip;
    ToolTip opentip;
    ToolTip savetip;
    ToolTip closetip;
    #endregion
    #region Global Variables
    /// <summary>
    /// Path of the configuration file given to the constructor. It is read at load, rewritten by
    /// SaveToConfig and passed on to the restarted process.
    /// </summary>
    string XMLInput;
    /// <summary>
    /// 0 makes Load launch every entry without filling the list. 1 also lets WinLog_Paint show the
    /// form. Any other parsed value only takes the list path. The field keeps 0 when the file has
    /// no matching text.
    /// </summary>
    int AutoOpenMode;
    /// <summary>
    /// Passed unchanged to every ItemParser.Launch call in OpenFile.
    /// </summary>
    string BrowserPath;
    /// <summary>
    /// One slot per configured item. It is sized from EntryCount and then cut down to the items
    /// read. List item indices and image keys equal the array index, and OpenFile relies on that.
    /// </summary>
    FileEntry[] WFD;
    /// <summary>
    /// Result of EvaluateLicense at load. Any value other than ItemKind.None makes configToolButton
    /// visible.
    /// </summary>
    ItemKind licenseKind;
    #endregion
    #region Designer
    /// <summary>
    /// InitializeComponent wires ClearButton's Click to OpenSelected and ExitButton's Click to
    /// OpenAll, so the names don't match what the buttons do.
    /// </summary>
    private Button ClearButton;
    private Button ExitButton;
    private ListView FileList;
    private CheckBox chkAO;
    private CheckBox chkAOTT;
    private Button configToolButton;
    private Button OpenConfigButton;
    private Label label1;
    private ComboBox comboTTCol;
    private Label label2;
    private ComboBox comboTTRow;
    private CheckBox chkTile;
    #endregion    
    // Large icon image list for the file list
    ImageList ImageList_large = new ImageList();
    // Number of entries in the file list
    int EntryCount = 0;
    // processOnSize and processOnClose work together to ask user whether save current dialog state
    bool processOnClose = false;
    /// <summary>
    /// isProcessOnClose, isProcessOnSort and isProcessOnShowOption mark a change only once this is
    /// true. Load sets it at its end, so values applied while loading don't count. checkchange,
    /// checkonTopFormchange and WinLog_Resizing don't test it.
    /// </summary>
    bool processOnSize = false;
    System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Only stores the path; nothing is read until the Load event.
    /// </summary>
    public FileListForm(string arguments)
    {
        InitializeComponent();
        XMLInput = arguments;
    }
    // Read config file processing
    #region Read-Config-File
    private bool ReadConfigFile(string Argument)
    {
        XmlTextReader xmlConfigReader = new XmlTextReader(Argument);
        // A null resolver stops the reader from fetching external DTDs or entities named in the
        // file.
        xmlConfigReader.XmlResolver = null;
        // These three track the element open at depths 1, 2 and 3. Entering a shallower element
        // resets the deeper names, so a text node is matched only against its own element path.
        string outerNodeString = StringTable.Text114();
        string outterNodeString = StringTable.Text114();
        string innerNodeString = StringTable.Text114();
        string tempValueString;
        int indexValue = Int32.MinValue;
        bool boolReturn = false;
        // Index of the item being filled, and at the end the number of items that were closed.
        int AppListTagCount = 0;
        try
        {
            // The array is sized from EntryCount, so ReadAndSetWindowState must run first. An item
            // element beyond that count throws IndexOutOfRangeException, which the catch below
            // reports, and the rest of the file is not read.
            WFD = new FileEntry[EntryCount];
            // Read returns nodes in document order. Each text node is interpreted using the
            // element names last seen at each depth.
            while (xmlConfigReader.Read())
            {
                switch (xmlConfigReader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (xmlConfigReader.Depth == 1)
                        {
                            outerNodeString = xmlConfigReader.Name;
                            innerNodeString = StringTable.Text114();
                            outterNodeString = StringTable.Text114();
                        }
                        else if (xmlConfigReader.Depth == 2)
                        {
                            innerNodeString = xmlConfigReader.Name;
                            outterNodeString = StringTable.Text114();
                        }
                        else if (xmlConfigReader.Depth == 3)
                        {
                            outterNodeString = xmlConfigReader.Name;
                        }
                        break;
                    case XmlNodeType.Text:
                        // Global configuration
                        if (outerNodeString.Equals(StringTable.Text154()))
                        {
                            if (innerNodeString.Equals(StringTable.Text155()))
                            {
                                // Each matching text node creates an ExtraInfo, loads the same
                                // configuration file into it and enables or disables it depending
                                // on whether the text equals Text156.
                                ExtraInfo extraInfo = new ExtraInfo();
                                extraInfo.Reset();
                                extraInfo.Load(XMLInput);
                                if (xmlConfigReader.Value.Equals(StringTable.Text156()))
                                {
                                    extraInfo.Enable(XMLInput);
                                }
                                else
                                {
                                    extraInfo.Disable(XMLInput);
                                }
                            }
                            else if (innerNodeString.Equals(StringTable.Text157()))
                            {
                                if (xmlConfigReader.Value.Equals(StringTable.Text158()))
                                {
                                    AutoOpenMode = 0;
                                }
                                else if (xmlConfigReader.Value.Equals(StringTable.Text159()))
                                {
                                    AutoOpenMode = 1;  
                                }
                                else 
                                {
                                    // Any other text must be an integer. A non-number throws
                                    // FormatException, which ends the read through the catch, and
                                    // WFD is cut down to the completed items.
                                    AutoOpenMode = Int32.Parse(xmlConfigReader.Value);
                                }
                            }
                            else if (innerNodeString.Equals(StringTable.Text160()))
                            {
                                if (xmlConfigReader.Value.Equals(StringTable.Text161()))
                                {
                                    // The Text161 value selects the browser chosen in the
                                    // options; any other text is passed as given.
                                    BrowserPath = ItemParser.DefaultBrowser();
                                }
                                else
                                {
                                    BrowserPath = xmlConfigReader.Value;
                                }
                            }
                        }
                        // File list info read
                        else if (outerNodeString.Equals(StringTable.Text162()))
                        {
                            if (innerNodeString.Equals(StringTable.Text163()))
                            {
                                // Determine file path
                                if (outterNodeString.Equals(StringTable.Text164()))
                                {
                                    tempValueString = xmlConfigReader.Value;
                                    tempValueString = tempValueString.Replace(StringTable.Text165(), StringTable.Text166()).Replace(StringTable.Text167(), StringTable.Text168());
                                    // A relative path is replaced by FileNames.ToFullPath before
                                    // it is stored, so icon lookup and launching get the converted
                                    // form.
                                    if (FileNames.IsRelative(tempValueString))
                                    {
                                        tempValueString = FileNames.ToFullPath(tempValueString);
                                    }
                                    // Every field of one item lands in the same slot, because the
                                    // index only moves on the item's closing tag.
                                    WFD[AppListTagCount].Path = tempValueString;
                                }
                                else if (outterNodeString.Equals(StringTable.Text169()))
                                {
                                    WFD[AppListTagCount].Label = xmlConfigReader.Value;
                                }
                                else if (outterNodeString.Equals(StringTable.Text170()))
                                {
                                    // A numeric value is stored as given; other text goes through
                                    // Catalog.IndexOf. OpenFile uses this value as the placement
                                    // when comboTTRow is at index 0.
                                    if (int.TryParse(xmlConfigReader.Value, out indexValue))
                                    {
                                        WFD[AppListTagCount].Left = indexValue;
                                    }
                                    else
                                    {
                                        WFD[AppListTagCount].Left = Catalog.IndexOf(xmlConfigReader.Value);
                                    }
                                }
                                else if (outterNodeString.Equals(StringTable.Text171()))
                                {
                                    // int.Parse throws on non-numeric text, unlike the Left and
                                    // Height fields; the catch then stops the read.
                                    WFD[AppListTagCount].Top = int.Parse(xmlConfigReader.Value);
                                }
                                else if (outterNodeString.Equals(StringTable.Text172()))
                                {
                                    WFD[AppListTagCount].Width = int.Parse(xmlConfigReader.Value);
                                }
                                else if (outterNodeString.Equals(StringTable.Text173()))
                                {
                                    // Non-numeric height falls back to 0 instead of ending the
                                    // read.
                                    if (int.TryParse(xmlConfigReader.Value, out indexValue))
                                        WFD[AppListTagCount].Height = indexValue;
                                    else
                                        WFD[AppListTagCount].Height = 0;
                                }
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // A depth-2 end tag with the item name completes one item. A self-closing
                        // item element raises no EndElement, so it takes no slot.
                        if (xmlConfigReader.Depth == 2 && xmlConfigReader.Name.Equals(StringTable.Text163()))
                        {
                            AppListTagCount++;
                        }
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
            }
            // Reached only when the whole file was read without an exception.
            boolReturn = true;
        }
        catch (Exception ex)
        {
            boolReturn = false;
            MessageBox.Show(StringTable.Text174() + ex.Message, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        xmlConfigReader.Close();
        // Only the items read whole are kept: a count above the items found, or reading that
        // stopped partway, leaves no entry without its values.
        if (AppListTagCount < WFD.Length) Array.Resize(ref WFD, AppListTagCount);
        // Load ignores this result. A failure shows only as the message box, with WFD holding the
        // items completed before it.
        return boolReturn;
    }
    #endregion
    // Clear the list and add every configured file with its icon
    #region Process-Shortcut-List
    private void ClearAndSetAll(bool isShowExt)
    {
        // Both lists are cleared together, so image keys and item indices restart at 0 and keep
        // matching WFD indices.
        FileList.Clear();
        ImageList_large.Images.Clear();
        Bitmap pathicon;
        int i = 0;
        while (i < WFD.Length)
        {
            try
            {
                // The Label decides the icon source. It is a built-in bitmap, the shell icon from
                // SHGetFileInfo, the icon of the file returned by ItemParser.ProgramFile, or the
                // path's own associated icon. Any exception from these falls back to GetBitmap3.
                if (WFD[i].Label.Equals(StringTable.Text175()))
                {
                    pathicon = ImageResources.GetBitmap5();
                }
                else if (WFD[i].Label.Equals(StringTable.Text176()))
                {
                    // using disposes the Icon once ToBitmap has drawn it into a new Bitmap, which
                    // the image list keeps.
                    using (Icon icon = ExtractIconFromShell(WFD[i].Path)) pathicon = icon.ToBitmap();
                }
                else if (WFD[i].Label.Equals(StringTable.Text177()) || WFD[i].Label.Equals(StringTable.Text49()))
                {
                    using (Icon icon = Icon.ExtractAssociatedIcon(ItemParser.ProgramFile(WFD[i].Path, true))) pathicon = icon.ToBitmap();
                }
                else
                {
                    using (Icon icon = Icon.ExtractAssociatedIcon(WFD[i].Path)) pathicon = icon.ToBitmap();
                }
                // The key is the entry index. The list item added below names the same key, which
                // is how it finds its image.
                ImageList_large.Images.Add(i.ToString(), pathicon);
            }
            catch
            {
                // Fallback icon
                ImageList_large.Images.Add(i.ToString(), ImageResources.GetBitmap3());
            }
            // Program entries show ItemParser.ProgramFile joined by Text178 to
            // ItemParser.Parameters. isShowExt is passed on to ProgramFile.
            if (WFD[i].Label.Equals(StringTable.Text177()) || WFD[i].Label.Equals(StringTable.Text49()))
            {
                FileList.Items.Add(ItemParser.ProgramFile(WFD[i].Path, isShowExt) + StringTable.Text178() + ItemParser.Parameters(WFD[i].Path), i.ToString());
            }
            else if (WFD[i].Label.Equals(StringTable.Text176()))
            {
                if (isShowExt)
                    FileList.Items.Add(WFD[i].Path, i.ToString());
                else
                {
                    // The last character is dropped and the search skips the last two. Example: a
                    // length-10 path whose earlier Text133 is at index 4 gives start 5, and
                    // Substring(5, 4) shows characters 5 to 8. With no Text133 found the start is
                    // 0.
                    int iCatalogDisplayLength = WFD[i].Path.Substring(0, WFD[i].Path.Length - 2).LastIndexOf(StringTable.Text133()) + 1;
                    FileList.Items.Add(WFD[i].Path.Substring(iCatalogDisplayLength, WFD[i].Path.Length - 1 - iCatalogDisplayLength), i.ToString());
                }
            }
            else
            {
                if (isShowExt)
                    FileList.Items.Add(WFD[i].Path, i.ToString());
                else
                    FileList.Items.Add(WFD[i].Path.Substring(WFD[i].Path.LastIndexOf(StringTable.Text133()) + 1), i.ToString());
            }
            i++;
        }
    }
    #endregion
    // Populate form when loads and apply configured controls' values
    #region Form-Load
    private void WinLog_Load(object sender, EventArgs e)
    {
        // Mono raises Load again when ShowInTaskbar recreates the handle below; the work runs once.
        Load -= WinLog_Load;
        // Lays out the controls for the designer size before any stored size is applied; Resize
        // calls it again later.
        ButtonUpdatePosition();
        FileNames.Initialize();
        int DirectoryBackSlashPos1, DirectoryBackSlashPos2;
        string FolderName;
        TrialLicense license = new TrialLicense(false);
        licenseKind = license.EvaluateLicense();
        // Constructed only for its constructor's effects; the instance is not kept.
        new OptionsDialog(false, false);
        // Index 0 means each entry's own Left. Index n above 0 becomes placement n - 1 in
        // OpenFile, which matches Catalog.Items[n - 1] added below.
        comboTTRow.Items.Add(StringTable.Text161());
        int i = 0;
        for (; i < Catalog.Items.Length; i++)
        {
            comboTTRow.Items.Add(Catalog.Items[i].Name);
        }
        // Index 0 means each entry's own Top; any other index is passed to ItemParser.Launch as
        // the mode itself.
        comboTTCol.Items.AddRange(ModeNames.Names);
        // This must run before ReadConfigFile because it sets EntryCount, and after the combo items
        // exist because it sets their SelectedIndex. A stored index beyond the item count throws
        // and skips the remaining settings.
        ReadAndSetWindowState();
        ReadConfigFile(XMLInput);
        // The designer creates the form with Opacity 0 and out of the taskbar. Nothing on this
        // path changes that, so the entries are launched without the list ever being shown.
        if (AutoOpenMode == 0)
        {
            i = 0;
            for (; i < WFD.Length; i++)
            {
                OpenFile(i);
            }
            // Exits at once if nothing marked a change. Otherwise it saves first, and if the save
            // succeeds or the user agrees, it calls Application.Exit.
            SaveToConfigWithTipCheck();
        }
        else
        {
            ShowInTaskbar = true;
            // Window title from the configuration file's folder name
            DirectoryBackSlashPos1 = XMLInput.LastIndexOf(StringTable.Text133());
            // The title is the text between the last Text133 and the last Text124. Example:
            // positions 10 and 17 give Substring(11, 6), characters 11 to 16. If either is missing
            // or they are out of order, Text179 is used.
            DirectoryBackSlashPos2 = XMLInput.LastIndexOf(StringTable.Text124());
            if (DirectoryBackSlashPos1 > -1 && DirectoryBackSlashPos2 > DirectoryBackSlashPos1)
                FolderName = XMLInput.Substring(DirectoryBackSlashPos1 + 1, DirectoryBackSlashPos2 - DirectoryBackSlashPos1 - 1);
            else 
                FolderName = StringTable.Text179();
            if (licenseKind != ItemKind.None)
            {
                if (license.GetTierLevel() >= 1)
                {
                    // A suffix built from string table entries and single characters is appended.
                    // Then Text181 and Text184 are replaced with Text114 across the whole title,
                    // folder name included.
                    FolderName = string.Concat(new object[] { FolderName, StringTable.Text180(), 'U', StringTable.Text181(), 'n', 'r', StringTable.Text182(), 'i', StringTable.Text183() });
                    FolderName = FolderName.Replace(StringTable.Text181(), StringTable.Text114()).Replace(StringTable.Text184(), StringTable.Text114());
                }
                configToolButton.Visible = true;
            }
            else
            {
                configToolButton.Visible = false;
            }
            Text = FolderName;
            // Set before ClearAndSetAll adds images, so each added bitmap is stored at 32 by 32
            // pixels with 32-bit colour.
            ImageList_large.ImageSize = new Size(32, 32);
            ImageList_large.ColorDepth = ColorDepth.Depth32Bit;
            FileList.LargeImageList = ImageList_large;
            // chkTile.Checked is the isShowExt argument, so the tile check box decides whether
            // full paths are shown.
            ClearAndSetAll(chkTile.Checked);

            // set tooltips for buttons
            OpenConfigTip = new ToolTip();
            OpenConfigTip.SetToolTip(configToolButton, StringTable.Text185());
            opentip = new ToolTip();
            opentip.SetToolTip(OpenConfigButton, StringTable.Text186());
            closetip = new ToolTip();
            closetip.SetToolTip(ClearButton, StringTable.Text188());
            savetip = new ToolTip();
            savetip.SetToolTip(ExitButton, StringTable.Text187());
            Activate();
        }
        // Setting chkAO and WindowState while loading raises checkchange and Resize, which set
        // processOnClose. Clearing it here means only later user changes trigger a save. From here
        // on, the combo and tile handlers count as changes too.
        processOnClose = false;
        processOnSize = true;
    }
    #endregion
    #region Optimize-Form-Load
    /// <summary>
    /// Read window state values from the configuration file
    /// </summary>
    private void ReadAndSetWindowState()
    {
        try
        {
            XmlNode targetNode;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(XMLInput);
            // EntryCount comes from the Text189 node, or from Text190 when that is absent. Empty
            // text gives 0, and with neither node it keeps its prior value. Non-numeric text
            // throws and skips every later setting through the catch.
            targetNode = doc.SelectSingleNode(StringTable.Text189());
            string tempValue;
            if (targetNode != null)
            {
                tempValue = targetNode.InnerText;
                if (tempValue != null && tempValue.Length > 0)
                {
                    EntryCount = int.Parse(tempValue);
                }
                else
                {
                    EntryCount = 0;
                }
            }
            else
            {
                targetNode = doc.SelectSingleNode(StringTable.Text190());
                if (targetNode != null)
                {
                    tempValue = targetNode.InnerText;
                    if (tempValue != null && tempValue.Length > 0)
                    {
                        EntryCount = int.Parse(tempValue);
                    }
                    else
                    {
                        EntryCount = 0;
                    }
                }
            }
            targetNode = doc.SelectSingleNode(StringTable.Text191());
            if (targetNode != null)
            {
                tempValue = targetNode.InnerText;
                if (tempValue == null || tempValue.Length == 0) comboTTRow.SelectedIndex = 0;
                else comboTTRow.SelectedIndex = int.Parse(tempValue);
            }
            else
            {
                comboTTRow.SelectedIndex = 0;
            }
            targetNode = doc.SelectSingleNode(StringTable.Text192());
            if (targetNode != null)
            {
                tempValue = targetNode.InnerText;
                if (tempValue == null || tempValue.Length == 0) comboTTCol.SelectedIndex = 0;
                else comboTTCol.SelectedIndex = int.Parse(tempValue);
            }
            else
            {
                comboTTCol.SelectedIndex = 0;
            }
            targetNode = doc.SelectSingleNode(StringTable.Text193());
            if (targetNode != null)
            {
                tempValue = targetNode.InnerText;
                if (tempValue == null || tempValue.Length == 0) chkTile.Checked = false;
                else
                {
                    bool tempBool;
                    // The value is parsed as a byte and passed to ItemParser.TryToBool. A false
                    // result leaves the box unchecked, and text outside 0 to 255 makes byte.Parse
                    // throw.
                    if (!ItemParser.TryToBool(byte.Parse(tempValue), out tempBool)) tempBool = false;
                    chkTile.Checked = tempBool;
                }
            }
            targetNode = doc.SelectSingleNode(StringTable.Text194());
            if (targetNode != null)
            {
                tempValue = targetNode.InnerText;
                if (tempValue == null || tempValue.Length == 0) chkAO.Checked = false;
                else
                {
                    bool tempBool;
                    if (!ItemParser.TryToBool(byte.Parse(tempValue), out tempBool)) tempBool = false;
                    // Setting Checked here raises CheckedChanged, and checkchange sets
                    // processOnClose, which Load clears afterwards.
                    chkAO.Checked = tempBool;
                }
            }
            targetNode = doc.SelectSingleNode(StringTable.Text195());
            if (targetNode != null)
            {
                tempValue = targetNode.InnerText;
                if (tempValue == null || tempValue.Length == 0) chkAOTT.Checked = false;
                else
                {
                    bool tempBool;
                    if (!ItemParser.TryToBool(byte.Parse(tempValue), out tempBool)) tempBool = false;
                    // This raises checkonTopFormchange, which also sets TopMost before the form is
                    // shown.
                    chkAOTT.Checked = tempBool;
                }
            }
            targetNode = doc.SelectSingleNode(StringTable.Text196());
            if (targetNode != null)
            {
                tempValue = targetNode.InnerText;
                // Accepts either the number or the enum name; SaveToConfig writes the number.
                // Minimized or any other value leaves WindowState alone and skips the size
                // settings.
                if (tempValue == ((int)FormWindowState.Maximized).ToString() || tempValue.Equals(FormWindowState.Maximized.ToString())) WindowState = FormWindowState.Maximized;
                else if (tempValue == ((int)FormWindowState.Normal).ToString() || tempValue.Equals(FormWindowState.Normal.ToString())) WindowState = FormWindowState.Normal;
                if (tempValue == ((int)FormWindowState.Normal).ToString() || tempValue.Equals(FormWindowState.Normal.ToString()))
                {
                    Screen scr = Screen.FromControl(this);
                    targetNode = doc.SelectSingleNode(StringTable.Text197());
                    if (targetNode != null)
                    {
                        tempValue = targetNode.InnerText;
                        if (tempValue != null && tempValue.Length > 0)
                        {
                            int targetWidth = int.Parse(tempValue);
                            // The width is clamped to the working area. Example: 2000 stored on a
                            // 1920-wide working area becomes 1920.
                            if (targetWidth <= scr.WorkingArea.Width)
                                Width = targetWidth;
                            else
                                Width = scr.WorkingArea.Width;
                        }
                    }
                    targetNode = doc.SelectSingleNode(StringTable.Text198());
                    if (targetNode != null)
                    {
                        tempValue = targetNode.InnerText;
                        if (tempValue != null && tempValue.Length > 0)
                        {
                            int targetHeight = int.Parse(tempValue);
                            if (targetHeight <= scr.WorkingArea.Height)
                                Height = targetHeight;
                            else
                                Height = scr.WorkingArea.Height;
                        }
                        // Centering uses the clamped size and runs only when the height node
                        // exists. Example: a 1920-wide working area and width 1024 give Left 448.
                        Left = (scr.WorkingArea.Width - Width) / 2;
                        Top = (scr.WorkingArea.Height - Height) / 2;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // The message shows only the first failure; settings after the failing node keep their
            // designer values.
            MessageBox.Show(StringTable.Text199() + ex.Message, Application.ProductName, MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }
    /// <summary>
    /// Frees an icon handle. ExtractIconFromShell calls it on the handle from SHGetFileInfo after
    /// cloning.
    /// </summary>
    [DllImport("User32.dll")]
    public static extern int DestroyIcon(System.IntPtr hIcon);
    private Icon ExtractIconFromShell(string fname)
    {
        Icon ico;
        uint iflags = SHGFI_ICON;
        ShellFileInfo shellfile = new ShellFileInfo();
        // With no SHGFI_USEFILEATTRIBUTES flag, the shell looks at the real file, so a missing
        // path yields no icon handle.
        SHGetFileInfo(fname, 0, ref shellfile, (uint)Marshal.SizeOf(shellfile), iflags);
        // Clone makes an Icon independent of the shell handle, so the handle can be destroyed on
        // the next line. The caller owns and disposes the clone. When the lookup fails, FromHandle
        // throws, and ClearAndSetAll falls back to its default bitmap.
        ico = (Icon)Icon.FromHandle(shellfile.IconHandle).Clone();
        DestroyIcon(shellfile.IconHandle);
        return ico;
    }
    #endregion
    // Do saving status and closing action before closing the form
    #region Form-Closing
    private void WinLog_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Closing goes through the same save-and-exit path, so a marked change is saved here.
        SaveToConfigWithTipCheck();
    }
    #endregion
    // Window resizing method
    #region Form-Moving
    private void WinLog_Resizing(object sender, EventArgs e)
    {
        ButtonUpdatePosition();
        // Any resize marks the state for saving, including the WindowState set while loading; Load
        // clears the flag at its end.
        processOnClose = true;
    }
    #region Function
    /// <summary>
    /// ClearButton sits 23 px from the right edge and 45 px above the bottom. Each button to its
    /// left follows with a 5 px gap. Example: form width 1040 and a 115-wide ClearButton give Left
    /// 902, so the 85-wide ExitButton lands at 812. The labels, combos and check boxes run from x =
    /// 5 on the same row.
    /// </summary>
    private void ButtonUpdatePosition()
    {
        // Buttons' position 
        ClearButton.Top = this.Height - ClearButton.Height - 45;
        ClearButton.Left = this.Width - ClearButton.Width - 23;
        ExitButton.Top = ClearButton.Top;
        ExitButton.Left = ClearButton.Left - ExitButton.Width - 5;
        OpenConfigButton.Top = ClearButton.Top;
        OpenConfigButton.Left = ExitButton.Left - OpenConfigButton.Width - 5;
        configToolButton.Top = ClearButton.Top;
        configToolButton.Left = OpenConfigButton.Left - configToolButton.Width - 5;

        label1.Left = 5;
        label1.Top = ClearButton.Top + 1;
        comboTTRow.Left = label1.Left + label1.Width + 5;
        comboTTRow.Top = label1.Top;
        label2.Left = comboTTRow.Left + comboTTRow.Width + 20;
        label2.Top = label1.Top;
        comboTTCol.Left = label2.Left + label2.Width + 5;
        comboTTCol.Top = label1.Top;
        chkTile.Left = comboTTCol.Left + comboTTCol.Width + 25;
        chkTile.Top = ClearButton.Top + 2;
        chkAO.Left = chkTile.Left + chkTile.Width + 15;
        chkAO.Top = chkTile.Top;
        chkAOTT.Left = chkAO.Left + chkAO.Width + 15;
        chkAOTT.Top = chkAO.Top;
        // FileList' size
        int iFileListWidth = Width - FileList.Left;
        int iFileListHeight;
        if (iFileListWidth > 0)
        {
            iFileListHeight = ClearButton.Top - 7;
            FileList.Size = new Size(iFileListWidth, iFileListHeight);
        }
        // Tiles are 17 px narrower than the list and 45 px high. Example: a list 1024 wide gives
        // tiles 1007 wide.
        int iNewTitleWidth = FileList.Width - 17;
        if (iNewTitleWidth > 0)
        {
            int iNewTitleHeight = 45;
            FileList.TileSize = new Size(iNewTitleWidth, iNewTitleHeight);
        }
    }
    #endregion
    #endregion
    #region Button-Tool
    /// <summary>
    /// configToolButton, whose Click this handles, is visible only when licenseKind isn't
    /// ItemKind.None.
    /// </summary>
    private void RunLicenseTool(object sender, EventArgs e)
    {
        ItemParser.Run(StringTable.Text216());
    }
    #endregion
    // Open all files in the list
    #region Button-Clear
    private void OpenAll(object sender, EventArgs e)
    {
        // From 20 items up the user is asked first, and answering No opens nothing. List indices
        // are used as WFD indices. With chkAO checked, the first OpenFile already goes through
        // SaveToConfigWithTipCheck.
        bool isConfirmToClear = false;
        if (FileList.Items.Count >= 20)
        {
            if (MessageBox.Show(StringTable.Text200()
                + FileList.Items.Count.ToString() + StringTable.Text201(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                isConfirmToClear = true;
        }
        if (!isConfirmToClear)
        {
            int i = 0;
            while (i < FileList.Items.Count)
            {
                this.OpenFile(i);
                i++;
            }
        }
    }
    #endregion
    // Open one file with its configured placement
    #region Open-File
    private void OpenFile(int index)
    {
        int placement;
        // comboTTRow at 0 keeps the entry's Left. Example: SelectedIndex 3 gives placement 2,
        // matching Catalog.Items[2]. comboTTCol passes its index itself as the mode.
        if (comboTTRow.SelectedIndex == 0) placement = WFD[index].Left;
        else placement = comboTTRow.SelectedIndex - 1;
        int mode;
        if (comboTTCol.SelectedIndex == 0) mode = WFD[index].Top;
        else mode = comboTTCol.SelectedIndex;
        // Only placement and mode can be overridden by the combos; path, label and size always
        // come from the entry.
        ItemParser.Launch(null, -1, WFD[index].Path, WFD[index].Label, placement, mode, WFD[index].Width, WFD[index].Height, WFD[index].State, BrowserPath);
        // With chkAO checked, each launch goes through SaveToConfigWithTipCheck, which may save
        // and then calls Application.Exit.
        if (chkAO.Checked)
        {
            SaveToConfigWithTipCheck();
        }
    }
    #endregion
    // Save the window state to the configuration file
    #region Save-Config
    private bool SaveToConfig()
    {
        XmlNode targetNode, rootNode;
        XmlDocument doc;
        bool boolReturn = false;
        try
        {
            doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(XMLInput);
            // rootNode is used only to append missing elements. If it isn't found and an element
            // is missing, AppendChild throws and the catch reports it.
            rootNode = doc.SelectSingleNode(StringTable.Text202());
            // The two combos and the tile box get their elements created under the root when
            // absent. The other five settings are written only if their node exists; otherwise a
            // warning is shown and the rest still saves.
            targetNode = doc.SelectSingleNode(StringTable.Text191());
            if (targetNode == null)
            {
                targetNode = doc.CreateElement(StringTable.Text203());
                targetNode = rootNode.AppendChild(targetNode);
            }
            targetNode.InnerText = comboTTRow.SelectedIndex.ToString();
            targetNode = doc.SelectSingleNode(StringTable.Text192());
            if (targetNode == null)
            {
                targetNode = doc.CreateElement(StringTable.Text204());
                targetNode = rootNode.AppendChild(targetNode);
            }
            targetNode.InnerText = comboTTCol.SelectedIndex.ToString();
            targetNode = doc.SelectSingleNode(StringTable.Text193());
            if (targetNode == null)
            {
                targetNode = doc.CreateElement(StringTable.Text205());
                targetNode = rootNode.AppendChild(targetNode);
            }
            // Check box states are stored as 1 or 0, which ReadAndSetWindowState parses as a byte.
            targetNode.InnerText = Convert.ToInt32(chkTile.Checked).ToString();
            targetNode = doc.SelectSingleNode(StringTable.Text194());
            if (targetNode != null) targetNode.InnerText = Convert.ToInt32(chkAO.Checked).ToString();
            else MessageBox.Show(StringTable.Text206(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            targetNode = doc.SelectSingleNode(StringTable.Text195());
            if (targetNode != null) targetNode.InnerText = Convert.ToInt32(chkAOTT.Checked).ToString();
            else MessageBox.Show(StringTable.Text207(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            targetNode = doc.SelectSingleNode(StringTable.Text197());
            if (targetNode != null) targetNode.InnerText = this.Width.ToString();
            else MessageBox.Show(StringTable.Text208(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            targetNode = doc.SelectSingleNode(StringTable.Text198());
            if (targetNode != null) targetNode.InnerText = this.Height.ToString();
            else MessageBox.Show(StringTable.Text209(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            targetNode = doc.SelectSingleNode(StringTable.Text196());
            if (targetNode != null) targetNode.InnerText = ((int)WindowState).ToString();
            else MessageBox.Show(StringTable.Text210(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The file is written only after every step above succeeded; an exception before this
            // leaves it as it was.
            doc.Save(XMLInput);
            boolReturn = true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.Text211() + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            boolReturn = false;
        }
        return boolReturn;
    }

    /// <summary>
    /// Saves only when processOnClose marks a change. If the save fails, the user picks between
    /// exiting without saving (Yes) and staying open (No, the default), and the flag stays set.
    /// </summary>
    private void SaveToConfigWithTipCheck()
    {
        try
        {
            if (processOnClose)
            {
                if (SaveToConfig())
                {
                    // Cleared before Exit because exiting raises FormClosed, which runs this
                    // method again; the second run then only calls Application.Exit.
                    processOnClose = false;
                    Application.Exit();
                }
                else
                {
                    if (MessageBox.Show(StringTable.Text212(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        processOnClose = false;
                        Application.Exit();
                    }
                }
            }
            else
            {
                Application.Exit();
            }
        }
        catch (Exception ex)
        {
            // Any exception, including one from Application.Exit, lets the user choose whether to
            // exit anyway.
            if (MessageBox.Show(StringTable.Text213() + ex.Message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
    }
    #endregion
    // Open selected files
    #region Sort
    private void OpenSelected(object sender, EventArgs e)
    {
        FileDoubleClickRun();
    }

    private void FileDoubleClickRun(object sender, EventArgs e)
    {
        FileDoubleClickRun();
    }

    private void FileDoubleClickRun()
    {
        // item.Index equals the WFD index, because ClearAndSetAll adds list items in array order.
        foreach (ListViewItem item in FileList.SelectedItems)
            OpenFile(item.Index);
    }
    #endregion
    // Change window attribute 
    #region Options-Selection
    private void checkonTopFormchange(object sender, EventArgs e)
    {
        // Runs for user clicks and for the value set while loading, and always marks the state for
        // saving.
        if (chkAOTT.Checked)
            TopMost = true;
        else
            TopMost = false;
        processOnClose = true;
    }
    #endregion
    // Restart with the configuration file and close this instance
    #region Restart
    private void RestartClick(object sender, EventArgs e)
    {
        Restart();
    }

    private void Restart()
    {
        // The settings are saved first, so the new instance reads them. Process.Start then runs
        // on a separate thread, and this one exits without waiting for it.
        SaveToConfigWithTipCheck();
        System.Threading.Thread thread_parent = new System.Threading.Thread(new ThreadStart(ExecuteApp));
        thread_parent.Start();
    }

    private void ExecuteApp()
    {
        // The argument is XMLInput wrapped between Text214 and Text215, so the new process reads
        // the file just saved.
        System.Diagnostics.Process.Start(Application.ExecutablePath, StringTable.Text214() + XMLInput + StringTable.Text215());
    }
    #endregion
    // Change user's form closing tag
    #region OpenConfig
    private void checkchange(object sender, EventArgs e)
    {
        // Raised by chkAO, including when loading sets it, and doesn't wait for processOnSize.
        processOnClose = true;
    }
    #endregion
    #region ProcessDialog
    // Escape key closes the form
    protected override bool ProcessDialogKey(Keys keyData)
    {
        // Escape with no modifier closes the form, which raises FormClosed and the save check.
        // Other keys keep the default dialog handling.
        if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
        {
            Close();
            return true;
        }

        return base.ProcessDialogKey(keyData);
    }
    #endregion
    #region Processor
    private void isProcessOnClose(object sender, EventArgs e)
    {
        // Handles comboTTRow; ignored until Load has finished.
        if (processOnSize) processOnClose = true;
    }
    private void isProcessOnSort(object sender, EventArgs e)
    {
        // Handles comboTTCol; ignored until Load has finished.
        if (processOnSize) processOnClose = true;
    }
    private void isProcessOnShowOption(object sender, EventArgs e)
    {
        // Handles chkTile. Besides marking a change, it rebuilds the list, since chkTile.Checked
        // decides whether full paths are shown.
        if (processOnSize)
        {
            processOnClose = true;
            ClearAndSetAll(chkTile.Checked);
        }
    }
    #endregion
    // Dispose components when closing form
    #region Dispose
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
    #region Designer

    /// <summary>
    /// The form starts with Opacity 0 and out of the taskbar, and its Load, Paint, Resize and
    /// FormClosed handlers drive the whole flow.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileListForm));
        this.ExitButton = new System.Windows.Forms.Button();
        this.ClearButton = new System.Windows.Forms.Button();
        this.FileList = new System.Windows.Forms.ListView();
        this.chkAO = new System.Windows.Forms.CheckBox();
        this.chkAOTT = new System.Windows.Forms.CheckBox();
        this.OpenConfigButton = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.comboTTCol = new System.Windows.Forms.ComboBox();
        this.label1 = new System.Windows.Forms.Label();
        this.comboTTRow = new System.Windows.Forms.ComboBox();
        this.configToolButton = new System.Windows.Forms.Button();
        this.chkTile = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        // 
        // ExitButton
        // 
        this.ExitButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Text217())));
        this.ExitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ExitButton.Location = new System.Drawing.Point(808, 282);
        this.ExitButton.Name = StringTable.Text218();
        this.ExitButton.Size = new System.Drawing.Size(85, 25);
        this.ExitButton.TabIndex = 2;
        this.ExitButton.Text = StringTable.Text219();
        this.ExitButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ExitButton.UseVisualStyleBackColor = true;
        this.ExitButton.Click += new System.EventHandler(this.OpenAll);
        // 
        // ClearButton
        // 
        this.ClearButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Text220())));
        this.ClearButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ClearButton.Location = new System.Drawing.Point(902, 282);
        this.ClearButton.Name = StringTable.Text221();
        this.ClearButton.Size = new System.Drawing.Size(115, 25);
        this.ClearButton.TabIndex = 1;
        this.ClearButton.Text = StringTable.Text222();
        this.ClearButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ClearButton.UseVisualStyleBackColor = true;
        this.ClearButton.Click += new System.EventHandler(this.OpenSelected);
        // 
        // FileList
        // 
        this.FileList.AutoArrange = false;
        this.FileList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.FileList.Dock = System.Windows.Forms.DockStyle.Top;
        this.FileList.Font = new System.Drawing.Font(StringTable.Text223(), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FileList.FullRowSelect = true;
        this.FileList.HideSelection = false;
        this.FileList.Location = new System.Drawing.Point(0, 0);
        this.FileList.Name = StringTable.Text224();
        this.FileList.Size = new System.Drawing.Size(1024, 112);
        this.FileList.TabIndex = 0;
        this.FileList.TileSize = new System.Drawing.Size(200, 75);
        this.FileList.UseCompatibleStateImageBehavior = false;
        this.FileList.View = System.Windows.Forms.View.Tile;
        this.FileList.SelectedIndexChanged += new System.EventHandler(this.FileList_SelectedIndexChanged);
        this.FileList.DoubleClick += new System.EventHandler(this.FileDoubleClickRun);
        this.FileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WinLog_KeyDown);
        // 
        // chkAO
        // 
        this.chkAO.Location = new System.Drawing.Point(410, 282);
        this.chkAO.Name = StringTable.Text225();
        this.chkAO.Size = new System.Drawing.Size(161, 23);
        this.chkAO.TabIndex = 6;
        this.chkAO.Text = StringTable.Text226();
        this.chkAO.UseVisualStyleBackColor = true;
        this.chkAO.CheckedChanged += new System.EventHandler(this.checkchange);
        // 
        // chkAOTT
        // 
        this.chkAOTT.Location = new System.Drawing.Point(577, 282);
        this.chkAOTT.Name = StringTable.Text227();
        this.chkAOTT.Size = new System.Drawing.Size(105, 23);
        this.chkAOTT.TabIndex = 7;
        this.chkAOTT.Text = StringTable.Text228();
        this.chkAOTT.UseVisualStyleBackColor = true;
        this.chkAOTT.CheckedChanged += new System.EventHandler(this.checkonTopFormchange);
        // 
        // OpenConfigButton
        // 
        this.OpenConfigButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Text229())));
        this.OpenConfigButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.OpenConfigButton.Location = new System.Drawing.Point(722, 282);
        this.OpenConfigButton.Name = StringTable.Text230();
        this.OpenConfigButton.Size = new System.Drawing.Size(80, 25);
        this.OpenConfigButton.TabIndex = 9;
        this.OpenConfigButton.Text = StringTable.Text231();
        this.OpenConfigButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.OpenConfigButton.UseVisualStyleBackColor = true;
        this.OpenConfigButton.Click += new System.EventHandler(this.RestartClick);
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(162, 282);
        this.label2.Name = StringTable.Text232();
        this.label2.Size = new System.Drawing.Size(45, 23);
        this.label2.TabIndex = 24;
        this.label2.Text = StringTable.Text40();
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboTTCol
        // 
        this.comboTTCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboTTCol.FormattingEnabled = true;
        this.comboTTCol.Location = new System.Drawing.Point(213, 282);
        this.comboTTCol.Name = StringTable.Text233();
        this.comboTTCol.Size = new System.Drawing.Size(86, 23);
        this.comboTTCol.TabIndex = 4;
        this.comboTTCol.SelectedIndexChanged += new System.EventHandler(this.isProcessOnSort);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(10, 282);
        this.label1.Name = StringTable.Text234();
        this.label1.Size = new System.Drawing.Size(37, 23);
        this.label1.TabIndex = 23;
        this.label1.Text = StringTable.Text235();
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboTTRow
        // 
        this.comboTTRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboTTRow.FormattingEnabled = true;
        this.comboTTRow.Location = new System.Drawing.Point(53, 282);
        this.comboTTRow.Name = StringTable.Text236();
        this.comboTTRow.Size = new System.Drawing.Size(86, 23);
        this.comboTTRow.TabIndex = 3;
        this.comboTTRow.SelectedIndexChanged += new System.EventHandler(this.isProcessOnClose);
        // 
        // configToolButton
        // 
        this.configToolButton.Image = ImageResources.GetBitmap7();
        this.configToolButton.Location = new System.Drawing.Point(689, 282);
        this.configToolButton.Name = StringTable.Text237();
        this.configToolButton.Size = new System.Drawing.Size(25, 25);
        this.configToolButton.TabIndex = 8;
        this.configToolButton.UseVisualStyleBackColor = true;
        this.configToolButton.Click += new System.EventHandler(this.RunLicenseTool);
        // 
        // chkTile
        // 
        this.chkTile.Location = new System.Drawing.Point(315, 282);
        this.chkTile.Name = StringTable.Text238();
        this.chkTile.Size = new System.Drawing.Size(82, 23);
        this.chkTile.TabIndex = 5;
        this.chkTile.Text = StringTable.Text239();
        this.chkTile.UseVisualStyleBackColor = true;
        this.chkTile.CheckedChanged += new System.EventHandler(this.isProcessOnShowOption);
        // 
        // FileListForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1024, 314);
        this.Controls.Add(this.configToolButton);
        this.Controls.Add(this.ClearButton);
        this.Controls.Add(this.ExitButton);
        this.Controls.Add(this.OpenConfigButton);
        this.Controls.Add(this.FileList);
        this.Controls.Add(this.chkTile);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.comboTTCol);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.comboTTRow);
        this.Controls.Add(this.chkAOTT);
        this.Controls.Add(this.chkAO);
        this.Font = new System.Drawing.Font(StringTable.Text22(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Text23())));
        this.Name = StringTable.Text240();
        this.Opacity = 0D;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.Text107();
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WinLog_FormClosed);
        this.Load += new System.EventHandler(this.WinLog_Load);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.WinLog_Paint);
        this.Resize += new System.EventHandler(this.WinLog_Resizing);
        this.ResumeLayout(false);

    }

    #endregion


    /// <summary>
    /// Runs on every paint. Only AutoOpenMode 1 makes the form opaque, so other non-zero modes keep
    /// the designer Opacity of 0.
    /// </summary>
    private void WinLog_Paint(object sender, PaintEventArgs e)
    {
        if (AutoOpenMode == 1)
        {
            Opacity = 100;
            ShowInTaskbar = true;
        }
    }


    private void WinLog_KeyDown(object sender, KeyEventArgs e)
    {
        // Enter on the list opens the selected items, the same as a double-click.
        if (e.KeyCode == Keys.Return) { 
            FileDoubleClickRun();
        }
    }


    private void FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
}
}
