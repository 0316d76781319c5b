/*
 * Device communication and report export for the main form: opening and closing the serial port,
 * parsing incoming frames, dispatching device events to the UI, and writing an .xls test report.
 * Received frames go through CommDataArrived, which validates them and pushes measurement frames
 * onto a message queue; a static callback, NotifyCallback, later turns result events into label
 * updates and list rows through the mode-specific Show…Status methods. Port state is shared
 * through m_CommPort, m_bCommInitFlag, m_bTimeOutStartFlag and m_dLastTickCount. CreateExcel
 * builds a fixed header block and then one row per stored record, with only the enabled wavebands
 * (550, 850, 940 nm) as columns.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALROLOR
{
   public partial class FormMain
   {
       /* 生成excel */
       public void CreateExcel(ref List<ExcelData> m_ExeclList, string FileName, ref UserInfo m_tUser,ref SysConfig m_tSysConfig, uint m_uPassNum, uint m_uFailNum)
       {
           // The band count is taken from the m_tCurSysConfig field, while the limit values come
           // from the m_tSysConfig parameter. Report layout: row 0 tester, row 1 wavebands, rows
           // 2–3 upper and lower limits, rows 4–6 pass, fail and total counts, row 7 blank, row 8
           // column headers, and data from row 9.
           uint m_uTestNum = 0;
           uint m_uTestIndex = 0;
           int i = 0;
           /* 得到波段测试项数 */
           if (m_tCurSysConfig.m_uTestItem550 == 1)m_uTestNum++;
           if (m_tCurSysConfig.m_uTestItem850 == 1)m_uTestNum++;
           if (m_tCurSysConfig.m_uTestItem940 == 1)m_uTestNum++;

           NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();//创建工文档
           NPOI.SS.UserModel.ISheet m_Execlsheet = workbook.CreateSheet("Sheet1");//创建工作表
           // This one red italic style object is shared by every highlighted data cell. Any change
           // made to it through one cell shows up on all of them.
           NPOI.SS.UserModel.ICellStyle style = workbook.CreateCellStyle();
           NPOI.SS.UserModel.IFont font = workbook.CreateFont();
           font.Color = NPOI.HSSF.Util.HSSFColor.Red.Index;
           font.IsItalic =true;
           style.SetFont(font);

           // NPOI column widths are in 1/256 of a character, so 15 * 256 is 15 characters wide.
           // With n bands, columns 0..n+1 are 15 wide and column n+2, the Time column, is 35 wide.
           // For example, n = 2 widens column 4.
           if(m_uTestNum==0)
           {
               m_Execlsheet.SetColumnWidth(0, 15 * 256);
                m_Execlsheet.SetColumnWidth(1, 15 * 256);
                m_Execlsheet.SetColumnWidth(2, 35 * 256);
           }

           if (m_uTestNum == 1)
           {
                m_Execlsheet.SetColumnWidth(0, 15 * 256);
                 m_Execlsheet.SetColumnWidth(1, 15 * 256);
                 m_Execlsheet.SetColumnWidth(2, 15 * 256);
                 m_Execlsheet.SetColumnWidth(3, 35 * 256);
           }

           if (m_uTestNum == 2)
           {
               m_Execlsheet.SetColumnWidth(0, 15 * 256);
               m_Execlsheet.SetColumnWidth(1, 15 * 256);
               m_Execlsheet.SetColumnWidth(2, 15 * 256);
               m_Execlsheet.SetColumnWidth(3, 15 * 256);
               m_Execlsheet.SetColumnWidth(4, 35 * 256);
           }
           if (m_uTestNum == 3)
           {
               m_Execlsheet.SetColumnWidth(0, 15 * 256);
               m_Execlsheet.SetColumnWidth(1, 15 * 256);
               m_Execlsheet.SetColumnWidth(2, 15 * 256);
               m_Execlsheet.SetColumnWidth(3, 15 * 256);
               m_Execlsheet.SetColumnWidth(4, 15 * 256);
               m_Execlsheet.SetColumnWidth(5, 35 * 256);
           }
          

           // Row heights are in twips (1/20 point), so 20 * 20 gives 20-point rows.
           m_Execlsheet.DefaultRowHeight= 20 * 20;

           /* 创建员工行 */
           NPOI.SS.UserModel.IRow m_InfoRow = m_Execlsheet.CreateRow(0);
           m_InfoRow.Height = 20 * 20;
           NPOI.SS.UserModel.ICell m_TestUserCell = m_InfoRow.CreateCell(0);
           m_TestUserCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
           m_TestUserCell.SetCellValue("测试员");
           NPOI.SS.UserModel.ICell m_TestUserValueCell = m_InfoRow.CreateCell(1);
           m_TestUserValueCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
           // A null tester ID is written as an empty cell, so the row keeps its label/value shape.
           if (m_tUser.m_sUsrIDShow!=null)
                m_TestUserValueCell.SetCellValue(m_tUser.m_sUsrIDShow.ToString());            
           else
                m_TestUserValueCell.SetCellValue("");


           /* 创建波段行 */
           NPOI.SS.UserModel.IRow m_WaveInfoRow =m_Execlsheet.CreateRow(1);
           m_WaveInfoRow.Height = 20 * 20;
            NPOI.SS.UserModel.ICell m_WaveCell = m_WaveInfoRow.CreateCell(0);
            m_WaveCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            m_WaveCell.SetCellValue("波段");

            // The three arrays are filled in fixed band order 550, 850, 940, skipping disabled
            // bands. With only 550 and 940 enabled, index 0 is "550nm" and index 1 is "940nm".
            // Each later loop writes index i into column i + 1, so the columns line up.
            string[] m_sTextWave = new string[m_uTestNum];
            string[] m_UpLimit = new string[m_uTestNum];
            string[] m_DownLimit = new string[m_uTestNum];
           if (m_tCurSysConfig.m_uTestItem550 == 1)
            {
                m_sTextWave[m_uTestIndex] = String.Format("{0}nm",550);
                m_UpLimit[m_uTestIndex] = String.Format("{0}%",m_tSysConfig.m_uWaveLimitUp550);
                m_DownLimit[m_uTestIndex] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitDown550);
                m_uTestIndex++;
            }
            if (m_tCurSysConfig.m_uTestItem850 == 1)
            {
                m_sTextWave[m_uTestIndex] = String.Format("{0}nm", 850);
                m_UpLimit[m_uTestIndex] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitUp850);
                m_DownLimit[m_uTestIndex] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitDown850);
                m_uTestIndex++;
            }
            if (m_tCurSysConfig.m_uTestItem940 == 1)
            {
                m_sTextWave[m_uTestIndex] = String.Format("{0}nm", 940);
                m_UpLimit[m_uTestIndex] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitUp940);
                m_DownLimit[m_uTestIndex] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitDown940);
                m_uTestIndex++;
            }

            for (i = 0; i < m_uTestNum;i++)
            {
                NPOI.SS.UserModel.ICell m_WaveValueCell =m_WaveInfoRow.CreateCell(i + 1);
                m_WaveValueCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                m_WaveValueCell.SetCellValue(m_sTextWave[i]);
            }
            
           /* 上限行 */
          NPOI.SS.UserModel.IRow m_UpLimitInfoRow  =m_Execlsheet.CreateRow(2);
          m_UpLimitInfoRow.Height = 20 * 20;
          NPOI.SS.UserModel.ICell m_UpLimitCell= m_UpLimitInfoRow.CreateCell(0);
          m_UpLimitCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_UpLimitCell.SetCellValue("上限");

          for (i = 0; i < m_uTestNum; i++)
          {
               NPOI.SS.UserModel.ICell m_UpLimitValueCell =m_UpLimitInfoRow.CreateCell(i + 1);
               m_UpLimitValueCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
               m_UpLimitValueCell.SetCellValue(m_UpLimit[i]);
          }
          /* 下限行 */
          NPOI.SS.UserModel.IRow m_DownLimitInfoRow  =m_Execlsheet.CreateRow(3);
          m_DownLimitInfoRow.Height = 20 * 20;
          NPOI.SS.UserModel.ICell m_DownLimitCell= m_DownLimitInfoRow.CreateCell(0);
          m_DownLimitCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_DownLimitCell.SetCellValue("下限");

          for (i = 0; i < m_uTestNum; i++)
          {
              NPOI.SS.UserModel.ICell m_DownLimitValueCell = m_DownLimitInfoRow.CreateCell(i + 1);
              m_DownLimitValueCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
              m_DownLimitValueCell.SetCellValue(m_DownLimit[i]);
          }
          
          
           /* 合格数 */
          NPOI.SS.UserModel.IRow m_SuccessInfoRow  =m_Execlsheet.CreateRow(4);
          m_SuccessInfoRow.Height = 20 * 20;
          NPOI.SS.UserModel.ICell m_SuccessCell= m_SuccessInfoRow.CreateCell(0);
          m_SuccessCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_SuccessCell.SetCellValue("合格数");

          NPOI.SS.UserModel.ICell m_SuccessValueCell =m_SuccessInfoRow.CreateCell(1);
          m_SuccessValueCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_SuccessValueCell.SetCellValue(m_uPassNum.ToString());
          
           /* 不合格数 */
          NPOI.SS.UserModel.IRow m_FailInfoRow  = m_Execlsheet.CreateRow(5);
          m_FailInfoRow.Height = 20 * 20;
           NPOI.SS.UserModel.ICell m_FailCell = m_FailInfoRow.CreateCell(0);
          m_FailCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_FailCell.SetCellValue("不合格数");

          NPOI.SS.UserModel.ICell m_FailValueCell =m_FailInfoRow.CreateCell(1);
          m_FailValueCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_FailValueCell.SetCellValue(m_uFailNum.ToString());

           /* 总数 */
          NPOI.SS.UserModel.IRow m_TestRow =  m_Execlsheet.CreateRow(6);
          m_TestRow.Height = 20 * 20;
          NPOI.SS.UserModel.ICell m_TotalTestCell = m_TestRow.CreateCell(0);
          m_TotalTestCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_TotalTestCell.SetCellValue("总数");

          NPOI.SS.UserModel.ICell m_TotalTestValueCell =m_TestRow.CreateCell(1);
          m_TotalTestValueCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          // The total is computed here from the two counts passed in. Both are uint, so the sum
          // would wrap rather than throw if it exceeded uint.MaxValue.
          m_TotalTestValueCell.SetCellValue((m_uFailNum + m_uPassNum).ToString());


          /* 测试数据 */
          NPOI.SS.UserModel.IRow m_DataRow  = m_Execlsheet.CreateRow(8);
          m_DataRow.Height = 20 * 20;
          NPOI.SS.UserModel.ICell m_NoCell = m_DataRow.CreateCell(0);
          m_NoCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_NoCell.SetCellValue("NO");


          for (i = 0; i < m_uTestNum; i++)
          {
              NPOI.SS.UserModel.ICell m_SecondValueCell = m_DataRow.CreateCell(i + 1);
              m_SecondValueCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
              m_SecondValueCell.SetCellValue("透过率(" + m_sTextWave[i] + ")");
          }


          /* 结论 */
          NPOI.SS.UserModel.ICell m_ConclusionCell = m_DataRow.CreateCell((int)m_uTestNum + 1);
          m_ConclusionCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_ConclusionCell.SetCellValue("是否合格");

          /* 测试日期 */
          NPOI.SS.UserModel.ICell m_TestTimeCell = m_DataRow.CreateCell((int)m_uTestNum + 2);
          m_TestTimeCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
          m_TestTimeCell.SetCellValue("Time");



          // i counts data rows, so record k goes to sheet row 9 + k. m_iSize is the 1-based number
          // printed in the NO column.
          i = 0;
          int m_iSize = 1;
          foreach (ExcelData m_temp in m_ExeclList)
          {
              NPOI.SS.UserModel.IRow m_TestInfoDat =m_Execlsheet.CreateRow(i+9);
              // m_sText holds the cell text and m_uColor a flag per cell, where 1 means the red
              // style. x and y advance together, so both arrays stay aligned with the columns.
              string[] m_sText = new string[m_uTestNum + 3];
              byte[] m_uColor = new byte[m_uTestNum + 3];
              int x=0;
              int y=0;
               
              /* NO */
              m_sText[x++]= (m_iSize++).ToString();
              m_uColor[y++] = 0;
              /* 是否显示 */
              if (m_tCurSysConfig.m_uTestItem550 == 1)
              {
                  // A stored value of exactly 255 is shown as "--" instead of a number. Other
                  // values are printed with two decimals and a percent sign, so 85.3 becomes
                  // "85.30%".
                  if (m_temp.m_fTestValueA != 255)
                      m_sText[x++] = m_temp.m_fTestValueA.ToString("f2") + "%";
                  else
                      m_sText[x++] = "--";
                   // Each band has its own bit in m_bPass: 0x01 for 550, 0x02 for 850 and 0x04 for
                   // 940. A set bit paints that band's cell red. For example, m_bPass = 0x02 with
                   // 850 enabled marks only the 850 cell.
                   if ((m_temp.m_bPass & 0x01) == 0x01)
                      m_uColor[y++] = 1;
                  else
                      m_uColor[y++] = 0;
              }
              if (m_tCurSysConfig.m_uTestItem850 == 1)
              {
                  if (m_temp.m_fTestValueB != 255)
                      m_sText[x++] = m_temp.m_fTestValueB.ToString("f2")+"%";
                  else
                      m_sText[x++] = "--";
                  if ((m_temp.m_bPass & 0x02) == 0x02)
                      m_uColor[y++] = 1;
                  else
                      m_uColor[y++] = 0;
              }
              if (m_tCurSysConfig.m_uTestItem940 == 1)
              {
                  if (m_temp.m_fTestValueC != 255)
                      m_sText[x++] = m_temp.m_fTestValueC.ToString("f2") + "%";
                  else
                      m_sText[x++] = "--";
                  if ((m_temp.m_bPass & 0x04) == 0x04)
                      m_uColor[y++] = 1;
                  else
                      m_uColor[y++] = 0;
              }
              // The verdict compares the whole m_bPass byte with TEST_PASS, not a single bit. Any
              // other value prints the fail text in red.
              m_sText[x++] = m_temp.m_bPass==TEST_PASS?"合格":"不合格";
              if (m_temp.m_bPass == TEST_PASS)
                 m_uColor[y++] = 0;
              else
                 m_uColor[y++] = 1;
              /* 测试日期 */
              m_sText[x++] = m_temp.m_cDateTm;
              m_uColor[y++] = 0;

              // This loop writes exactly m_uTestNum + 3 cells, matching the number of entries
              // filled above. Red cells get the alignment set again after switching to the shared
              // red style.
              for (int j = 0; j <m_uTestNum+3;j++)
              {
                  NPOI.SS.UserModel.ICell m_cell = m_TestInfoDat.CreateCell(j);
                  m_cell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                  if (m_uColor[j] == 1)
                  {
                       m_cell.CellStyle = style;
                       m_cell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                  }
                  m_cell.SetCellValue(m_sText[j]);
              }
              i++;
          }
         
          // File.Create replaces an existing file of the same name. No exception is caught here,
          // so a locked or invalid path fails the export before the success message appears.
          using (System.IO.FileStream fs = System.IO.File.Create(FileName))
          {
              workbook.Write(fs);//向打开的这个xls文件中写入数据
                 DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                 DevComponents.DotNetBar.MessageBoxEx.Show("导出Excel文件成功!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
          }
       }
       /* 显示参数设置条件 */
       public void ShowConfigDlg(ref SysConfig m_tCurSet)
       {
           // The settings dialog is modal. After it closes, a saved configuration first exports
           // the current records and then clears them, so data collected under the old settings is
           // written out before the reset.
           SysMeterConfig m_configChildWnd = new SysMeterConfig(ref m_tCurSet,this);
           m_configChildWnd.ShowDialog(this);
           m_configChildWnd.Dispose();
           if (m_configChildWnd.m_bSaveConfig == true)
           {
               ExportExcelItem();
               ResetConterItem();
           }

           // The manual counter button is enabled only in test mode 1, the mode where
           // Counter_Click acts.
           if (m_tCurSysConfig.m_uTestMode == 1)
               CountButtonEnable(true);
           else
               CountButtonEnable(false);

            // The status LED is re-synced with the current link flag, which the dialog does not
            // change.
            SetLedEnbale(m_bCommInitFlag);
       }
       /* 显示手动串口设置 */
       public void ManualComPortDlg()
       {
           // This dialog opens modeless with the form as owner, so the main window stays usable
           // while it is open.
           ComOpen m_ComOpenWnd = new ComOpen(this);
          m_ComOpenWnd.Show(this);
       }

       /* 显示用户管理窗口 */
       public void ShowUserMgrDlg()
       {
           UserMgr m_UserMgrWnd = new UserMgr();
           m_UserMgrWnd.Show(this);
       }

       /* 显示串口搜索窗口 */
       public void ShowAutoScanDlg()
       {
          // Passing false schedules the port scan after 10 ms instead of the 1 s used at startup.
          StartTimeRunScanComm(false);
       }

       /* 打开串口函数*/
       public bool OpenCommPort(string m_sComPort)
       {
           /* 先关闭串口 */
           if (m_CommPort != null)
           {
               // Any existing port is closed and dropped before a new one is made. The 100 ms
               // pause gives the OS time to release the port before it is reopened.
               m_CommPort.Close();
               /* 延时100ms */
               System.Threading.Thread.Sleep(100);
               m_CommPort=null;
           }
           m_CommPort = new HCCommPortLib.HCSerialPort();
           if (m_CommPort == null)
               return false;    /* 创建失败*/
           // A return value of 0 from Open counts as success; any other value is failure.
           // CommDataArrived is registered here as the receive handler, so incoming bytes reach it
           // from this point on.
           if (m_CommPort.Open(m_sComPort, 9600, 8, 0, 1, 500, new HCCommPortLib.SerialPortDataReceiveEventArgs(CommDataArrived)) == 0)
           {
               m_sComPortTip = m_sComPort;
               SetLedEnbale(true);
               m_bCommInitFlag = true;
               // The tick stamp records when the link came up, and CommDataArrived refreshes it on
               // every received buffer.
               m_dLastTickCount = System.Environment.TickCount;
               return true;
           }
           else
           {
                // On failure the port tip shows the "none" text and the link flag is cleared, so
                // NotifyCallback ignores device events until a later open succeeds.
                m_sComPortTip = "无";
               SetLedEnbale(false);
               m_bCommInitFlag = false;
               return false;
           }
       }

       /* 关闭串口函数*/
       public void ShutCommPort()
       {
           // Both flags are cleared before anything else, so handlers that check them stop acting
           // even if the port is null or already closed. In those early-return cases only the LED
           // is updated, and the data manager's init status is not reset.
           m_bTimeOutStartFlag = false;
           m_bCommInitFlag = false;
           if (m_CommPort == null)
           {
               SetLedEnbale(false);
               return;
           }
           if(m_CommPort.Opened== false)
           {
               SetLedEnbale(false);
               return;
           }
           // The port object is released after Close, so CommDataArrived's null check rejects any
           // late buffers.
           m_CommPort.Close();
           m_CommPort = null;
           SetLedEnbale(false);
           if (m_tComDataMgr != null)
               m_tComDataMgr.ResetInitStatus();
       }
      /* 串口服务器回调函数 */
       private void CommDataArrived(object sender, byte[] DataBuff, int m_iLenth)
        {
            // Only buffers longer than two bytes pass, since the header and type bytes are read
            // next.
            if (DataBuff == null || m_iLenth <= 2)
                return;
            // The port is copied into a local variable, so a ShutCommPort that nulls m_CommPort
            // between the check and the reply Write cannot make this handler dereference null.
            HCCommPortLib.HCSerialPort m_Port = m_CommPort;
            if (m_Port == null || m_Port.Opened == false)
                return;
            // The timestamp is refreshed for any data from an open port, including frames rejected
            // below.
            m_dLastTickCount = System.Environment.TickCount;
            if (DataBuff[0] != 0xAB)
                return;
            // For the two known frame types, the CRC length is fixed by type rather than taken
            // from the received length: 8 bytes for type 0x10 and 17 for type 0x28. Other types
            // keep the length as received.
            if (DataBuff[1] == 0x10)
                m_iLenth = 8;
            if (DataBuff[1] == 0x28)
                m_iLenth = 17;
            /* 检验码错误 */
            if (HCSuperLinkSvrCopyItemNs.PuCom.CheckCRCIsOK(DataBuff, (uint)m_iLenth) == false)
            {
                return;
            }
            /* 进入设备界面 */
            if (DataBuff[0] == 0xAB && DataBuff[1] == 0x10)
            {
                if (m_tComDataMgr != null)
                {
                    m_tComDataMgr.LEDCommSucessNotify();
                }

                m_bQueryFlag = false;
                return;
            }
            /* 开始测试 */
            else
            {
                m_bQueryFlag = false;
                // Only type 0x28 frames carry a measurement. Any other type that passed the CRC
                // check just clears the query flag.
                if (DataBuff[1] == 0x28)
                {
                    m_bTimeOutStartFlag = true;   
                    // The 8-byte reply in m_cReplayCmd is written back right away, before the data
                    // is queued.
                    m_Port.Write(m_cReplayCmd, 8);                                      

                    /* 存储数据 */
                    m_tMsgS = new HCMsgQueueSpace.MsgNode(20);
                    Buffer.BlockCopy(DataBuff, 0, m_tMsgS.m_cDataBuf, 0, m_iLenth);
                    m_tMsgS.m_uLen = (uint)m_iLenth;
                    HCMsgQueueSpace.HCMsgQueue.PutDataIntoQueue(m_tMsgS);
                }
                return;
            }
        }

      
       /* 循环搜索可用串口 */
      public void StartTimeRunScanComm(bool m_bIsInitFlag)
      {
          // The first scan waits 1 s and later rescans wait 10 ms. AutoReset = false makes the
          // timer fire once. Each call creates a new timer and adds AutoScanComPort to it.
          if (m_bIsInitFlag)
              AutoServerTimer = new System.Timers.Timer(1000);
          else
              AutoServerTimer = new System.Timers.Timer(10);

          AutoServerTimer.Elapsed += new System.Timers.ElapsedEventHandler(AutoScanComPort);
          AutoServerTimer.AutoReset = false;
          // With the form as SynchronizingObject, Elapsed is marshalled onto the UI thread, which
          // is needed because the handler opens a modal window.
          AutoServerTimer.SynchronizingObject = this;
          AutoServerTimer.Enabled = true;
      }

      /// <summary>
      /// This is the one-shot timer handler: it shows the AutoCheck progress window modally, and
      /// its m_bIsFinishFlag then tells whether a device was connected.
      /// </summary>
      public void AutoScanComPort(Object source, System.Timers.ElapsedEventArgs e)
      {

          bool m_bIsConnect = false;
          // This setting is process-wide and turns off cross-thread checks for all controls, not
          // only this form.
          Control.CheckForIllegalCrossThreadCalls = false;
          AutoCheck m_tProgresWnd = new AutoCheck(this);
          m_tProgresWnd.ShowDialog();
          m_bIsConnect=m_tProgresWnd.m_bIsFinishFlag;
          m_bTimeOutStartFlag = false;
          m_tProgresWnd.Dispose();

          // If the scan failed, the user is warned to connect and power the device and then
          // restart the software. No further scan is scheduled here.
          if(m_bIsConnect==false)
          {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show("通讯异常,请连接设备并开机,然后重启软件!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
          }
          return;
      }

       /* 主扫描界面回调函数 */
      public static void NotifyCallback(ref ResultStatus m_uStatus)
      {
          // This static dispatcher reaches the form through m_uMainWnd. All events are dropped
          // while the link flag is false, so nothing updates the UI until OpenCommPort succeeds.
          // The m_uDtcIn and m_uFullMem actions are accepted but do nothing.
          if (m_uMainWnd.m_bCommInitFlag == false)
              return;
          switch (m_uStatus.m_uAction)
          {
              case (byte)ActionEvent.m_uDtcIn:
                 break;
              case (byte)ActionEvent.m_uDtcOut:
                  if (m_uMainWnd != null)
                      m_uMainWnd.ClearTestStatus();
                  break;
              case (byte)ActionEvent.m_uPlaySign:
                  if (m_uMainWnd != null)
                      m_uMainWnd.PlayDeviceStatus();
                  break;
              case (byte)ActionEvent.m_uFullIndex:
                  if (m_uMainWnd != null)
                      m_uMainWnd.ShowFullMaxLimit();
                  break;
              case (byte)ActionEvent.m_uRtValue:
                   if (m_uMainWnd != null)
                      m_uMainWnd.ShowRTValue(m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC);
                   break;
              case (byte)ActionEvent.m_uKeyPass:
                   if (m_uMainWnd != null)
                      m_uMainWnd.ShowKeyValueMoudleStatus(ref m_uStatus);
                  break;
              case (byte)ActionEvent.m_uMousePass:
                   if (m_uMainWnd != null)
                      m_uMainWnd.ShowMouseMoudleStatus(ref m_uStatus);
                  break;
              case (byte)ActionEvent.m_uAutoPass:
                   if (m_uMainWnd != null)
                       m_uMainWnd.ShowAutoMoudleStatus(ref m_uStatus);
                  break;
               // When the link is lost, the whole port is shut through ShutCommPort, which also
               // clears the link flag and so blocks further events.
               case (byte)ActionEvent.m_uLinkFail:
                   if (m_uMainWnd != null)
                   {
                       m_uMainWnd.ShutCommPort();
                   }
                  break;
               case (byte)ActionEvent.m_uLinkSucess:
                  if (m_uMainWnd != null)
                  m_uMainWnd.SetLedEnbale(true);
                  break;
               case (byte)ActionEvent.m_uFullMem:

                  break;
          }
      }

      /* 清除测试状态 */
      public void ClearTestStatus()
      {
          // In key mode (1) the manual counter is re-armed for the next part. The label text
          // depends on the mode: modes 0 and 1 show "测试" and mode 2 shows "测试中". Any other mode
          // keeps the current text but still gets the idle colours.
          if(m_tCurSysConfig.m_uTestMode==1)
            m_bPressKeyIsOK = true;
          if(m_tCurSysConfig.m_uTestMode==0)
            m_PlayMaterial.Text = "测试" ;
          if (m_tCurSysConfig.m_uTestMode == 2)
            m_PlayMaterial.Text = "测试中";
          if (m_tCurSysConfig.m_uTestMode == 1)
          m_PlayMaterial.Text = "测试";
          m_PlayMaterial.BackColor = System.Drawing.Color.FromArgb(192, 220, 192);
          m_PlayMaterial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
      }
       /* 显示PLAY状态 */
      public void PlayDeviceStatus()
      {
          // A cyan "放料" label means the device is ready for material, as against the pale green
          // idle look set by ClearTestStatus.
          m_PlayMaterial.Text = "放料";
          m_PlayMaterial.BackColor = System.Drawing.Color.FromArgb(0, 255, 255);
          m_PlayMaterial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
      }
       /* 达到极限 */
      public void ShowFullMaxLimit()
      {
            // This only warns the user; saving the records and resetting the list is left to the
            // user.
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
            DevComponents.DotNetBar.MessageBoxEx.Show("测试记录已到达最大限制,请保存后继续测试!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
      }
       /* 显示R/T 值 */
      public void ShowRTValue(float m_uValueA,float m_uValueB,float m_uValueC)
      {
          // Incoming values are in thousandths. Each is divided by 1000 and shown as a percent:
          // 853 becomes 0.853, shown as 85.3 % with one decimal. A value of 1000 or more uses no
          // decimals, so 1000 becomes 100 %. Exact spacing follows the current culture.
          string sValueA = null;
          string sValueB = null;
          string sValueC = null;
          if (m_uValueA >= 1000)
              sValueA = string.Format("{0:P0}", m_uValueA / 1000);
          else
              sValueA = string.Format("{0:P1}", m_uValueA / 1000);
          if (m_uValueB >= 1000)
              sValueB = string.Format("{0:P0}", m_uValueB / 1000);
          else
              sValueB = string.Format("{0:P1}", m_uValueB / 1000);
           if(m_uValueC>=1000)
              sValueC = string.Format("{0:P0}", m_uValueC / 1000);
           else
              sValueC = string.Format("{0:P1}", m_uValueC / 1000);

        
          // Only labels of enabled bands are updated, so disabled bands keep their previous text.
          if (m_tCurSysConfig.m_uTestItem550==1)
          m_550RT.Text = sValueA;
          if (m_tCurSysConfig.m_uTestItem850 == 1)
          m_850RT.Text = sValueB;
          if (m_tCurSysConfig.m_uTestItem940 == 1)
          m_940RT.Text = sValueC;

          // This runs after the updates above. If the link is down, all labels are blanked and
          // greyed, and Refresh forces an immediate repaint.
          if (m_bCommInitFlag == false)
          {
              m_550RT.Text = "";
              m_850RT.Text = "";
              m_940RT.Text = "";
              m_PlayMaterial.Text = "";
              m_PlayMaterial.BackColor = System.Drawing.Color.Gray;
              m_550RT.Refresh();
              m_850RT.Refresh();
              m_940RT.Refresh();
              m_PlayMaterial.Refresh(); 
          }
         
      }
       /* 按键模式回调函数 */
      public void ShowKeyValueMoudleStatus(ref ResultStatus m_uStatus)
      {
          // A result of 1 means pass: the part is recorded with TEST_PASS. Any other result is
          // recorded with the device's m_uTestStatus. In both cases the three counters are copied
          // from the device's totals rather than counted locally.
          if (m_uStatus.m_uResult == 1)
          {
              m_PlayMaterial.Text = "PASS";
              m_PlayMaterial.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
              m_PlayMaterial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
              m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
              m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
              m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
              SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, TEST_PASS, false);
          }
          else
          {
              m_PlayMaterial.Text = "NG";
              m_PlayMaterial.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
              m_PlayMaterial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
              m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
              m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
              m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
               // The last argument to SetItemToList is true only when the failure reason code is
               // 3.
               if(m_uStatus.m_uReson==3)
                SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, m_uStatus.m_uTestStatus, true);
               else
                SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, m_uStatus.m_uTestStatus, false);
          }           
      }

       /* 鼠标模式回调函数 */
      public void ShowMouseMoudleStatus(ref ResultStatus m_uStatus)
      {
          // The mouse-mode handler first disarms the manual counter, so Counter_Click is ignored
          // until ClearTestStatus re-arms it in key mode. Apart from that, it matches the key-mode
          // handler.
          m_bPressKeyIsOK = false;
          if (m_uStatus.m_uResult == 1)
          {
              m_PlayMaterial.Text = "PASS";
              m_PlayMaterial.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
              m_PlayMaterial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
              m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
              m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
              m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
              SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, TEST_PASS, false);
          }
          else
          {
              m_PlayMaterial.Text = "NG";
              m_PlayMaterial.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
              m_PlayMaterial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
              m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
              m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
              m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
              if (m_uStatus.m_uReson == 3)
                  SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, m_uStatus.m_uTestStatus, true);
              else
                  SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, m_uStatus.m_uTestStatus, false);
          }
      }

       /* 自动模式回调函数 */
      public void ShowAutoMoudleStatus(ref ResultStatus m_uStatus)
      {
          // The automatic mode uses the same pass/fail display and recording rules as key mode,
          // without touching the counter flag.
          if (m_uStatus.m_uResult == 1)
          {
              m_PlayMaterial.Text = "PASS";
              m_PlayMaterial.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
              m_PlayMaterial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
              m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
              m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
              m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
              SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, TEST_PASS, false);
          }
          else
          {
              m_PlayMaterial.Text = "NG";
              m_PlayMaterial.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
              m_PlayMaterial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
              m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
              m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
              m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
              if (m_uStatus.m_uReson == 3)
                 SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, m_uStatus.m_uTestStatus, true);
              else
                 SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC, m_uStatus.m_uTestStatus, false);
          }
      }
      /// <summary>
      /// The records are exported before they are cleared. Reversing these two calls would export
      /// an empty list.
      /// </summary>
      private void ResetConter_Click(object sender, EventArgs e)
      {          
         ExportDataExcel(ref m_ExeclList);
         ResetConterItem(); 
      }

      /// <summary>
      /// Clearing happens only when records exist. It empties the in-memory list, the grid and the
      /// database table, and zeroes the running totals. With an empty list, the counters and labels
      /// are left as they are.
      /// </summary>
      private void ResetConterItem()
      {
          /* 清除内存链表 */
          if (m_ExeclList.Count > 0)
          {
              m_ExeclList.Clear();
              RecordGridCtrl.Rows.Clear();
              SqlLiteHelper.HCOperaDB m_operadb = new SqlLiteHelper.HCOperaDB();
              m_operadb.DeleteAllDataItem();
              m_uSuccessTolNum = 0;
              m_uFailTolNum = 0;
              m_FailNumber.Text = "0";
              m_SuccessNumber.Text = "0";
              m_TotalNumber.Text = "0";
          }
      }


      /// <summary>
      /// The manual count is accepted only in key mode (1) and only while m_bPressKeyIsOK is set,
      /// which ClearTestStatus sets and ShowMouseMoudleStatus clears. Otherwise the click is
      /// ignored, and a valid click only raises m_bCounterPressFlag.
      /// </summary>
      private void Counter_Click(object sender, EventArgs e)
      {
           if (m_tCurSysConfig.m_uTestMode != 1)
           {
               return;
           }
           else
           {
               if (!m_bPressKeyIsOK)
               {
                   return;
               }
               else
               {
                   m_bCounterPressFlag = true;
               }
           }
      }
   }
}
