/*
 * A Windows Forms dialog that lists USB-to-serial ports and, when the scan button is pressed,
 * probes them one by one on a background worker until one replies. The constructor fills
 * ComItemList and wires the worker's DoWork, ProgressChanged and RunWorkerCompleted handlers.
 * DoWork tries each listed port with CheckComPortIsPass and stops at the first one that passes,
 * leaving it in m_sCurComPort and setting m_bIsFinishFlag. CompletedWork reads those two fields
 * after the worker ends and asks the main window to open that port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Data.SQLite;
using System.IO.Ports;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using HCCommPortLib;//引用usb转串口的库
using GALROLOR.Properties;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace GALROLOR
{
    public class AutoCheck : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.BackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// The probe is sent unchanged to every candidate port; CheckComPortIsPass writes a fixed
        /// 11 bytes, so that count must match this array's length.
        /// </summary>
        private Byte[] m_cSearchCommand = new Byte[] { 0xAB, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xE9, 0x13 };
        /// <summary>
        /// Holds the port being tried, so after a scan it names the found port only when
        /// m_bIsFinishFlag is true.
        /// </summary>
        public string m_sCurComPort;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX OpenDevice;
        private DevComponents.DotNetBar.ButtonX ShutWnd;
        private DevComponents.DotNetBar.LabelX StatusLable;
        /// <summary>
        /// DoWork resets this at the start of each scan, so CompletedWork never acts on an earlier
        /// scan's result.
        /// </summary>
        public bool m_bIsFinishFlag = false;
        public int m_uScanComItemNum = 0;
        private ProgressBar PrgssItem;
        private ComboBox ComItemList;
        /// <summary>
        /// The main window whose OpenCommPort receives the port the scan finds.
        /// </summary>
        public FormMain m_tCurMainWnd = null;
        private System.ComponentModel.IContainer components = null;

        public AutoCheck(FormMain m_tMainWnd)
        {
            InitializeComponent();
            // InitCommSet fills ComItemList, so it has to run after InitializeComponent has
            // created that control.
            InitCommSet();
            m_tCurMainWnd = m_tMainWnd;
            m_BackgroundWorker = null;                              //线程初始化
            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerReportsProgress = true;        //设置该线程支持报告进度
            m_BackgroundWorker.WorkerSupportsCancellation = true;   //设置该线程支持提前取消
            m_BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(DoWork);
            m_BackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(UpdateProgress);
            m_BackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(CompletedWork);
        }
        //初始化串口设置框
        public void InitCommSet()
        {
            // If enumeration returns null the list stays empty, and a later scan ends at once
            // because DoWork returns when there are no items.
            String[] m_Item = EnumUsbComPort.EnmuComDevice();    //调用动态库的枚举USB转串口设备函数
            if (m_Item == null) return;
            ShowComPortList(ref m_Item);
        }
        //将返到的串口打印出来
        public void ShowComPortList(ref String[] m_Item)
        {
            // Ports are added in enumeration order; the scan follows this order, not the selected
            // item.
            for (int i = 0; i < m_Item.Length; ++i)
                ComItemList.Items.Add(m_Item[i]);
            if (ComItemList.Items.Count > 0)
                ComItemList.SelectedIndex = 0;
        }
        //格式化串口字符串
        public String[] FormatComPortString(ref String[] m_Item)
        {
            // Cuts each entry down to its port name: five characters are taken from "COM", and the
            // last is dropped if it is not a digit. For example, "USB Serial (COM3)" gives "COM3)"
            // and then "COM3", while "COM12 x" gives "COM12". Each entry must contain "COM" with
            // at least two characters after it, or Substring throws. Duplicates keep their first
            // position.
            List<String> m_ItemList = new List<string>();
            for (int i = 0; i < m_Item.Length; ++i)
            {
                String item = m_Item[i];
                int nsize = item.IndexOf("COM");
                item = item.Substring(nsize, 5);
                if (item[4] > '9' || item[4] < '0')
                    item = item.Substring(0, 4);
                if (!m_ItemList.Contains(item))
                    m_ItemList.Add(item);
            }
            return m_ItemList.ToArray();
        }
        //关闭窗口
        private void ShutWnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //按键按下
        private void OpenDevice_Click(object sender, EventArgs e)
        {
            // While a scan is running, further clicks are ignored, so two scans never share the
            // flag and port fields.
            if (!m_BackgroundWorker.IsBusy)
                m_BackgroundWorker.RunWorkerAsync(this);    //开启多线程工作
        }
        //检查返回数据是否正确
        bool CommConnectCmdIsOK(Byte[] pData,int m_uLength)
        {
            bool isPass = false;
            // Checks each adjacent pair of bytes and stops at m_uLength-1 so that i+1 stays in
            // range. The reply passes if 0xAB is followed by 0x10 or 0x28 anywhere in it; for
            // {0x00,0xAB,0x28} the match is at i=1. A length of 0 or 1 gives false.
            for (int i = 0; i < m_uLength-1; ++i)
            {
                if ((pData[i] == 0xAB && pData[i+1] == 0x10))
                {
                    isPass = true;
                    break;
                }
                            else if ((pData[i] == 0xAB && pData[i+1] == 0x28))
            {
                isPass = true;
                        break;
            }
            }
            return isPass;
        }
        //检查串口是否OK
        public bool CheckComPortIsPass(string m_sComPort)
        {
            SerialPort serialPort = null;
       bool m_bIsFailFlag = false;
            //创建串口
            serialPort = new SerialPort(m_sComPort, 9600, Parity.None, 8, StopBits.One);
            serialPort.ReadBufferSize = 256;//串口读缓存区大小
            serialPort.WriteBufferSize = 256;//串口写缓存区大小
            //如果当前端口没打开则打开
            if (!serialPort.IsOpen)
            {
                try
                {
                    serialPort.Open();
                }
                catch (Exception)
                {
             // A port that cannot be opened, for example because it is busy or missing, is closed,
             // and the IsOpen check below then reports it as not passing.
             m_bIsFailFlag = true;
                }
         finally
         {
          if (m_bIsFailFlag)
           serialPort.Close();
               }
            }
            if (!serialPort.IsOpen)
     return false;
            try
            {
                //如果串口打开则向该串口写入
                serialPort.Write(m_cSearchCommand, 0, 11);
                // Leftover input is discarded right after the write, so only bytes that arrive
                // afterwards are taken as the reply.
                serialPort.DiscardInBuffer();  // 清空输入缓冲区
                serialPort.DiscardOutBuffer(); // 清空输出缓冲区
                //开启等待串口写入超时检测
                DateTime m_cStartScanTime = DateTime.Now;
                bool m_bIsOutTimeFlag = true;
                // The port is polled every 200 ms and the loop exits as soon as any byte is
                // waiting. Once more than 1000 ms have passed since the write, the port is closed
                // and the check fails, which takes about five or six polls.
                while (m_bIsOutTimeFlag)
                {
                    System.Threading.Thread.Sleep(200);     //等待串口写入数据成功
                    if (serialPort.BytesToRead > 0)
                    {
                        break;
                    }
                    //超过1秒未收到回应则，判断写入购超时
                    if ((DateTime.Now.Subtract(m_cStartScanTime).TotalMilliseconds) > 1000)
                    {
                        if (serialPort.IsOpen) 
                            serialPort.Close();
                        m_bIsOutTimeFlag = false;
                        return false;
                    }
                }
                //将数据读取到并关闭串口
                Byte[] m_Data = new Byte[serialPort.BytesToRead];               //创建缓冲区数组用于读取数据
                int m_uLength = serialPort.Read(m_Data, 0, m_Data.Length);      //将数据读取到数组中
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                    serialPort.Dispose();
                    System.Threading.Thread.Sleep(2);
                }
                //检查数据是否符合标准的设备回应
                if (m_uLength > 0)
                {
                    if (CommConnectCmdIsOK(m_Data,m_uLength)) return true;
                    else return false;
                }
                return false;
            }
            catch (Exception)
            {
                serialPort.Close();
                return false;
            }
        }
        //线程开始：
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            //线程不安全
            Control.CheckForIllegalCrossThreadCalls = false;
            //线程转换
            BackgroundWorker worker = sender as BackgroundWorker;
            //初始化变量
            m_uScanComItemNum = ComItemList.Items.Count;
            //判断设备列表是否有内容
            if (m_uScanComItemNum <= 0) return;
            // The status text and the found flag are cleared so that nothing from a previous scan
            // remains.
            StatusLable.Text = "";
            m_bIsFinishFlag = false;
            //设置进度条初值
            PrgssItem.Maximum = m_uScanComItemNum;
            PrgssItem.Value = 0;
            PrgssItem.Step = 1;
            //开始扫描
            for (int i = 0; i < m_uScanComItemNum; ++i)
            {
                //报告进度
                worker.ReportProgress(i+1);
                //检查串口
                m_sCurComPort = ComItemList.Items[i].ToString();
                // The scan stops at the first passing port and leaves the later ports untested.
                // With four ports where the second passes, progress is reported as 1, 2 and then
                // 4, and the bar is set straight to 4.
                if (CheckComPortIsPass(m_sCurComPort))
                {
                    worker.ReportProgress(m_uScanComItemNum);
                    PrgssItem.Value = m_uScanComItemNum;
                    m_bIsFinishFlag = true;
                    break;
                }
            }
        }
        //串口回馈
        private void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            //更新进度条
            if (PrgssItem.Value < PrgssItem.Maximum)
                PrgssItem.Value = Math.Min(PrgssItem.Value + PrgssItem.Step, PrgssItem.Maximum);
        }
        //串口回馈结束
        private void CompletedWork(object sender, RunWorkerCompletedEventArgs e)
        {
            //检查是否找到设备
            if (!m_bIsFinishFlag)
                StatusLable.Text = "未检测到合适的串口!";
            else
            {
                // The port is opened only when a scan has found it, and the status text reports
                // whether the main window managed to open it.
                if (m_tCurMainWnd.OpenCommPort(m_sCurComPort))
                    StatusLable.Text = "打开串口成功!";
                else
                    StatusLable.Text = "打开串口失败!";
            }
        }
       
        //回收资源
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //窗口布局
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoCheck));
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.OpenDevice = new DevComponents.DotNetBar.ButtonX();
            this.ShutWnd = new DevComponents.DotNetBar.ButtonX();
            this.StatusLable = new DevComponents.DotNetBar.LabelX();
            this.PrgssItem = new System.Windows.Forms.ProgressBar();
            this.ComItemList = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(66, 36);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(67, 19);
            this.labelX2.TabIndex = 8;
            this.labelX2.Text = "串口:";
            // 
            // OpenDevice
            // 
            this.OpenDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OpenDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.OpenDevice.Location = new System.Drawing.Point(52, 73);
            this.OpenDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.OpenDevice.Name = "OpenDevice";
            this.OpenDevice.Size = new System.Drawing.Size(87, 36);
            this.OpenDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.OpenDevice.TabIndex = 10;
            this.OpenDevice.Text = "扫描设备";
            this.OpenDevice.Click += new System.EventHandler(this.OpenDevice_Click);
            // 
            // ShutWnd
            // 
            this.ShutWnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ShutWnd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ShutWnd.Location = new System.Drawing.Point(180, 73);
            this.ShutWnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ShutWnd.Name = "ShutWnd";
            this.ShutWnd.Size = new System.Drawing.Size(87, 36);
            this.ShutWnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.ShutWnd.TabIndex = 11;
            this.ShutWnd.Text = "关闭";
            this.ShutWnd.Click += new System.EventHandler(this.ShutWnd_Click);
            // 
            // StatusLable
            // 
            this.StatusLable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.StatusLable.Location = new System.Drawing.Point(0, 118);
            this.StatusLable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.StatusLable.Name = "StatusLable";
            this.StatusLable.Size = new System.Drawing.Size(313, 19);
            this.StatusLable.TabIndex = 12;
            // 
            // PrgssItem
            // 
            this.PrgssItem.Location = new System.Drawing.Point(-1, 2);
            this.PrgssItem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PrgssItem.Name = "PrgssItem";
            this.PrgssItem.Size = new System.Drawing.Size(314, 19);
            this.PrgssItem.TabIndex = 13;
            // 
            // ComItemList
            // 
            this.ComItemList.FormattingEnabled = true;
            this.ComItemList.Location = new System.Drawing.Point(121, 32);
            this.ComItemList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComItemList.Name = "ComItemList";
            this.ComItemList.Size = new System.Drawing.Size(108, 23);
            this.ComItemList.TabIndex = 14;
            // 
            // AutoCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(311, 137);
            this.Controls.Add(this.ComItemList);
            this.Controls.Add(this.PrgssItem);
            this.Controls.Add(this.StatusLable);
            this.Controls.Add(this.ShutWnd);
            this.Controls.Add(this.OpenDevice);
            this.Controls.Add(this.labelX2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动扫描设备";
            this.ResumeLayout(false);

        }
    }

}
