/*
 * Lets the user pick a serial port, checks on a background thread whether a device on it answers a
 * fixed query, and on success hands the port to the main window. The constructor fills the combo
 * box and wires up the BackgroundWorker. A click on the open button starts DoWork, which probes
 * the selected port with CheckComPortIsPass and sets m_bIsFinishFlag and m_sCurComPort.
 * CompletedWork reads both and either shows a failure or calls FormMain.OpenCommPort. The probe
 * closes its own SerialPort before returning, so the port is free when the main window opens it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using System.IO.Ports;

using HCCommPortLib;
using DevComponents.DotNetBar;

namespace GALROLOR
{
    public partial class ComOpen : Office2007Form
    {
        public FormMain m_tCurMainWnd = null;
        /// <summary>
        /// Query written while probing. CheckComPortIsPass writes exactly 11 bytes, so that count
        /// must match this array's length.
        /// </summary>
        byte[] m_cSearchCommand = { 0xAB, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xE9, 0x13 };

        public bool m_bIsFinishFlag = false;
        public int m_uScanComItemNum = 0;

        public ComOpen(FormMain m_tMainWnd)
        {
            InitializeComponent();
            m_tCurMainWnd = m_tMainWnd;
            
            // If enumeration returns null the list stays empty, and a later open attempt stops at
            // the empty-name check in DoWork.
            InitCommSet();
            //端口扫描
            #region 起动后台
            //----------------------------------------------------
            //绑定-后台进程
            this.m_BackgroundWorker = null;
            // ProgressChanged and RunWorkerCompleted are raised back on the UI thread because
            // RunWorkerAsync is called from a click handler.
            this.m_BackgroundWorker = new System.ComponentModel.BackgroundWorker();

            this.m_BackgroundWorker.WorkerReportsProgress = true;
            this.m_BackgroundWorker.WorkerSupportsCancellation = true;

            this.m_BackgroundWorker.DoWork += new DoWorkEventHandler(this.DoWork);
            // ReadDate - 后台操作 显示进度
            this.m_BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.UpdateProgress);
            // ReadDate - 后台操作 显示进度完成事件
            this.m_BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompletedWork);
            //----------------------------------------------------
            #endregion
        }

        public string m_sCurComPort;
        
        public void InitCommSet()
        {
            string[] m_ItemList = EnumUsbComPort.EnmuComDevice();
            if (m_ItemList == null)
                return;

            ShowComPortList(ref m_ItemList);
        }

        public void ShowComPortList(ref string[] m_Item)
        {
            for (int i = 0; i < m_Item.Length; i++)
                ComPortList.Items.Add(m_Item[i]);
            // Selecting the first entry gives ComPortList.Text a value, which DoWork reads as the
            // port to probe.
            if (ComPortList.Items.Count > 0)
                ComPortList.SelectedIndex = 0;
        }

        /// <summary>
        /// Cuts each entry down to a port name and drops duplicates, keeping first-seen order.
        /// Example: "USB Serial (COM12)" gives the five characters "COM12"; its last character is a
        /// digit, so it stays. "Port (COM3)" gives "COM3)", which is cut to "COM3".
        /// </summary>
        public string[] FormatComPortString(ref string[] m_Item)
        {
            List<string> m_NewItemList = new List<string>();
            for (int i = 0; i < m_Item.Length; i++)
            {
                string m_TmepString = m_Item[i];
                int m_ItemIndex = m_TmepString.IndexOf("COM");
                m_TmepString = m_TmepString.Substring(m_ItemIndex, 5);
                if (m_TmepString[4] > '9' || m_TmepString[4] < '0')
                    m_TmepString = m_TmepString.Substring(0, 4);
                if (!m_NewItemList.Contains(m_TmepString))
                    m_NewItemList.Add(m_TmepString);
            }
            return m_NewItemList.ToArray();
        }

        private void ShutWnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OpenDevice_Click(object sender, EventArgs e)
        {
            // A second click while a probe runs is ignored; BackgroundWorker would throw
            // InvalidOperationException on a second RunWorkerAsync.
            if (!m_BackgroundWorker.IsBusy)
                m_BackgroundWorker.RunWorkerAsync(this);
        }

        public bool CommConnectCmdIsOK(byte[] pData, int m_uLength)
        {
            bool m_bIsOK = false;
            // Looks for 0xAB directly followed by 0x10 in the first m_uLength bytes. Stopping one
            // short of the end keeps pData[i + 1] in range, and a length of 0 or 1 gives false.
            for (int i = 0; i < m_uLength - 1; i++)
            {
                if (pData[i] == 0xAB && pData[i + 1] == 0x10)
                {
                    m_bIsOK = true;
                    break;
                }
            }
            return m_bIsOK;
        }

        //检测串口上是否有设备响应查询命令
        public bool CheckComPortIsPass(string m_sComPort)
        {
            SerialPort m_SerialPort = null;
            bool m_bIsFailFlag = false;
            m_SerialPort = new SerialPort(m_sComPort, 9600, Parity.None, 8, StopBits.One);

            // Set the read/write buffer sizes
            m_SerialPort.ReadBufferSize = 256;
            m_SerialPort.WriteBufferSize = 256;

            if (!m_SerialPort.IsOpen)
            {
                try
                {
                    // A missing or busy port makes Open throw. That sets the fail flag and closes
                    // the port, so the IsOpen check below returns false.
                    m_SerialPort.Open();
                }
                catch (Exception)
                {
                    m_bIsFailFlag = true;
                }
                finally
                {
                    if(m_bIsFailFlag)
                        m_SerialPort.Close();
                }
            }

            if (!m_SerialPort.IsOpen)
                return false;

            try
            {
                m_SerialPort.Write(m_cSearchCommand, 0, 11);

                m_SerialPort.DiscardInBuffer();
                m_SerialPort.DiscardOutBuffer();

                //设置超时时间
                DateTime nowTime = DateTime.Now;

                bool m_bIsRead = true;
                // Polls every 500 ms. Any waiting byte ends the loop. If more than 5000 ms pass
                // with nothing received, the port is closed and the probe fails.
                while (m_bIsRead)
                {
                    //检测数据
                    Thread.Sleep(500);
                    //有数据检测是否正常
                    if (m_SerialPort.BytesToRead > 0)
                    {
                        break;
                    }
                    //5S未响应超时
                    else if(DateTime.Now.Subtract(nowTime).TotalMilliseconds > 5000)
                    {
                        //关闭重新打开
                        if (m_SerialPort.IsOpen)
                            m_SerialPort.Close();
                        m_bIsRead = false;
                        return false;
                    }
                }

                // Reads only what is buffered at that moment. The port is closed before the check
                // so the main window can open it afterwards.
                Byte[] buffer = new Byte[m_SerialPort.BytesToRead];
                int readCount = m_SerialPort.Read(buffer, 0, buffer.Length);

                if (m_SerialPort.IsOpen)
                    m_SerialPort.Close();
                if (readCount > 0)
                {
                    if (CommConnectCmdIsOK(buffer, readCount))
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                m_SerialPort.Close();
                return false;
            }
        }

        //扫描线程函数
        private void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Turns off WinForms cross-thread checking so this worker thread can read
            // ComPortList.Text and write StatusLable.Text directly.
            Control.CheckForIllegalCrossThreadCalls = false;
            //后台线程
            BackgroundWorker m_BackgroundWorker = sender as BackgroundWorker;
            //取得端口数目
            m_uScanComItemNum = 1;
            if(m_uScanComItemNum > 0)
            {
                //覆盖状态
                StatusLable.Text = "";
                // Reset before each probe so a success from an earlier click is not reused.
                m_bIsFinishFlag = false;

                m_sCurComPort = ComPortList.Text;
                // With no port selected the flag stays false, so CompletedWork shows the failure
                // text.
                if (string.IsNullOrEmpty(m_sCurComPort))
                    return;

                if (CheckComPortIsPass(m_sCurComPort))
                {
                    m_BackgroundWorker.ReportProgress(m_uScanComItemNum);
                    m_bIsFinishFlag = true;
                }
            }
        }

        private void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
        }

        //扫描完成
        private void CompletedWork(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Only on success is the chosen port passed to FormMain.OpenCommPort; the success text
            // is set after that call returns.
            if (!m_bIsFinishFlag)
                StatusLable.Text = "打开串口失败!";
            else
            {
                m_tCurMainWnd.OpenCommPort(m_sCurComPort);
                StatusLable.Text = "打开串口成功!";
            }
        }
    }
}
