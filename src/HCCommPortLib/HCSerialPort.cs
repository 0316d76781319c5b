/*
 * Opens a serial port and passes incoming bytes to a callback in frames. A frame is whatever
 * arrives before a poll that finds no new bytes. Open configures and opens the port, then starts a
 * background thread that owns the frame buffer and polls every 20 ms, while Write and Close work
 * on the shared m_SerialPort field. Close clears that field before closing the port, and the read
 * thread stops once the field no longer holds the port it was started with.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace HCCommPortLib
{
    /* 串口数据回调: 一帧数据 (连续到达的字节) */
    public delegate void SerialPortDataReceiveEventArgs(object sender, byte[] DataBuff, int m_iLenth);

    /* USB转串口 */
    public class HCSerialPort
    {
        /// <summary>
        /// A longer burst is split: once 256 bytes are buffered, the next poll delivers them even
        /// if more are waiting, and the rest start a new frame.
        /// </summary>
        private const int FRAMESIZE = 256;
        private SerialPort m_SerialPort = null;
        private SerialPortDataReceiveEventArgs m_DataReceive = null;

        public bool Opened
        {
            get { return m_SerialPort != null && m_SerialPort.IsOpen; }
        }

        /* 打开串口, 成功返回0 */
        public int Open(string m_sComPort, int m_iBaudRate, int m_iDataBits, int m_iParity, int m_iStopBits, int m_iTimeOut, SerialPortDataReceiveEventArgs m_DataCallBack)
        {
            try
            {
                // Parity and stop bits are cast from plain integers, so the caller passes the
                // enums' numeric values. Any failure here or in Open leaves the field null, starts
                // no thread and returns -1.
                m_SerialPort = new SerialPort(m_sComPort, m_iBaudRate, (Parity)m_iParity, m_iDataBits, (StopBits)m_iStopBits);
                m_SerialPort.ReadTimeout = m_iTimeOut;
                m_SerialPort.WriteTimeout = m_iTimeOut;
                m_SerialPort.Open();
            }
            catch (Exception)
            {
                m_SerialPort = null;
                return -1;
            }
            m_DataReceive = m_DataCallBack;
            Thread m_ReadThread = new Thread(new ParameterizedThreadStart(ReadThread));
            m_ReadThread.IsBackground = true;
            // The thread is handed this exact port object so it can tell when Close or a later
            // Open has replaced it.
            m_ReadThread.Start(m_SerialPort);
            return 0;
        }

        public void Write(byte[] m_cData, int m_iLength)
        {
            if (Opened)
                m_SerialPort.Write(m_cData, 0, m_iLength);
        }

        public void Close()
        {
            // Clearing the field before closing makes the read loop's identity check fail on its
            // next pass.
            SerialPort m_Port = m_SerialPort;
            m_SerialPort = null;
            if (m_Port != null)
                m_Port.Close();
        }

        /* 读线程: 字节停顿时把收到的一帧交给回调 */
        private void ReadThread(object m_Param)
        {
            SerialPort m_Port = (SerialPort)m_Param;
            byte[] m_cFrame = new byte[FRAMESIZE];
            int m_iLength = 0;
            while (m_Port == m_SerialPort && m_Port.IsOpen)
            {
                Thread.Sleep(20);
                try
                {
                    int m_iCount = m_Port.BytesToRead;
                    if (m_iCount > 0 && m_iLength < FRAMESIZE)
                    {
                        // continue skips both delivery and reset, so bytes from consecutive polls
                        // accumulate. For example, 10 bytes, then 5, then none gives one callback
                        // with 15.
                        m_iLength += m_Port.Read(m_cFrame, m_iLength, Math.Min(m_iCount, FRAMESIZE - m_iLength));
                        continue;
                    }
                    if (m_iLength > 0 && m_DataReceive != null)
                        m_DataReceive(this, (byte[])m_cFrame.Clone(), m_iLength);
                }
                catch (Exception)
                {
                }
                // Also reached after an exception, which drops any partly collected frame.
                m_iLength = 0;
            }
        }
    }

    public class EnumUsbComPort
    {
        /* 枚举串口设备 */
        public static string[] EnmuComDevice()
        {
            return SerialPort.GetPortNames();
        }
    }
}
