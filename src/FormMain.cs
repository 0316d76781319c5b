/*
 * Main window of the transmission meter: the constructor loads saved records and totals from
 * SQLite into the grid, reads the ini settings into m_tCurSysConfig and picks the window title,
 * and FormMain_Load then builds the DotNetBar menu and bottom status bar, colours the 850, 550 and
 * 940 nm rows, sets grid column widths and starts the port scan timer and the data loop thread.
 * Menu clicks come back through ItemClick, which dispatches on each item's Name. LayoutPanel and
 * ResizeControl place panels and their controls from fixed reference sizes through HCUISet. The
 * configuration must be read in the constructor before Load uses it, and CreateToolbar must run
 * before LayoutBottom, which finds bars and items by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using GALROLOR.Properties;
using System.Timers;
using DevComponents.DotNetBar;

namespace GALROLOR
{
    public partial class FormMain : Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private byte[] m_cSearchCommand = new byte[] { 0xAB, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xE9, 0x13 };
      
        public bool m_bTaskFlag = false;
        public bool m_bCommInitFlag = false;
        public bool m_bCloseWndFlag = false;
        public bool m_bPressKeyIsOK = false;
        /// <summary>
        /// Set true only as the last step of FormMain_Load, after the toolbar, grid columns, scan
        /// timer and data loop thread are set up.
        /// </summary>
        public bool m_bIsInitFlag = false;
        public bool m_bQueryFlag = false;
        public string m_sPassword = "";
        public string g_sRegisterCode = "";
        public string m_sComPortTip = "";
        /// <summary>
        /// Filled from SQLite by ReadListItemFromSQLite in the constructor and then handed to
        /// LoadItemToSuperGrid, so the grid starts with the saved rows.
        /// </summary>
        public List<ExcelData> m_ExeclList = new List<ExcelData>();
      
        public HCCommPortLib.HCSerialPort m_CommPort = null;
        public System.Timers.Timer AutoServerTimer = null;
        public long m_dLastTickCount = 0;
        public bool m_bTimeOutStartFlag = false;
        public bool m_bCounterPressFlag = false;

        public HCMsgQueueSpace.MsgNode m_tMsgS = new HCMsgQueueSpace.MsgNode(20);
        /// <summary>
        /// Built in the constructor with this form as its owner, but its loop thread is started
        /// only in FormMain_Load once the UI exists.
        /// </summary>
        public DataDoWith.ComDataMsgMgr m_tComDataMgr = null;
        private byte[] m_cReplayCmd = new byte[] { 0xAB, 0x28, 0x00, 0x00, 0x00, 0x04, 0x78, 0x05 };
        /// <summary>
        /// Bound to NotifyCallback in the constructor, so it is non-null for the form's whole life
        /// after construction.
        /// </summary>
        public NotifyTestResult NotifyBackFun = null;
        /// <summary>
        /// Read after ReadIniConfig in the constructor to choose the title, and later by
        /// CreateToolbar and LayoutBottom to decide whether the company and link labels exist; both
        /// of those must see the same value, since LayoutBottom looks those labels up by name.
        /// </summary>
        public bool m_bIsBraviZoUser = false;

        /// <summary>
        /// Also registers OnProgramStarted on the thread pool against Program.ProgramStarted with a
        /// timeout of -1 (wait forever) and executeOnlyOnce false, so the callback runs on a pool
        /// thread each time that handle is signalled, not just once.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer draws into an off-screen buffer
            // to avoid flicker; ResizeRedraw repaints the whole form on every resize.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            m_uMainWnd = this;
            m_tComDataMgr = new DataDoWith.ComDataMsgMgr(this);
            NotifyBackFun = new NotifyTestResult(NotifyCallback);
            // Counters are zeroed first because ReadListItemFromSQLite adds into the success and
            // fail totals through its ref parameters.
            m_uSuccessTolNum = m_uFailTolNum = m_uFullCounter = 0;
            // register wait for the second instance to start
            ThreadPool.RegisterWaitForSingleObject(
                Program.ProgramStarted, 
                new WaitOrTimerCallback(OnProgramStarted), 
                null, 
                -1, 
                false);

            // The config object must exist before ReadIniConfig fills it and ShowConfig displays
            // it.
            m_tCurSysConfig = new SysConfig();
            ReadListItemFromSQLite(ref m_ExeclList, ref m_uSuccessTolNum, ref m_uFailTolNum);
            LoadItemToSuperGrid(ref m_ExeclList);

            ReadIniConfig();
            ShowConfig();
            if (m_bIsBraviZoUser) {
                this.Text = "LENS Transmission Meter V2.1"; 
            } else {
                this.Text = "Transmission Meter V2.1";
            }
        }

        /// <summary>
        /// Builds the menu bar and the bottom status bar in code; layout is suspended until the end
        /// so items are not relaid out one by one. ItemClick is subscribed here, so calling this
        /// method twice would add duplicate bars and run each click handler twice.
        /// </summary>
        private void CreateToolbar()
        {
            this.dotNetBarManager1.SuspendLayout = true;
            this.dotNetBarManager1.MenuDropShadow = DevComponents.DotNetBar.eMenuDropShadow.SystemDefault;
            this.dotNetBarManager1.ItemClick += new System.EventHandler(this.ItemClick);

            Bar menuBar;
            menuBar = new Bar("Menu");
            menuBar.Stretch = true;
            menuBar.MenuBar = true;
            menuBar.Style = this.dotNetBarManager1.Style;
            this.SetMenuColorScheme(menuBar.ColorScheme);

            // Item names are the keys ItemClick switches on and LayoutBottom looks up, so renaming
            // one breaks both.
            ButtonItem Item1 = new ButtonItem("mSystemSet", "系统菜单");
            menuBar.Items.Add(Item1);

            ButtonItem SubItem = new ButtonItem("mManualDevice", "手动打开设备");
            SubItem.BeginGroup = true;
            Item1.SubItems.Add(SubItem);
            SubItem.Enabled = true;

            SubItem = new ButtonItem("mAutoCheckDevice", "自动检测设备");
            SubItem.BeginGroup = true;
            Item1.SubItems.Add(SubItem);

            SubItem = new ButtonItem("mShutPort", "关闭端口");
            SubItem.BeginGroup = true;
            Item1.SubItems.Add(SubItem);
            // Closing the port starts disabled because no port is open when the menu is first
            // built.
            SubItem.Enabled = false;

            SubItem = new ButtonItem("mUserCfg", "用户设置");
            SubItem.BeginGroup = true;
            Item1.SubItems.Add(SubItem);

            // Disabled and absent from ItemClick, so it only shows the connected port text and
            // cannot be clicked.
            SubItem = new ButtonItem("mComPort", "连接串口:无");
            SubItem.BeginGroup = true;
            SubItem.Enabled = false;
            Item1.SubItems.Add(SubItem);

            // A top-level item with no sub items, so clicking it reaches ItemClick directly and
            // opens the configuration dialog.
            Item1 = new ButtonItem("mConfigSet", "参数设置");
            menuBar.Items.Add(Item1);

            this.dotNetBarManager1.Bars.Add(menuBar);
            menuBar.DockSide = eDockSide.Top;

            // Bottom dock bar -以下为底部工具条界面
            Bar bottomBar = new Bar("BottomBar");
            bottomBar.Style = this.dotNetBarManager1.Style;
            bottomBar.Name = "barBottom";
            bottomBar.Stretch = true;
            bottomBar.EqualButtonSize = false;
            // Width is assigned again below after the bar is docked; the later value, this.Width -
            // 10, is the one used.
            bottomBar.Width = this.Width;
            bottomBar.DisplayMoreItemsOnMenu = true;
            bottomBar.BackgroundImage = Resources.background;
            bottomBar.BackgroundImagePosition = eBackgroundImagePosition.Tile;
            this.dotNetBarManager1.Bars.Add(bottomBar);
            bottomBar.DockSide = eDockSide.Bottom;

            bottomBar.Width = this.Width - 10;
            // Each label gets a third of this width; for a 1250 pixel form the bar is 1240,
            // bottomWidth 1230 and each label 410.
            int bottomWidth = bottomBar.Width - 10;
            // Starts with empty text and the Fail image; LayoutBottom later finds it by the name
            // lStatus.
            LabelItem labelComStatus = new LabelItem("lStatus", "");
            labelComStatus.PaddingTop = 2;
            labelComStatus.PaddingLeft = labelComStatus.PaddingRight = 0;
            labelComStatus.Width = bottomWidth / 3;
            labelComStatus.TextAlignment = StringAlignment.Center;
            labelComStatus.ForeColor = Color.FromArgb(247, 222, 156);
            labelComStatus.Image = Resources.Fail;
            bottomBar.Items.Add(labelComStatus);

            // Only in this case does the bar get the company and link labels; otherwise lStatus is
            // its only item.
            if (m_bIsBraviZoUser) {
                LabelItem labelCompany = new LabelItem("lStatusCompany", "Shenzhen Bravizo Technology Co.,LTD");
                labelCompany.PaddingTop = 2;
                labelCompany.PaddingLeft = labelCompany.PaddingRight = 0;
                labelCompany.Width = bottomWidth / 3;
                labelCompany.TextAlignment = StringAlignment.Center;
                labelCompany.ForeColor = Color.FromArgb(255, 255, 255);
                bottomBar.Items.Add(labelCompany);

                // ItemClick has a case for the name llink that opens the site with Process.Start,
                // so this name must stay in step with that case.
                LabelItem labelLink = new LabelItem("llink", "www.sample-optics.example");
                labelLink.PaddingTop = 1;
                labelLink.Font = new Font("Arial", 10, FontStyle.Underline);
                labelLink.Cursor = Cursors.Hand;
                labelLink.PaddingLeft = labelLink.PaddingRight = 0;
                labelLink.Width = bottomWidth / 3;
                labelLink.TextAlignment = StringAlignment.Far;
                labelLink.ForeColor = Color.FromArgb(255, 255, 255);
                bottomBar.Items.Add(labelLink);
            }

            this.dotNetBarManager1.SuspendLayout = false;
        }

        /// <summary>
        /// Applies a flat dark grey scheme to the menu bar: every second gradient colour is
        /// Color.Empty, and hot, pressed and expanded text use the same pale yellow as the status
        /// label.
        /// </summary>
        private void SetMenuColorScheme(ColorScheme scheme)
        {
            scheme.BarBackground = Color.FromArgb(91, 91, 91);
            scheme.BarBackground2 = Color.Empty;

            scheme.MenuBackground = Color.FromArgb(91, 91, 91);
            scheme.MenuBackground2 = Color.Empty;
            scheme.MenuBarBackground = Color.FromArgb(91, 91, 91);
            scheme.MenuBarBackground2 = Color.Empty;
            scheme.MenuBorder = Color.Black;
            scheme.MenuSide = Color.FromArgb(91, 91, 91);
            scheme.MenuSide2 = Color.Empty;
            scheme.ItemBackground = Color.FromArgb(91, 91, 91);
            scheme.ItemBackground2 = Color.Empty;
            scheme.ItemText = Color.White;
            scheme.ItemHotBackground = Color.FromArgb(80, 80, 80);
            scheme.ItemHotBackground2 = Color.Empty;
            scheme.ItemHotBorder = Color.FromArgb(80, 80, 80);
            scheme.ItemHotText = Color.FromArgb(247, 222, 156);
            scheme.ItemPressedText = Color.FromArgb(247, 222, 156);
            scheme.ItemPressedBackground = Color.FromArgb(91, 91, 91);
            scheme.ItemPressedBackground2 = Color.Empty;
            scheme.ItemPressedBorder = Color.FromArgb(91, 91, 91);

            scheme.ItemExpandedText = Color.FromArgb(247, 222, 156);
            scheme.ItemExpandedBackground = Color.FromArgb(91, 91, 91);
            scheme.ItemExpandedBackground2 = Color.Empty;
            scheme.ItemExpandedShadow = Color.Empty;
            scheme.ItemExpandedBorder = Color.Black;
        }

        /// <summary>
        /// Ignores senders that are not BaseItem, unnamed items and system items, then dispatches
        /// on Name; names with no case, such as mSystemSet, mComPort or lStatus, do nothing.
        /// </summary>
        private void ItemClick(object sender, EventArgs e)
        {
            BaseItem item = sender as BaseItem;
            if (item == null || item.Name == "" || item.SystemItem)
                return;

            switch (item.Name)
            {
                case "mManualDevice":
                    ManualComPortDlg();
                    break;
                case "mShutPort":
                    ShutCommPort();
                    break;
                case "mConfigSet":
                    // Passed by ref so the dialog can replace the whole configuration object, not
                    // just edit its fields.
                    ShowConfigDlg(ref this.m_tCurSysConfig);
                    break;
                case "mAutoCheckDevice":
                    ShowAutoScanDlg();
                    break;
                case "mUserCfg":
                    ShowUserMgrDlg();
                    break;
                case "llink":
                    System.Diagnostics.Process.Start("https://www.sample-optics.example");
                    break;
            }
        }

        /// <summary>
        /// Recomputes the bottom label widths from the bar's current width minus 8; with a 1240
        /// wide bar that is 1232 and 410 per label after integer division. Only widths change, and
        /// it relies on CreateToolbar having added the bar and labels under these names.
        /// </summary>
        public void LayoutBottom()
        {
            int bottomWidth = this.dotNetBarManager1.Bars["barBottom"].Width - 8;
            if (m_bIsBraviZoUser) {
                LabelItem labelLink = ((LabelItem)this.dotNetBarManager1.Bars["barBottom"].Items["llink"]);
                labelLink.Width = bottomWidth / 3;
            }

            LabelItem labelComStatus = ((LabelItem)this.dotNetBarManager1.Bars["barBottom"].Items["lStatus"]);
            labelComStatus.Width = bottomWidth / 3;

            if (m_bIsBraviZoUser) {
                LabelItem labelCompany = ((LabelItem)this.dotNetBarManager1.Bars["barBottom"].Items["lStatusCompany"]);
                labelCompany.Width = bottomWidth / 3;
            }
        }

        /// <summary>
        /// Gives HCUISet the current client size and a 1236 by 694 reference size, then each
        /// panel's position and size in that reference layout: three panels across the top, a
        /// button strip below them and the grid panel at the bottom.
        /// </summary>
        public void LayoutPanel()
        {
            HCUISet UIParam = new HCUISet();
            UIParam.SetMainUIWidthHeight(this.ClientSize.Width, this.ClientSize.Height);
            UIParam.SetMainUIOrgWidthHeight(1236, 694);
            UIParam.SetUIPoisition(1, 42, 576, 210, this.panelEx1);
            UIParam.SetUIPoisition(583, 42, 304, 210, this.panelEx2);
            UIParam.SetUIPoisition(893, 42, 342, 210, this.panelEx3);

            UIParam.SetUIPoisition(1, 263, 1234, 42, this.panelEx4);
            UIParam.SetUIPoisition(1, 308, 1235, 360, this.panelEx5);
        }

        /// <summary>
        /// Reuses one HCUISet for all five panels; each group first sets that panel's current
        /// client size and reference size, then places that panel's children with coordinates in
        /// that reference size, so the order of calls within a group matters.
        /// </summary>
        public void ResizeControl()
        {
            HCUISet UIParam = new HCUISet();
            UIParam.SetMainUIWidthHeight(this.panelEx1.ClientSize.Width, this.panelEx1.ClientSize.Height);
            UIParam.SetMainUIOrgWidthHeight(576, 210);
            UIParam.SetUIPoisition(125, 8, 132, 33, this.labelUP);
            UIParam.SetUIPoisition(275, 8, 132, 33, this.labelRT);
            UIParam.SetUIPoisition(421, 8, 132, 33, this.labelDOWN);
            UIParam.SetUIPoisition(20, 58, 24, 23, this.m_850Block);
            UIParam.SetUIPoisition(50, 55, 69, 33, this.m_850Lable);
            UIParam.SetUIPoisition(125, 45, 132, 46, this.m_850Up);
            UIParam.SetUIPoisition(275, 45, 132, 46, this.m_850RT);
            UIParam.SetUIPoisition(420, 45, 132, 46, this.m_850Down);
            UIParam.SetUIPoisition(20, 109, 24, 23, this.m_550Block);
            UIParam.SetUIPoisition(50, 106, 69, 33, this.m_550Lable);
            UIParam.SetUIPoisition(125, 99, 132, 46, this.m_550Up);
            UIParam.SetUIPoisition(275, 99, 132, 46, this.m_550RT);
            UIParam.SetUIPoisition(420, 99, 132, 46, this.m_550Down);
            UIParam.SetUIPoisition(20, 165, 24, 23, this.m_940Block);
            UIParam.SetUIPoisition(50, 165, 69, 33, this.m_940Lable);
            UIParam.SetUIPoisition(125, 154, 132, 46, this.m_940Up);
            UIParam.SetUIPoisition(275, 154, 132, 46, this.m_940RT);
            UIParam.SetUIPoisition(420, 154, 132, 46, this.m_940Down);

            UIParam.SetMainUIWidthHeight(this.panelEx2.ClientSize.Width, this.panelEx2.ClientSize.Height);
            UIParam.SetMainUIOrgWidthHeight(304, 211);
            UIParam.SetUIPoisition(2, 1, 298, 210, this.m_PlayMaterial);

            UIParam.SetMainUIWidthHeight(this.panelEx3.ClientSize.Width, this.panelEx3.ClientSize.Height);
            UIParam.SetMainUIOrgWidthHeight(338, 210);
            UIParam.SetUIPoisition(3, 2, 335, 36, this.labelNGR);
            UIParam.SetUIPoisition(3, 36, 335, 33, this.m_FailNumber);
            UIParam.SetUIPoisition(3, 72, 335, 36, this.labelPSL);
            UIParam.SetUIPoisition(3, 105, 335, 33, this.m_SuccessNumber);
            UIParam.SetUIPoisition(3, 142, 335, 36, this.labelTal);
            UIParam.SetUIPoisition(3, 176, 335, 32, this.m_TotalNumber);

            UIParam.SetMainUIWidthHeight(this.panelEx4.ClientSize.Width, this.panelEx4.ClientSize.Height);
            UIParam.SetMainUIOrgWidthHeight(1234, 42);
            UIParam.SetUIPoisition(679, 1, 160, 38, this.Counter);
            UIParam.SetUIPoisition(864, 2, 160, 38, this.ResetConter);
            UIParam.SetUIPoisition(1049, 2, 160, 38, this.ExportExcel);

            UIParam.SetMainUIWidthHeight(this.panelEx5.ClientSize.Width, this.panelEx5.ClientSize.Height);
            UIParam.SetMainUIOrgWidthHeight(1235, 360);
            UIParam.SetUIPoisition(4, 3, 1230, 336, this.RecordGridCtrl);
        }

        /// <summary>
        /// Runs after the constructor has read the configuration, so the wavelength rows, grid
        /// columns and Counter button reflect the saved settings before the scan timer and data
        /// loop start.
        /// </summary>
        public void FormMain_Load(object sender, EventArgs e)
        {
            CreateToolbar();
            SetRoleEnbale();

            // A wavelength row is enabled only when its test item setting is exactly 1.
            this.Set850nmEnbale(m_tCurSysConfig.m_uTestItem850 == 1);
            this.Set550nmEnbale(m_tCurSysConfig.m_uTestItem550 == 1);
            this.Set940nmEnbale(m_tCurSysConfig.m_uTestItem940 == 1);
            this.SetLedEnbale(false);
            this.HidGridColumns();
            this.StartTimeRunScanComm(true);

            // Started after the UI is fully set up, so the data loop does not start before the
            // controls it may update are ready.
            m_tComDataMgr.InitComDataLoopThread();
            m_bIsInitFlag = true;
            // Test mode 1 enables the Counter button; any other mode disables it.
            if (m_tCurSysConfig.m_uTestMode == 1)
            {
                CountButtonEnable(true);
            }
            else
            {
                CountButtonEnable(false);
            }
        }

        /// <summary>
        /// Same effect as setting Counter.Enabled to the argument directly.
        /// </summary>
        public void CountButtonEnable(bool m_bIsEnable)
        {
            if (m_bIsEnable)
            {
                Counter.Enabled = true;
            }
            else 
            {
                Counter.Enabled = false;
            }
        }

        /// <summary>
        /// Splits the width left after subtracting 480 fixed pixels (90+90+100+180+20) equally
        /// among the enabled wavelength columns as FillWeight. For a 1250 pixel form with two
        /// wavelengths enabled that is 770/2 = 385 each.
        /// </summary>
        public void HidGridColumns()
        {
            int m_nEqulWidth = 0;
            int m_nFillWeight = 0;
            int m_nTotalWidth = this.Width - 90 - 90 - 100 - 180-20;
            if (m_tCurSysConfig.m_uTestItem550 == 1) m_nEqulWidth++;
            if (m_tCurSysConfig.m_uTestItem850 == 1) m_nEqulWidth++;
            if (m_tCurSysConfig.m_uTestItem940 == 1) m_nEqulWidth++;
            //令每一个可见的列的宽度是相同的
            if (m_nEqulWidth == 0) m_nFillWeight = m_nTotalWidth;
            else m_nFillWeight = m_nTotalWidth/m_nEqulWidth;
            // Guards against a negative, zero or very large result; a 400 pixel form gives -80,
            // which becomes 100.
            if (m_nFillWeight <= 0 || m_nFillWeight > 3000) m_nFillWeight = 100;
            //550nm Visible
            if (m_tCurSysConfig.m_uTestItem550 == 0)
            {
                // Column 1 holds 550 nm, column 2 850 nm and column 3 940 nm; a hidden column
                // keeps its earlier FillWeight.
                RecordGridCtrl.Columns[1].Visible = false;
            }
            else 
            {
                RecordGridCtrl.Columns[1].Visible = true;
                RecordGridCtrl.Columns[1].FillWeight = m_nFillWeight;
            }
            //850nm Visible
            if (m_tCurSysConfig.m_uTestItem850 == 0)
            {
                RecordGridCtrl.Columns[2].Visible = false;
            }
            else
            {
                RecordGridCtrl.Columns[2].Visible = true;
                RecordGridCtrl.Columns[2].FillWeight = m_nFillWeight;
            }
            //940nm Visible
            if (m_tCurSysConfig.m_uTestItem940 == 0)
            {
                RecordGridCtrl.Columns[3].Visible = false;
            }
            else
            {
                RecordGridCtrl.Columns[3].Visible = true;
                RecordGridCtrl.Columns[3].FillWeight = m_nFillWeight;
            }
        }
        ////////////////////////////////////////////////////////////////////
        public void Set850nmEnbale(bool m_bEnable)
        {
            // When enabled, marks the 850 nm row red, shows the upper and lower limits with one
            // decimal and a percent sign (85 becomes "85.0%"), and leaves the reading cell grey
            // and blank. When disabled, every cell turns grey and all texts are cleared. Each
            // control is refreshed at once rather than waiting for the next paint.
            if (m_bEnable)
            {
                m_850Block.BackgroundStyle.BackColor = System.Drawing.Color.Red;
                m_850Block.Refresh();
                m_850Lable.ForeColor = System.Drawing.Color.Red;
                m_850Lable.Refresh();
                m_850Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                m_850Up.Refresh();
                m_850RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_850RT.Refresh();
                m_850Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                m_850Down.Refresh();
                m_850Up.Text = m_tCurSysConfig.m_uWaveLimitUp850.ToString("F1") + "%";
                m_850RT.Text = "";
                m_850Down.Text = m_tCurSysConfig.m_uWaveLimitDown850.ToString("F1") + "%";
            }
            else
            {
                m_850Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_850Block.Refresh();
                m_850Lable.ForeColor = System.Drawing.Color.Gray;
                m_850Lable.Refresh();
                m_850Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_850Up.Refresh();
                m_850RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_850RT.Refresh();
                m_850Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_850Down.Refresh();
                m_850Up.Text = "";
                m_850RT.Text = "";
                m_850Down.Text = "";
            }
        }

        /// <summary>
        /// Same pattern as the 850 nm row but marked green, using the 550 nm limits from
        /// m_tCurSysConfig.
        /// </summary>
        public void Set550nmEnbale(bool m_bEnable)
        {
            if (m_bEnable)
            {
                m_550Block.BackgroundStyle.BackColor = System.Drawing.Color.Green;
                m_550Block.Refresh();
                m_550Lable.ForeColor = System.Drawing.Color.Green;
                m_550Lable.Refresh();
                m_550Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                m_550Up.Refresh();
                m_550RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_550RT.Refresh();
                m_550Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                m_550Down.Refresh();
                m_550Up.Text = m_tCurSysConfig.m_uWaveLimitUp550.ToString("F1") + "%";
                m_550RT.Text = "";
                m_550Down.Text = m_tCurSysConfig.m_uWaveLimitDown550.ToString("F1") + "%";
            }
            else
            {
                m_550Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_550Block.Refresh();
                m_550Lable.ForeColor = System.Drawing.Color.Gray;
                m_550Lable.Refresh();
                m_550Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_550Up.Refresh();
                m_550RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_550RT.Refresh();
                m_550Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_550Down.Refresh();
                m_550Up.Text = "";
                m_550RT.Text = "";
                m_550Down.Text = "";
            }
        }

        /// <summary>
        /// Same pattern as the 850 nm row, also marked red, using the 940 nm limits from
        /// m_tCurSysConfig.
        /// </summary>
        public void Set940nmEnbale(bool m_bEnable)
        {
            if (m_bEnable)
            {
                m_940Block.BackgroundStyle.BackColor = System.Drawing.Color.Red;
                m_940Block.Refresh();
                m_940Lable.ForeColor = System.Drawing.Color.Red;
                m_940Lable.Refresh();
                m_940Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                m_940Up.Refresh();
                m_940RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_940RT.Refresh();
                m_940Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                m_940Down.Refresh();
                m_940Up.Text = m_tCurSysConfig.m_uWaveLimitUp940.ToString("F1") + "%";
                m_940RT.Text = "";
                m_940Down.Text = m_tCurSysConfig.m_uWaveLimitDown940.ToString("F1") + "%";
            }
            else
            {
                m_940Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_940Block.Refresh();
                m_940Lable.ForeColor = System.Drawing.Color.Gray;
                m_940Lable.Refresh();
                m_940Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_940Up.Refresh();
                m_940RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_940RT.Refresh();
                m_940Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                m_940Down.Refresh();
                m_940Up.Text = "";
                m_940RT.Text = "";
                m_940Down.Text = "";
            }
        }
    }
}
