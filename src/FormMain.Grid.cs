/*
 * Partial form logic for a tester that measures three wavelengths (550, 850 and 940). It reflects
 * the serial link state in the menus and result cells. It loads test parameters from
 * SystemConfig.ini, reads stored records from SQLite into an ExcelData list and shows them in
 * RecordGridCtrl with a per-row delete button. It also exports that list to an .xls file. The
 * record list, the pass/fail counters and m_tCurSysConfig are shared between the loading, display,
 * delete and export paths. ReadIniConfig must run before SetLedEnbale or ShowConfig, since both
 * read the test-item flags and limits it fills in.
 */
namespace GALROLOR
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Ini;
    using NPOI.HSSF.UserModel;
    using NPOI.HSSF.Util;
    using NPOI.SS.UserModel;
    using HCCommPortLib;
    using SqlLiteHelper;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FormMain : Office2007Form
    {
        /// <summary>
        /// Switches the UI between connected and disconnected states. The menu items are taken by
        /// position from the first item of bar 0: sub-item 0 is manual device selection, 1 is
        /// auto-check, 2 is shut-port and 4 shows the port tip. A result cell is touched only when
        /// its test item flag equals exactly 1, so a value such as 2 leaves that cell as it was.
        /// </summary>
        public void SetLedEnbale(bool m_bEnable)
        {
            // Connected: shut-port becomes usable and both ways of opening a port are locked, so a
            // second port cannot be opened while one is active.
            if (m_bEnable)
            {
                LabelItem labelComStatus = (LabelItem)this.dotNetBarManager1.Bars["barBottom"].Items["lStatus"];
                labelComStatus.Image = Properties.Resources.Success;
                ButtonItem shutPortItem = (ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[2];
                shutPortItem.Enabled = true;
                ButtonItem manualDeviceItem = (ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[0];
                manualDeviceItem.Enabled = false;
                ButtonItem autoCheckItem = (ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[1];
                autoCheckItem.Enabled = false;
                ButtonItem comPortItem = (ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[4];
                comPortItem.Text = "连接串口:" + this.m_sComPortTip;
                // PlayDeviceStatus runs before the result cells are cleared, so the cells are
                // blanked after any device status has been drawn.
                this.PlayDeviceStatus();
                if (this.m_tCurSysConfig.m_uTestItem550 == 1)
                {
                    // A transparent back colour with empty text marks an enabled channel as ready
                    // and awaiting a new measurement; Refresh repaints it at once instead of
                    // waiting for the next paint cycle.
                    this.m_550RT.BackgroundStyle.BackColor = Color.Transparent;
                    this.m_550RT.Text = "";
                    this.m_550RT.Refresh();
                }
                if (this.m_tCurSysConfig.m_uTestItem850 == 1)
                {
                    this.m_850RT.BackgroundStyle.BackColor = Color.Transparent;
                    this.m_850RT.Text = "";
                    this.m_850RT.Refresh();
                }
                if (this.m_tCurSysConfig.m_uTestItem940 == 1)
                {
                    this.m_940RT.BackgroundStyle.BackColor = Color.Transparent;
                    this.m_940RT.Text = "";
                    this.m_940RT.Refresh();
                }
            }
            else
            {
                // The tip is reset before it is shown below, so the port menu item shows the
                // "none" text instead of the last connected port.
                this.m_sComPortTip = "无";
                LabelItem labelComStatus = (LabelItem)this.dotNetBarManager1.Bars["barBottom"].Items["lStatus"];
                labelComStatus.Image = Properties.Resources.Fail;
                ButtonItem shutPortItem = (ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[2];
                shutPortItem.Enabled = false;
                ButtonItem manualDeviceItem = (ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[0];
                manualDeviceItem.Enabled = true;
                ButtonItem autoCheckItem = (ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[1];
                autoCheckItem.Enabled = true;
                ButtonItem comPortItem = (ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[4];
                comPortItem.Text = "连接串口:" + this.m_sComPortTip;
                if (this.m_tCurSysConfig.m_uTestItem550 == 1)
                {
                    // Grey marks each enabled channel as unavailable while no port is open.
                    this.m_550RT.BackgroundStyle.BackColor = Color.Gray;
                    this.m_550RT.Text = "";
                    this.m_550RT.Refresh();
                }
                if (this.m_tCurSysConfig.m_uTestItem850 == 1)
                {
                    this.m_850RT.BackgroundStyle.BackColor = Color.Gray;
                    this.m_850RT.Text = "";
                    this.m_850RT.Refresh();
                }
                if (this.m_tCurSysConfig.m_uTestItem940 == 1)
                {
                    this.m_940RT.BackgroundStyle.BackColor = Color.Gray;
                    this.m_940RT.Text = "";
                    this.m_940RT.Refresh();
                }
                this.m_PlayMaterial.Text = "";
                this.m_PlayMaterial.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// Hides the tray icon and brings the window back at normal size. The (object, bool)
        /// signature fits a wait-handle callback, where timeout tells whether the wait expired.
        /// </summary>
        private void OnProgramStarted(object state, bool timeout)
        {
            this.notifyIcon1.Visible = false;
            base.Show();
            base.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The layout steps run between SuspendLayout and ResumeLayout, so the panel, controls,
        /// grid columns and bottom area are rearranged in one pass. A maximized window is always
        /// laid out again. A normal-size window is laid out only once m_bIsInitFlag is set, and a
        /// minimized window is left untouched.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Maximized)
            {
                base.SuspendLayout();
                this.LayoutPanel();
                this.ResizeControl();
                this.HidGridColumns();
                this.LayoutBottom();
                base.ResumeLayout();
            }
            else if (base.WindowState == FormWindowState.Normal)
            {
                if (this.m_bIsInitFlag)
                {
                    base.SuspendLayout();
                    this.LayoutPanel();
                    this.ResizeControl();
                    this.HidGridColumns();
                    this.LayoutBottom();
                    base.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Restores the window from the tray only when it is minimized, puts it back in the taskbar
        /// and sets m_bTaskFlag; a double-click at any other time does nothing.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Minimized)
            {
                this.Show();
                base.WindowState = FormWindowState.Normal;
                this.notifyIcon1.Visible = false;
                base.ShowInTaskbar = true;
                this.m_bTaskFlag = true;
            }
        }

        /// <summary>
        /// Sets the close flag and clears the comm-init flag before the port is shut. The
        /// message-loop thread of m_tComDataMgr is freed last, after the port is closed.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.m_bCloseWndFlag = true;
            this.notifyIcon1.Visible = false;
            this.m_bCommInitFlag = false;
            this.ShutCommPort();
            this.m_tComDataMgr.FreeComDataMsgLoopThread();
        }

        /// <summary>
        /// Reads the password, the register code and the current test configuration from
        /// SystemConfig.ini beside the executable. Each numeric key goes through ushort.Parse or
        /// float.Parse, which throw when a key is missing, empty or out of range. float.Parse also
        /// uses the current culture's decimal separator, so a value written as "1.5" may fail to
        /// parse under a comma-decimal culture.
        /// </summary>
        private void ReadIniConfig()
        {
            IniFile file = new IniFile(AppDomain.CurrentDomain.BaseDirectory + @"SystemConfig.ini");
            this.m_sPassword = file.IniReadValue("DECCODEREC", "PwdCode");
            this.g_sRegisterCode = file.IniReadValue("License", "code");
            this.m_tCurSysConfig.m_uTestItem550 = ushort.Parse(file.IniReadValue("TESTCURCONFIG", "TESTITEM550"));
            this.m_tCurSysConfig.m_uTestItem850 = ushort.Parse(file.IniReadValue("TESTCURCONFIG", "TESTITEM850"));
            this.m_tCurSysConfig.m_uTestItem940 = ushort.Parse(file.IniReadValue("TESTCURCONFIG", "TESTITEM940"));
            this.m_tCurSysConfig.m_uWaveLimitUp550 = float.Parse(file.IniReadValue("TESTCURCONFIG", "TESTUP550"));
            this.m_tCurSysConfig.m_uWaveLimitDown550 = float.Parse(file.IniReadValue("TESTCURCONFIG", "TESTDOWN550"));
            this.m_tCurSysConfig.m_uWaveLimitUp850 = float.Parse(file.IniReadValue("TESTCURCONFIG", "TESTUP850"));
            this.m_tCurSysConfig.m_uWaveLimitDown850 = float.Parse(file.IniReadValue("TESTCURCONFIG", "TESTDOWN850"));
            this.m_tCurSysConfig.m_uWaveLimitUp940 = float.Parse(file.IniReadValue("TESTCURCONFIG", "TESTUP940"));
            this.m_tCurSysConfig.m_uWaveLimitDown940 = float.Parse(file.IniReadValue("TESTCURCONFIG", "TESTDOWN940"));
            this.m_tCurSysConfig.m_uTestMode = ushort.Parse(file.IniReadValue("TESTCURCONFIG", "TESTMODE"));
            this.m_tCurSysConfig.m_uPassNum = ushort.Parse(file.IniReadValue("TESTCURCONFIG", "TESTPASSNUM"));
            this.m_tCurSysConfig.m_uFailNum = ushort.Parse(file.IniReadValue("TESTCURCONFIG", "TESTFAILNUM"));
            this.m_tCurSysConfig.m_uWaveOffset = float.Parse(file.IniReadValue("TESTCURCONFIG", "TESTOFFSETV"));
            this.m_tCurSysConfig.m_uTotalNum = ushort.Parse(file.IniReadValue("TESTCURCONFIG", "TESTTOTALNUM"));
        }

        /// <summary>
        /// Rebuilds m_ExeclList from the rows returned by HCOperaDB.QueryDataItem and returns true
        /// when at least one row was loaded. A null list, a null DataSet, a DataSet with no table
        /// or an empty first table all return false. In those cases the list may already be
        /// cleared, and the counters and labels are left unchanged.
        /// </summary>
        public bool ReadListItemFromSQLite(ref List<ExcelData> m_ExeclList, ref uint m_uSuccessNum, ref uint m_uFailNum)
        {
            bool m_bHaveItem = false;
            if (m_ExeclList == null)
            {
                return m_bHaveItem;
            }
            m_ExeclList.Clear();
            HCOperaDB db = new HCOperaDB();
            // Records are numbered from 1 in query order, so the third row gets number 3.
            uint m_uIndex = 1;
            DataSet dataSet = db.QueryDataItem();
            if (dataSet == null)
            {
                return m_bHaveItem;
            }
            if (dataSet.Tables.Count <= 0)
            {
                return m_bHaveItem;
            }
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    ExcelData item = new ExcelData();
                    item.m_uNO = (uint)(i + 1);
                    // Each column is read only when not DBNull, so a missing value keeps the
                    // ExcelData default. A non-null value that is not a valid number throws from
                    // float.Parse or byte.Parse.
                    if (dataSet.Tables[0].Rows[i]["Tst_VA"] != DBNull.Value)
                    {
                        item.m_fTestValueA = float.Parse(dataSet.Tables[0].Rows[i]["Tst_VA"].ToString());
                    }
                    if (dataSet.Tables[0].Rows[i]["Tst_VB"] != DBNull.Value)
                    {
                        item.m_fTestValueB = float.Parse(dataSet.Tables[0].Rows[i]["Tst_VB"].ToString());
                    }
                    if (dataSet.Tables[0].Rows[i]["Tst_VC"] != DBNull.Value)
                    {
                        item.m_fTestValueC = float.Parse(dataSet.Tables[0].Rows[i]["Tst_VC"].ToString());
                    }
                    if (dataSet.Tables[0].Rows[i]["Tst_Pass"] != DBNull.Value)
                    {
                        item.m_bPass = byte.Parse(dataSet.Tables[0].Rows[i]["Tst_Pass"].ToString());
                    }
                    // Only an exact match with TEST_PASS counts as a pass; any other byte,
                    // including a missing one left at its default, adds to the fail count. Both
                    // counters are incremented from whatever the caller passed in, so the caller
                    // must zero them first to get fresh totals.
                    if (item.m_bPass == TEST_PASS)
                    {
                        m_uSuccessNum++;
                    }
                    else
                    {
                        m_uFailNum++;
                    }
                    if (dataSet.Tables[0].Rows[i]["Tst_Tm"] != DBNull.Value)
                    {
                        item.m_cDateTm = dataSet.Tables[0].Rows[i]["Tst_Tm"].ToString();
                    }
                    item.m_uNO = m_uIndex;
                    m_uIndex++;
                    m_ExeclList.Add(item);
                    m_bHaveItem = true;
                }
                // The labels show the accumulated counters, and the total is their sum. For
                // example, 7 fails and 13 passes show 20.
                this.m_FailNumber.Text = m_uFailNum.ToString();
                this.m_SuccessNumber.Text = m_uSuccessNum.ToString();
                this.m_TotalNumber.Text = (m_uFailNum + m_uSuccessNum).ToString();
                return m_bHaveItem;
            }
            return m_bHaveItem;
        }

        /// <summary>
        /// Runs before each button cell in the column paints and sets the orange colour table on
        /// the column. The sender must be the column itself, or nothing changes.
        /// </summary>
        private void XBttonCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
            DataGridViewButtonXColumn column = sender as DataGridViewButtonXColumn;
            if (column != null)
            {
                column.ColorTable = eButtonColor.OrangeWithBackground;
            }
        }

        /// <summary>
        /// Deletes the record behind the clicked delete button. The row's time text in column 5 is
        /// the key used to remove the matching database entry and list item. Afterwards the data is
        /// refreshed, the column is repainted and the remaining rows are renumbered. Clicks on the
        /// grid's new-entry row are ignored.
        /// </summary>
        private void XButtonClick(object sender, EventArgs e)
        {
            DataGridViewButtonXCell cell = this.RecordGridCtrl.CurrentCell as DataGridViewButtonXCell;
            if (cell != null)
            {
                string m_sTime = "";
                DataGridViewRow row = this.RecordGridCtrl.Rows[cell.RowIndex];
                if (!row.IsNewRow)
                {
                    if (row != null)
                    {
                        this.RecordGridCtrl.Rows.Remove(row);
                    }
                    m_sTime = row.Cells[5].Value.ToString();
                    this.DelteDBItemByTime(m_sTime);
                    this.DelteListItemByTime(m_sTime);
                    this.RefreshDataItem();
                    this.RecordGridCtrl.InvalidateColumn(this.Contact.Index);
                    this.ResetListItem();
                }
            }
        }

        /// <summary>
        /// Renumbers column 0 from 1 upward and treats the last grid row as the new-entry row. With
        /// 5 rows, rows 0 to 3 get "1" to "4" and the last row is skipped. With 0 or 1 rows nothing
        /// is written.
        /// </summary>
        public void ResetListItem()
        {
            int m_iItemCount;
            int rowCount = this.RecordGridCtrl.RowCount;
            if (rowCount > 1)
            {
                m_iItemCount = this.RecordGridCtrl.RowCount - 1;
            }
            else
            {
                m_iItemCount = 0;
            }
            int index = 0;
            while (index < m_iItemCount)
            {
                this.RecordGridCtrl.Rows[index].Cells[0].Value = (index + 1).ToString();
                index++;
            }
        }

        /// <summary>
        /// Sets up column 6 as the delete-button column. The buttons are enabled only when bit 0 of
        /// the signed-in user's role is set; a role of 3 enables them, a role of 2 does not. The
        /// paint and click handlers are attached on every call, so calling it more than once adds
        /// the handlers again.
        /// </summary>
        private void XGridInitialize()
        {
            DataGridViewButtonXColumn column = this.RecordGridCtrl.Columns[6] as DataGridViewButtonXColumn;
            if (column != null)
            {
                column.Style = eDotNetBarStyle.OfficeXP;
                if ((Program.m_tUser.m_iUsrRole & 1) == 1)
                {
                    column.Enabled = true;
                }
                else
                {
                    column.Enabled = false;
                }
                // With UseColumnTextForButtonValue off, each cell shows its own Value, which
                // LoadItemToSuperGrid sets to the delete caption.
                column.UseColumnTextForButtonValue = false;
                column.BeforeCellPaint += new EventHandler<BeforeCellPaintEventArgs>(this.XBttonCellPaint);
                column.Click += new EventHandler<EventArgs>(this.XButtonClick);
            }
        }

        /// <summary>
        /// Clears the grid and adds one row per ExcelData in list order, then scrolls so the
        /// newest, last row is in view. The loop over columns 0 to 6 assumes the grid has at least
        /// seven columns.
        /// </summary>
        public void LoadItemToSuperGrid(ref List<ExcelData> m_ExeclList)
        {
            this.RecordGridCtrl.RowHeadersVisible = false;
            this.RecordGridCtrl.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.RecordGridCtrl.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.XGridInitialize();
            this.RecordGridCtrl.ReadOnly = true;
            for (int i = 0; i < 7; i++)
            {
                this.RecordGridCtrl.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.RecordGridCtrl.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.RecordGridCtrl.Columns[i].ReadOnly = false;
                this.RecordGridCtrl.Columns[i].ReadOnly = true;
                this.RecordGridCtrl.Columns[i].ReadOnly = false;
            }
            this.RecordGridCtrl.Rows.Clear();
            foreach (ExcelData data in m_ExeclList)
            {
                string m_sTestResultA;
                string m_sTestResultB;
                string m_sTestResultC;
                // A stored value of 255 is a marker for "not measured" and is shown as "--". Other
                // values are percent numbers scaled down for the P1 format: 12.3 becomes 0.123,
                // which prints with one decimal as about 12.3%, with the exact symbol placement
                // set by the current culture.
                if (data.m_fTestValueA != 255f)
                {
                    m_sTestResultA = string.Format("{0:P1}", data.m_fTestValueA / 100f);
                }
                else
                {
                    m_sTestResultA = "--";
                }
                if (data.m_fTestValueB != 255f)
                {
                    m_sTestResultB = string.Format("{0:P1}", data.m_fTestValueB / 100f);
                }
                else
                {
                    m_sTestResultB = "--";
                }
                if (data.m_fTestValueC != 255f)
                {
                    m_sTestResultC = string.Format("{0:P1}", data.m_fTestValueC / 100f);
                }
                else
                {
                    m_sTestResultC = "--";
                }
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.CreateCells(this.RecordGridCtrl);
                dataGridViewRow.Cells[0].Value = data.m_uNO;
                dataGridViewRow.Cells[1].Value = m_sTestResultA;
                dataGridViewRow.Cells[2].Value = m_sTestResultB;
                dataGridViewRow.Cells[3].Value = m_sTestResultC;
                // m_bPass is a bit mask with one bit per channel: bit 1 colours column 1, bit 2
                // column 2 and bit 4 column 3 red. A value of 5 therefore reddens columns 1 and 3.
                if ((data.m_bPass & 1) == 1)
                {
                    dataGridViewRow.Cells[1].Style.ForeColor = Color.Red;
                }
                if ((data.m_bPass & 2) == 2)
                {
                    dataGridViewRow.Cells[2].Style.ForeColor = Color.Red;
                }
                if ((data.m_bPass & 4) == 4)
                {
                    dataGridViewRow.Cells[3].Style.ForeColor = Color.Red;
                }
                // The verdict column compares the whole byte with TEST_PASS, matching how
                // ReadListItemFromSQLite counts passes.
                dataGridViewRow.Cells[4].Value = (data.m_bPass == TEST_PASS) ? "合格" : "不合格";
                if (data.m_bPass != TEST_PASS)
                {
                    dataGridViewRow.Cells[4].Style.ForeColor = Color.Red;
                }
                dataGridViewRow.Cells[5].Value = data.m_cDateTm.ToString();
                dataGridViewRow.Cells[6].Value = "删除";
                // The tag keeps the record number with the delete button, while the delete path
                // itself finds the record by the time text in column 5.
                dataGridViewRow.Cells[6].Tag = data.m_uNO;
                this.RecordGridCtrl.Rows.Add(dataGridViewRow);
            }
            if (this.RecordGridCtrl.Rows.Count > 0)
            {
                this.RecordGridCtrl.FirstDisplayedScrollingRowIndex = this.RecordGridCtrl.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Builds a new cell style, and three fonts, in the workbook on each call. Every style
        /// shares dotted top and bottom borders in blue, hair left and right borders, left
        /// alignment, vertical centring and wrapped text. The enum then picks the data format and
        /// font. An enum value not covered by the switch returns the base style with the workbook's
        /// default font.
        /// </summary>
        private static ICellStyle Getcellstyle(IWorkbook wb, stylexls xlsStyle)
        {
            ICellStyle style = wb.CreateCellStyle();
            IFont headFont = wb.CreateFont();
            headFont.FontHeightInPoints = 10;
            headFont.FontName = "微软雅黑";
            IFont textFont = wb.CreateFont();
            textFont.FontName = "微软雅黑";
            IFont urlFont = wb.CreateFont();
            urlFont.Color = HSSFColor.Blue.Index;
            urlFont.IsItalic = true;
            urlFont.FontName = "微软雅黑";
            style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Dotted;
            style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Hair;
            style.BorderRight = NPOI.SS.UserModel.BorderStyle.Hair;
            style.BorderTop = NPOI.SS.UserModel.BorderStyle.Dotted;
            style.BottomBorderColor = HSSFColor.Blue.Index;
            style.TopBorderColor = HSSFColor.Blue.Index;
            style.FillForegroundColor = HSSFColor.White.Index;
            style.FillBackgroundColor = HSSFColor.Blue.Index;
            style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            style.WrapText = true;
            style.Indention = 0;
            switch (xlsStyle)
            {
                case stylexls.头:
                    style.SetFont(headFont);
                    return style;

                case stylexls.时间:
                    {
                        // Custom patterns such as this date format need the workbook's
                        // IDataFormat, while the "0.00", "0.00%" and "0.00E+00" cases use built-in
                        // HSSF format indices.
                        IDataFormat format = wb.CreateDataFormat();
                        style.DataFormat = format.GetFormat("yyyy/mm/dd");
                        style.SetFont(textFont);
                        return style;
                    }
                case stylexls.数字:
                    style.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00");
                    style.SetFont(textFont);
                    return style;

                case stylexls.钱:
                    {
                        IDataFormat format = wb.CreateDataFormat();
                        style.DataFormat = format.GetFormat("￥#,##0");
                        style.SetFont(textFont);
                        return style;
                    }
                case stylexls.url:
                    urlFont.Underline = FontUnderlineType.Single;
                    style.SetFont(urlFont);
                    return style;

                case stylexls.百分比:
                    style.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00%");
                    style.SetFont(textFont);
                    return style;

                case stylexls.中文大写:
                    {
                        IDataFormat format = wb.CreateDataFormat();
                        // This pattern asks the spreadsheet program to show digits in a Chinese
                        // numeral form.
                        style.DataFormat = format.GetFormat("[DbNum2][$-804]0");
                        style.SetFont(textFont);
                        return style;
                    }
                case stylexls.科学计数法:
                    style.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00E+00");
                    style.SetFont(textFont);
                    return style;

                case stylexls.默认:
                    style.SetFont(textFont);
                    return style;
            }
            return style;
        }

        /// <summary>
        /// Shows the upper and lower limits of each wavelength from m_tCurSysConfig and resets the
        /// three result cells to "0". The limits appear as float.ToString output in the current
        /// culture.
        /// </summary>
        private void ShowConfig()
        {
            this.m_850Up.Text = this.m_tCurSysConfig.m_uWaveLimitUp850.ToString();
            this.m_850RT.Text = "0";
            this.m_850Down.Text = this.m_tCurSysConfig.m_uWaveLimitDown850.ToString();
            this.m_550Up.Text = this.m_tCurSysConfig.m_uWaveLimitUp550.ToString();
            this.m_550RT.Text = "0";
            this.m_550Down.Text = this.m_tCurSysConfig.m_uWaveLimitDown550.ToString();
            this.m_940Up.Text = this.m_tCurSysConfig.m_uWaveLimitUp940.ToString();
            this.m_940RT.Text = "0";
            this.m_940Down.Text = this.m_tCurSysConfig.m_uWaveLimitDown940.ToString();
        }

        private void ExportExcel_Click(object sender, EventArgs e)
        {
            this.ExportExcelItem();
        }

        /// <summary>
        /// Exports only when the shared record list exists and holds at least one item, so an empty
        /// grid opens no save dialog.
        /// </summary>
        private void ExportExcelItem()
        {
            if (this.m_ExeclList == null)
            {
                return;
            }
            if (this.m_ExeclList.Count > 0)
            {
                this.ExportDataExcel(ref this.m_ExeclList);
            }
        }

        /// <summary>
        /// Suggests a file name of GM followed by the current year, month, day, hour and minute in
        /// fixed widths. For example, 14:05 ends the name in 1405 before ".xls". Cancelling the
        /// dialog leaves the path empty, and nothing is written.
        /// </summary>
        private void ExportDataExcel(ref List<ExcelData> m_ExeclList)
        {
            if (m_ExeclList != null)
            {
                DateTime now = DateTime.Now;
                string m_sSavePath = "";
                string fileName = string.Format("GM{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}.xls", now.Year, now.Month, now.Day, now.Hour, now.Minute);
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "All Files(*.xls)|*.xls";
                dialog.FileName = fileName;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_sSavePath = dialog.FileName;
                }
                else
                {
                    m_sSavePath = "";
                }
                if (!string.IsNullOrEmpty(m_sSavePath))
                {
                    // CreateExcel receives the signed-in user, the current configuration and the
                    // running pass and fail totals, so the exported file can carry them next to
                    // the records.
                    this.CreateExcel(ref m_ExeclList, m_sSavePath, ref Program.m_tUser, ref this.m_tCurSysConfig, this.m_uSuccessTolNum, this.m_uFailTolNum);
                }
            }
        }
    }
}
