/*
 * Records test results in the main window and keeps the grid, the in-memory export list, the
 * database and the pass/fail counters in step. SetItemToList formats one measurement into a grid
 * row, appends a matching ExcelData entry to m_ExeclList and inserts it through HCOperaDB. The
 * timestamp text written there is the key that DelteListItemByTime and DelteDBItemByTime later use
 * to remove it. A private WM_AUTORUN message, queued through PostMessage and handled in WndProc,
 * scrolls the grid to the newest row. SetRoleEnbale enables toolbar items from the logged-in
 * user's role bits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Timers;

using DevComponents.DotNetBar;
using HCCommPortLib;
using SqlLiteHelper;


namespace GALROLOR
{
    public partial class FormMain : Office2007Form
    {
        public delegate void NotifyTestResult(ref ResultStatus m_uStatus);

        public static FormMain m_uMainWnd = null;

        /// <summary>
        /// Pass byte that means the result passed. Any other value is a failure whose low three
        /// bits mark the failing readings.
        /// </summary>
        public const int TEST_PASS = 0x0010;
        /// <summary>
        /// WM_USER (0x0400) plus 100, handled only by this form's WndProc. The next three are the
        /// standard Win32 system-command message and its minimize and maximize codes.
        /// </summary>
        public const int WM_AUTORUN = 0x0400 + 100;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_MAXIMIZE = 0xF030;

        public SysConfig m_tCurSysConfig = null;
        /// <summary>
        /// Running totals shown by RefreshDataItem. DelteListItemByTime lowers them, never below
        /// zero.
        /// </summary>
        public uint m_uSuccessTolNum = 0;
        public uint m_uFailTolNum = 0;
        public uint m_uFullCounter = 0;

        public enum stylexls
        {
            头,
            url,
            时间,
            数字,
            钱,
            百分比,
            中文大写,
            科学计数法,
            默认
        }

        #region 查询设备
        //添加数据到LIST表头
        public void SetItemToList(uint m_uPointer, float m_fCaptureValueA, float m_fCaptureValueB, 
            float m_fCaptureValueC, byte m_bIsPass, bool m_bIsOverConterTotalFlag)
        {
            DateTime dt = System.DateTime.Now;
            if (this.RecordGridCtrl == null)
                return;
            // The row count before the add becomes the number shown in the first column.
            int m_iLessonGridCtrlCount = this.RecordGridCtrl.Rows.Count;

            string m_sTestResultA, m_sTestResultB, m_sTestResultC, m_sTestPass;
            // With the over-count flag set, the readings show as "--" and are stored below as 255
            // instead of the captured values.
            if (m_bIsOverConterTotalFlag)
            {
                m_sTestResultA = "--";
                m_sTestResultB = "--";
                m_sTestResultC = "--";
            }
            else
            {
                // Readings arrive as percentages, so they are divided by 100 for the P1 format,
                // which multiplies back and keeps one decimal. For example, 87.5 becomes 0.875 and
                // displays as 87.5 with a culture-placed percent sign.
                m_sTestResultA = string.Format("{0:P1}",m_fCaptureValueA / 100);
                m_sTestResultB = string.Format("{0:P1}", m_fCaptureValueB / 100);
                m_sTestResultC = string.Format("{0:P1}", m_fCaptureValueC / 100);
            }

            if (m_bIsPass == TEST_PASS)
                m_sTestPass = "合格";
            else
                m_sTestPass = "不合格";

            DataGridViewRow m_tItemRow = new DataGridViewRow();
            if (m_tItemRow == null)
                return;
            m_tItemRow.CreateCells(this.RecordGridCtrl);
            m_tItemRow.Cells[0].Value = m_iLessonGridCtrlCount;
            m_tItemRow.Cells[1].Value = m_sTestResultA;
            m_tItemRow.Cells[2].Value = m_sTestResultB;
            m_tItemRow.Cells[3].Value = m_sTestResultC;
            m_tItemRow.Cells[4].Value = m_sTestPass;
            m_tItemRow.Cells[5].Value = dt.ToString("yyyy-MM-dd HH:mm:ss");
            m_tItemRow.Cells[6].Value = "删除";
            // The delete cell carries the record number in its Tag.
            m_tItemRow.Cells[6].Tag = m_uPointer;

            // For a failure, bit 0x01 reddens column 1, 0x02 column 2 and 0x04 column 3, and the
            // result column is always red. Example: 0x05 marks columns 1 and 3.
            if(m_bIsPass != TEST_PASS)
            {
                if ((m_bIsPass & 0x01) == 0x01)
                    m_tItemRow.Cells[1].Style.ForeColor = Color.Red;
                if((m_bIsPass & 0x02) == 0x02)
                    m_tItemRow.Cells[2].Style.ForeColor = Color.Red;
                if((m_bIsPass & 0x04) == 0x04)
                    m_tItemRow.Cells[3].Style.ForeColor = Color.Red;
                m_tItemRow.Cells[4].Style.ForeColor = Color.Red;
            }

            this.RecordGridCtrl.Rows.Add(m_tItemRow);

            // Queued after Rows.Add so the scroll runs once the new row exists.
            PostMessage(this.Handle, WM_AUTORUN, 1688, 1688);


            ExcelData tExcelData = new ExcelData();
            if (tExcelData == null)
                return;
            tExcelData.m_uNO = m_uPointer;
            tExcelData.m_bPass = m_bIsPass;
            if (m_bIsOverConterTotalFlag)
            {
                tExcelData.m_fTestValueA = 255;
                tExcelData.m_fTestValueB = 255;
                tExcelData.m_fTestValueC = 255;
            }
            else
            {
                tExcelData.m_fTestValueA = m_fCaptureValueA;
                tExcelData.m_fTestValueB = m_fCaptureValueB;
                tExcelData.m_fTestValueC = m_fCaptureValueC;
            }

            // The delete methods match on this exact text, and QueryDataItem formats stored times
            // the same way, so this format must stay in step with both.
            tExcelData.m_cDateTm = dt.ToString("yyyy-MM-dd HH:mm:ss");
            tExcelData.m_uNO = m_uPointer;
            // Without the export list, the row stays in the grid but is neither listed nor written
            // to the database.
            if (m_ExeclList == null)
                return;
            m_ExeclList.Add(tExcelData);

            //插入表数据库
            HCOperaDB tHCOperaDB = new HCOperaDB();
            // Values are stored as one-decimal text, so the 255 placeholder becomes "255.0".
            tHCOperaDB.AddDataItemToDB(tExcelData.m_fTestValueA.ToString("f1"), tExcelData.m_fTestValueB.ToString("f1"), tExcelData.m_fTestValueC.ToString("f1"), tExcelData.m_bPass, tExcelData.m_cDateTm);
        }

        //查询设备
        public void QueryDevice()
        {
            // Sends nothing unless querying is switched on and the port exists and is open.
            if (!m_bQueryFlag || m_CommPort == null)
                return;
            if (!m_CommPort.Opened)
                return;
            m_CommPort.Write(m_cSearchCommand, 11);
        }


        //删除列表数据结构
        public void DelteListItemByTime(string m_sTime)
        {
            if (string.IsNullOrEmpty(m_sTime))
                return;
            if (m_ExeclList == null)
                return;
            // Only the first entry with a matching timestamp is removed. The loop must break right
            // after Remove, because changing a List during foreach makes the next iteration throw.
            foreach (var m_TempItem in m_ExeclList)
            {
                if (m_TempItem.m_cDateTm == m_sTime)
                {
                    //删除成功
                    if (m_TempItem.m_bPass == TEST_PASS)
                        m_uSuccessTolNum = (m_uSuccessTolNum <= 0) ? 0 : --m_uSuccessTolNum;
                    else
                        m_uFailTolNum = (m_uFailTolNum <= 0) ? 0 : --m_uFailTolNum;
                    
                    m_ExeclList.Remove(m_TempItem);
                    break;
                }
            }

        }
        //删除数据库数据结构
        public void DelteDBItemByTime(string m_sTime)
        {
            if (string.IsNullOrEmpty(m_sTime))
                return;
            HCOperaDB tHCOperaDB = new HCOperaDB();
            tHCOperaDB.DeleteItemByTime(m_sTime);
        }
        
        public void RefreshDataItem()
        {
            m_TotalNumber.Text = (m_uSuccessTolNum + m_uFailTolNum).ToString();
            m_SuccessNumber.Text = (m_uSuccessTolNum).ToString();
            m_FailNumber.Text = (m_uFailTolNum).ToString();
        }

        public void SetRoleEnbale()
        {
            // The checks run in order, and later ones override earlier ones. Role 0 or bit 0x01
            // disables both items, bit 0x02 re-enables the configuration item, and the two listed
            // user IDs enable both. Example: role 3 first disables both, then the 0x02 check
            // enables configuration, leaving only the submenu item off.
            if (Program.m_tUser.m_iUsrRole == 0)
            {
                //删除数据
                ButtonItem UserCfgButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                UserCfgButton.Enabled = false;
                ButtonItem ConfigButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[1];
                ConfigButton.Enabled = false;
            }
            if ((Program.m_tUser.m_iUsrRole & 0x01) == 0x01)
            {
                //删除数据
                ButtonItem UserCfgButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                UserCfgButton.Enabled = false;
                ButtonItem ConfigButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[1];
                ConfigButton.Enabled = false;
            }
            if ((Program.m_tUser.m_iUsrRole & 0x02) == 0x02)
            {
                //删除数据
                ButtonItem UserCfgButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                UserCfgButton.Enabled = false;
                ButtonItem ConfigButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[1];
                ConfigButton.Enabled = true;
            }
            if ((Program.m_tUser.m_iUsrRole & 0x03) == 0x03)
            {
                //删除数据
                ButtonItem UserCfgButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                UserCfgButton.Enabled = false;
                ButtonItem ConfigButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[1];
                ConfigButton.Enabled = true;
            }
            if(Program.m_tUser.m_sUsrIDShow == "admin" || Program.m_tUser.m_sUsrIDShow == "888888")
            {
                //删除数据
                ButtonItem UserCfgButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                UserCfgButton.Enabled = true;
                ButtonItem ConfigButton = (ButtonItem)dotNetBarManager1.Bars[0].Items[1];
                ConfigButton.Enabled = true;
            }

        }
        #endregion

        //经窗口消息循环把消息送到WndProc
        public void PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            // Despite the name, no Win32 message is sent. BeginInvoke queues a delegate that
            // builds a Message and calls WndProc on the UI thread, and returns at once. It needs
            // the form's handle to exist.
            BeginInvoke(new MethodInvoker(delegate
            {
                System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(hWnd, Msg, (IntPtr)wParam, (IntPtr)lParam);
                WndProc(ref m);
            }));
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // WM_AUTORUN is handled here and never reaches base.WndProc. Making the last row the
            // first displayed one brings the newest record into view.
            if (m.Msg == WM_AUTORUN)
            {
                if (this.RecordGridCtrl.Handle == IntPtr.Zero)
                    return;

                if (this.RecordGridCtrl.Rows.Count > 0)
                {
                    this.RecordGridCtrl.FirstDisplayedScrollingRowIndex = this.RecordGridCtrl.Rows.Count - 1;
                }
            }
            else
            {
                if (m.Msg == WM_SYSCOMMAND)
                {
                    if (m.WParam.ToInt32() == SC_MINIMIZE)
                    {
                    }
                    if (m.WParam.ToInt32() == SC_MAXIMIZE)
                    {
                        // Runs before base.WndProc handles the maximize, so the window has not yet
                        // been resized.
                        LayoutBottom();
                    }
                }
                base.WndProc(ref m);
            }
        }

        private void FormMain_Deactivate(object sender, EventArgs e)
        {
            
        }
    }

}
