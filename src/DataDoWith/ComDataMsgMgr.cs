/*
 * Runs a worker thread that repeats a fixed cycle: check a link timeout, ask the main form to
 * query the device, take at most one message from HCMsgQueue and process it, then pause briefly,
 * until a kill event is set. Messages must start with 0xAB and are dispatched on their second
 * byte. Code 0x28 carries four values; the first three are reported live and then judged against
 * per-channel limits in one of three test modes chosen by SysConfig.m_uTestMode. Pass and fail
 * totals are kept on the main form. Every result reaches the form through its NotifyBackFun
 * callback, built each time in the shared m_tResultStatus field.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;
using HCSuperLinkSvrCopyItemNs;
using HCMsgQueueSpace;

namespace DataDoWith
{
    /// <summary>
    /// All its processing runs on the worker thread, so NotifyBackFun calls and the form's counter
    /// updates happen off the UI thread.
    /// </summary>
    public class ComDataMsgMgr
    {
        /// <summary>
        /// Win32 Beep blocks the calling thread for the given duration. The checks here use one
        /// beep for a pass and three for a fail, so a verdict stalls the loop for about 200 or 600
        /// ms.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int Beep(int dwFreq, int dwDuration);

        

        /// <summary>
        /// Owner of the totals, the timeout flags, the key-press flag, the current config and the
        /// callback. Only CheckTimeOut and QueryDevice test it for null; every other method
        /// dereferences it directly.
        /// </summary>
        public GALROLOR.FormMain m_uMainWnd = null;
        /// <summary>
        /// These are static, so every instance shares them and each InitComDataLoopThread call
        /// replaces them. The kill event is set by FreeComDataMsgLoopThread and polled by the loop
        /// after every state step.
        /// </summary>
        private static AutoResetEvent m_hKillThreadEvent;
        /// <summary>
        /// Set by the loop thread just before it exits; FreeComDataMsgLoopThread waits on it.
        /// </summary>
        private static AutoResetEvent m_hThreadKilledEvent;


        /// <summary>
        /// A single scratch record reused for every notification. Most builders reset it to Empty
        /// first, but CheckTimeOut and IsJudgeTotalTimes overwrite only some fields, so the rest
        /// keep whatever was last set.
        /// </summary>
        public GALROLOR.ResultStatus m_tResultStatus;
        /// <summary>
        /// Holds the current run of consecutive in-limit readings; PutDataToQueue empties it
        /// whenever an out-of-limit reading arrives, and m_tFailsQueue mirrors this for failing
        /// readings.
        /// </summary>
        public GALROLOR.AutoCheckQueue m_tPassQueue;
        public GALROLOR.AutoCheckQueue m_tFailsQueue;

        /// <summary>
        /// Counts consecutive readings with any channel below 960. Only the first of a run sends
        /// m_uDtcOut; an all-1000 reading sets it back to zero.
        /// </summary>
        public Int64 m_lStartCount = 0;
        /// <summary>
        /// Counts consecutive all-1000 readings. Only the first of a run sends m_uPlaySign; a
        /// reading below 960 sets it back to zero.
        /// </summary>
        public Int64 m_lStopCount = 0;
        /// <summary>
        /// Readings queued by mode 2 since the last reset. IsJudgeTotalTimes ends the test once
        /// this reaches pConfig.m_uTotalNum.
        /// </summary>
        public Int64 m_uCheckTotalNum = 0;
        /// <summary>
        /// Cleared after every verdict so each test cycle yields one result. It is set again only
        /// by an all-1000 reading in WaitProcessCheck or by ResetInitStatus.
        /// </summary>
        public Boolean m_bIsPermitTestFlag = true;

        #region 基础属性调用的函数

        /// <summary>
        /// Builds both reading queues with 50 as their size argument. It does not start the worker;
        /// InitComDataLoopThread does that.
        /// </summary>
        public ComDataMsgMgr(GALROLOR.FormMain m_uCurMainWnd)
        {
            m_uMainWnd = m_uCurMainWnd;
            m_tPassQueue = new GALROLOR.AutoCheckQueue(50);
            m_tFailsQueue = new GALROLOR.AutoCheckQueue(50);
            m_tResultStatus = new GALROLOR.ResultStatus();
        }

        /// <summary>
        /// Creates fresh events before starting the thread, because the loop reads the static kill
        /// event on every pass. The thread is a foreground thread by default, so it keeps the
        /// process alive until FreeComDataMsgLoopThread stops it.
        /// </summary>
        public void InitComDataLoopThread()
        {
            m_hKillThreadEvent = new AutoResetEvent(false);
            m_hThreadKilledEvent = new AutoResetEvent(false);
            Thread thread = new Thread(new ParameterizedThreadStart(ComDataMsgLoopThread));
            thread.Start(this);
        }

        /// <summary>
        /// Returns at once if the loop was never started. Otherwise it blocks without limit until
        /// the thread acknowledges. The loop checks the kill event only between steps, so the wait
        /// can last through a whole step, including the two one-second sleeps in IsJudgeTotalTimes.
        /// </summary>
        public void FreeComDataMsgLoopThread()
        {
            if (m_hThreadKilledEvent == null || m_hKillThreadEvent == null)
                return;
            m_hKillThreadEvent.Set();
            System.Threading.Thread.Sleep(20);
            m_hThreadKilledEvent.WaitOne(-1);
        }

        /// <summary>
        /// The state machine always moves stRest, stQueryDevice, stDoWithData, stWaitIdle, then
        /// back to stRest. Each step is followed by a 5 ms wait on the kill event, so one full
        /// cycle takes at least 20 + 4 × 5 = 40 ms and handles at most one message.
        /// </summary>
        static void ComDataMsgLoopThread(object lpParam)
        {
            ComDataMsgMgr pThis = (ComDataMsgMgr)lpParam;
            ThreadState dwThreadState = ThreadState.stRest;
            // One node is reused for every dequeue; GetDataFromQueue fills it through the ref
            // parameter.
            MsgNode tMsgNode = new MsgNode(20);

            while (dwThreadState != ThreadState.stExitThread)
            {
                switch (dwThreadState)
                {
                    case ThreadState.stRest:
                        pThis.CheckTimeOut();
                        dwThreadState = ThreadState.stQueryDevice;
                        Console.WriteLine("Check TimeOut!!!!!!!!!!!");
                        break;
                    case ThreadState.stQueryDevice:
                        pThis.QueryDevice();
                        dwThreadState = ThreadState.stDoWithData;
                        Console.WriteLine("stQueryDevice!!!!!!!!!!!");
                        break;
                    case ThreadState.stDoWithData:
                        // When the queue is empty nothing is processed and the cycle simply
                        // continues. The verdict code returned by GetTestStatus is not used.
                        if (HCMsgQueue.GetDataFromQueue(ref tMsgNode))
                        {

                            pThis.GetTestStatus(tMsgNode.m_cDataBuf, tMsgNode.m_uLen, ref pThis.m_uMainWnd.m_tCurSysConfig);//COM端口数据处理函数
                        }
                        dwThreadState = ThreadState.stWaitIdle;
                        Console.WriteLine("stDoWithData!!!!!!!!!!!");
                        break;

                    case ThreadState.stWaitIdle:
                        Thread.Sleep(20);
                        dwThreadState = ThreadState.stRest;
                        Console.WriteLine("WaitIdle!!!!!!!!!!!");
                        break;
                }
                // Serves as both the 5 ms pause and the exit check. The AutoResetEvent resets
                // itself once this wait succeeds.
                if (m_hKillThreadEvent.WaitOne(5))
                    dwThreadState = ThreadState.stExitThread;
            }
            // Releases the caller blocked in FreeComDataMsgLoopThread.
            if (m_hThreadKilledEvent != null)
                m_hThreadKilledEvent.Set();
            Console.WriteLine("NetThread Is Exit!!!!!!!!!!!");
        }

        #endregion

        #region 获取数据处理函数


        /// <summary>
        /// Rejects the message, returning HRNULL, when the form is closing, when the frame has 2
        /// bytes or fewer, when the config is null, or when the first byte is not 0xAB. Any frame
        /// that passes these checks and the 1000-result cap returns HRTESTING, even if its code is
        /// neither 0x10 nor 0x28.
        /// </summary>
        private HRTEST GetTestStatus(byte[] pData, UInt32 m_uLength, ref GALROLOR.SysConfig pConfig)
        {
            if (m_uMainWnd.m_bCloseWndFlag == true)
                return HRTEST.HRNULL;
            UInt32 dwMsgCode = 0;
            if (pData == null || m_uLength <= 2 || pConfig == null) return HRTEST.HRNULL;
            if (pData[0] != 0xAB) return HRTEST.HRNULL;
            dwMsgCode = pData[1];
            // Once pass plus fail totals reach 1000, every message is dropped. Only the first
            // dropped message sends m_uFullIndex with reason 4. For example, at 1000 the counter
            // becomes 1 and a notification is sent; at the next message it becomes 2 and nothing
            // is sent. Dropping below 1000 clears the counter, so the notice fires again the next
            // time the cap is reached.
            if ((m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum) >= 1000)
            {
                m_uMainWnd.m_uFullCounter++;
                if (m_uMainWnd.m_uFullCounter == 1)
                {
                    m_tResultStatus = GALROLOR.ResultStatus.Empty;
                    m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uFullIndex;
                    m_tResultStatus.m_uResult = 0;
                    m_tResultStatus.m_uReson = 4;
                    if (m_uMainWnd.NotifyBackFun != null)
                    {
                        m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
                    }
                }
                return HRTEST.HRNULL;
            }
            else m_uMainWnd.m_uFullCounter = 0;
            switch (dwMsgCode)
            {
                // Code 0x10 only notifies; code 0x28 carries the measurement. Any other code is
                // ignored.
                case 0x10: DoWithFunCode0x10Value(); break;
                case 0x28: DoWithFunCode0x28Value(pData, m_uLength, ref pConfig); /*实时上报透射比数据接收上报结果*/break;
            }
            return HRTEST.HRTESTING;
        }

        #region 数据处理函数
        /// <summary>
        /// Sends m_uDtcIn with result 0 and reason 0; it reads no payload and changes no counters.
        /// </summary>
        public void DoWithFunCode0x10Value()
        {
            m_tResultStatus = GALROLOR.ResultStatus.Empty;
            m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uDtcIn;
            m_tResultStatus.m_uResult = 0;
            m_tResultStatus.m_uReson = 0;
            if (m_uMainWnd.NotifyBackFun != null)
            {
                m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
            }
        }
        /// <summary>
        /// Raw values are passed on undivided; the check methods divide by ten, so a raw 875 is
        /// judged as 87.5.
        /// </summary>
        public void DoWithFunCode0x28Value(byte[] pData, UInt32 m_uLength, ref GALROLOR.SysConfig pConfig)
        {
            UInt32 m_uValue1 = 0, m_uValue2 = 0, m_uValue3=0, m_uValue4=0;
            // The frame must be at least 17 bytes long, although the highest index read here is
            // 14.
            if (pConfig == null || pData == null || m_uLength < 17) return;
            // Values come from the byte pairs at 7–8, 9–10, 11–12 and 13–14, combined by
            // PuCom.MakeWord.
            m_uValue1 = PuCom.MakeWord(pData[7], pData[8]);
            m_uValue2 = PuCom.MakeWord(pData[9], pData[10]);
            m_uValue3 = PuCom.MakeWord(pData[11], pData[12]);
            m_uValue4 = PuCom.MakeWord(pData[13], pData[14]);
            // The live values are sent before any gating, so the display updates even when no
            // verdict can be made.
            SendRTValue(m_uValue1, m_uValue2, m_uValue3);
            // An all-1000 reading is handled entirely inside WaitProcessCheck and is never judged.
            if (WaitProcessCheck(m_uValue1, m_uValue2, m_uValue3)) return;
            // After a verdict, further readings only update the live display until the flag is
            // restored.
            if (!m_bIsPermitTestFlag) return;
            // Any mode other than 0, 1 or 2 produces no verdict.
            switch (pConfig.m_uTestMode)
            {
                // Mode 0 judges a reading only when the fourth value equals 1.
                case 0: if (m_uValue4 == 1)Modul1FunCheck(m_uValue1, m_uValue2, m_uValue3, ref pConfig); break;
                case 1: Modul2FunCheck(m_uValue1, m_uValue2, m_uValue3, ref pConfig); break;
                case 2: Modul3FunCheck(m_uValue1, m_uValue2, m_uValue3, ref pConfig); break;
            }
        }
        /// <summary>
        /// Sends the raw, undivided values with m_uAction set to m_uRtValue and m_uResult set to 1,
        /// on every 0x28 frame that is long enough.
        /// </summary>
        public void SendRTValue(UInt32 m_uValueA, UInt32 m_uValueB, UInt32 m_uValueC)
        {

            m_tResultStatus = GALROLOR.ResultStatus.Empty;
            m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uRtValue; //返回实时值
            m_tResultStatus.m_fValueA = m_uValueA;
            m_tResultStatus.m_fValueB = m_uValueB;
            m_tResultStatus.m_fValueC = m_uValueC;
            m_tResultStatus.m_uResult = 1;
            m_tResultStatus.m_uReson = 0;
            if (m_uMainWnd.NotifyBackFun != null)
            {
                m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
            }
        }
        #endregion

        #region 检测函数
        /// <summary>
        /// Returns true only for the all-1000 case, which tells the caller to skip judging. It
        /// resets m_tResultStatus even when it sends nothing.
        /// </summary>
        Boolean WaitProcessCheck(float m_fValue1, float m_fValue2, float m_fValue3)
        {
            m_tResultStatus = GALROLOR.ResultStatus.Empty;

            // This branch ends the previous cycle: it clears both queues and the mode-2 count and
            // re-enables testing. For example, two all-1000 readings in a row notify once, since
            // m_lStopCount is 1 and then 2.
            if (m_fValue1 == 1000 && m_fValue2 == 1000 && m_fValue3 == 1000)
            {
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uPlaySign;
                m_tResultStatus.m_uResult = 0;
                m_tResultStatus.m_uReson = 0;
                m_lStartCount = 0;
                m_lStopCount++;
                m_bIsPermitTestFlag = true;
                m_uCheckTotalNum = 0;
                ResetQueue(ref m_tPassQueue);
                ResetQueue(ref m_tFailsQueue);

                if ((m_uMainWnd.NotifyBackFun != null) && m_lStopCount == 1)
                {
                    m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
                }
                return true;
            }
            else if (m_fValue1 < 960 || m_fValue2 < 960 || m_fValue3 < 960)
            {

                // Reached when any channel is below 960 and not all channels are 1000. A reading
                // such as 1000, 990, 1000 falls through to the final else and changes nothing.
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uDtcOut;
                m_tResultStatus.m_uResult = 0;
                m_tResultStatus.m_uReson = 0;
                m_lStartCount++;
                m_lStopCount = 0;
                if ((m_uMainWnd.NotifyBackFun != null) && m_lStartCount == 1)
                {
                    m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
                }
                // Returns false so that this reading is still judged by the caller.
                return false;
            }
            else return false;
        }


        /// <summary>
        /// Each reading lands in only one queue, and the opposite queue is emptied, so each queue
        /// always holds a single unbroken run. The return value is the new count; for example,
        /// three in-limit readings in a row return 1, 2 and 3.
        /// </summary>
        public UInt32 PutDataToQueue(float m_fValueA, float m_fValueB, float m_fValueC, Boolean m_bIsOKData)
        {
            m_uCheckTotalNum++;
            if (true == m_bIsOKData)
            {
                ResetQueue(ref m_tFailsQueue);
                m_tPassQueue.m_fInvalueA[m_tPassQueue.m_uNum] = m_fValueA;
                m_tPassQueue.m_fInvalueB[m_tPassQueue.m_uNum] = m_fValueB;
                m_tPassQueue.m_fInvalueC[m_tPassQueue.m_uNum] = m_fValueC;
                m_tPassQueue.m_uNum++;
                return m_tPassQueue.m_uNum;
            }
            else
            {
                ResetQueue(ref m_tPassQueue);
                m_tFailsQueue.m_fInvalueA[m_tFailsQueue.m_uNum] = m_fValueA;
                m_tFailsQueue.m_fInvalueB[m_tFailsQueue.m_uNum] = m_fValueB;
                m_tFailsQueue.m_fInvalueC[m_tFailsQueue.m_uNum] = m_fValueC;
                m_tFailsQueue.m_uNum++;
                return m_tFailsQueue.m_uNum;
            }
        }
        #region 数据队列移位操作获取最有效值
        /// <summary>
        /// 获取当前队列中的第一个值，并将当前队列中的值向前移位，数量做减一操作。
        /// </summary>
        /// <param name="pCheckList"></param>
        /// <returns></returns>
        public UInt32 LostTheFirstValue(ref GALROLOR.AutoCheckQueue pCheckList)
        {
            // Drops the oldest reading by copying the first m_uLen values into a zeroed buffer and
            // writing them back shifted by one. For example, A = [5, 6, 7] with count 3 becomes
            // [6, 7, 7] with count 2; the last slot keeps its old value but lies past the count.
            UInt32 m_uLen = 0;
            float[] m_fValueTemp = new float[50];

            // A count of 0 leaves the queue untouched and returns 0.
            m_uLen = pCheckList.m_uNum % 51;
            if (m_uLen < 1) return pCheckList.m_uNum;

            for (int i = 0; i < 50; i++) m_fValueTemp[i] = 0;
            Array.Copy(pCheckList.m_fInvalueA, 0, m_fValueTemp, 0, m_uLen);
            Array.Copy(m_fValueTemp, 1, pCheckList.m_fInvalueA, 0, m_uLen - 1);
            for (int i = 0; i < 50; i++) m_fValueTemp[i] = 0;
            Array.Copy(pCheckList.m_fInvalueB, 0, m_fValueTemp, 0, m_uLen);
            Array.Copy(m_fValueTemp, 1, pCheckList.m_fInvalueB, 0, m_uLen - 1);
            for (int i = 0; i < 50; i++) m_fValueTemp[i] = 0;
            Array.Copy(pCheckList.m_fInvalueC, 0, m_fValueTemp, 0, m_uLen);
            Array.Copy(m_fValueTemp, 1, pCheckList.m_fInvalueC, 0, m_uLen - 1);
            return --pCheckList.m_uNum;
        }
        /// <summary>
        /// 对当前的数据队列进行排序，获得队列数据的最大值，最小值和差值
        /// </summary>
        /// <param name="pCheckList"></param>
        /// <param name="m_uItem"></param>
        /// <param name="pConfig"></param>
        /// <returns></returns>
        private Boolean SortDataWaveCheck(ref GALROLOR.AutoCheckQueue pCheckList, UInt32 m_uItem, ref GALROLOR.SysConfig pConfig, ref byte m_bFailStatus)
        {
            // For each enabled channel, sorts a copy of the readings in descending order and takes
            // the first minus the last, which is the max − min spread. A channel fails when this
            // spread exceeds m_uWaveOffset. For example, 88.0, 87.2 and 88.5 with an offset of 1
            // give a spread of 1.3, which sets bit 0x01.
            UInt32 index = 0;
            UInt32 i = 0;
            UInt32 j = 0;
            Boolean bRes = true;
            float[] m_fTemp = new float[50];
            float m_fValue = 0;

            if (pConfig == null) return true;
            // With one reading or none there is no spread to measure, so the run counts as steady.
            if (m_uItem <= 1) return true;

            // For counts up to 50 this equals m_uItem, so m_fTemp[index - 1] is the smallest
            // sorted value.
            index = m_uItem  % 51;
         

            if (pConfig.m_uTestItem550 == 1)
            {
                for (i = 0; i < m_fTemp.Length; i++) m_fTemp[i] = 0;
                Array.Copy(pCheckList.m_fInvalueA, 0, m_fTemp, 0, index);
                for (i = 0; i < m_uItem - 1; i++)
                {
                    for (j = 0; j < m_uItem - i - 1; j++)
                    {
                        if (m_fTemp[j] < m_fTemp[j + 1])
                        {
                            float m_fSwipValue = 0;
                            m_fSwipValue = m_fTemp[j];
                            m_fTemp[j] = m_fTemp[j + 1];
                            m_fTemp[j + 1] = m_fSwipValue;
                        }
                    }
                }
                m_fValue = m_fTemp[0] - m_fTemp[index - 1];
                if (m_fValue <= pConfig.m_uWaveOffset) bRes = bRes;
                else
                {
                    bRes = false;
                    // The bit is ORed into the caller's flags, so bits already set by
                    // LimitValueCheckIsOK are kept.
                    m_bFailStatus |= 0x01;
                }
            }
            if (pConfig.m_uTestItem850 == 1)
            {
                for (i = 0; i < m_fTemp.Length; i++) m_fTemp[i] = 0;
                Array.Copy(pCheckList.m_fInvalueB, 0, m_fTemp, 0, index);
                for (i = 0; i < m_uItem - 1; i++)
                {
                    for (j = 0; j < m_uItem - i - 1; j++)
                    {
                        if (m_fTemp[j] < m_fTemp[j + 1])
                        {
                            float m_fSwipValue = 0;
                            m_fSwipValue = m_fTemp[j];
                            m_fTemp[j] = m_fTemp[j + 1];
                            m_fTemp[j + 1] = m_fSwipValue;
                        }
                    }
                }
                m_fValue = m_fTemp[0] - m_fTemp[index - 1];
                if (m_fValue <= pConfig.m_uWaveOffset) bRes = bRes;
                else
                {
                    bRes = false;
                    m_bFailStatus |= 0x02;
                }
            }
            if (pConfig.m_uTestItem940 == 1)
            {
                for (i = 0; i < m_fTemp.Length; i++) m_fTemp[i] = 0;
                Array.Copy(pCheckList.m_fInvalueC, 0, m_fTemp, 0, index);
                for (i = 0; i < m_uItem - 1; i++)
                {
                    for (j = 0; j < m_uItem - i - 1; j++)
                    {
                        if (m_fTemp[j] < m_fTemp[j + 1])
                        {
                            float m_fSwipValue = 0;
                            m_fSwipValue = m_fTemp[j];
                            m_fTemp[j] = m_fTemp[j + 1];
                            m_fTemp[j + 1] = m_fSwipValue;
                        }
                    }
                }
                m_fValue = m_fTemp[0] - m_fTemp[index - 1];
                if (m_fValue <= pConfig.m_uWaveOffset) bRes = bRes;
                else
                {
                    bRes = false;
                    m_bFailStatus |= 0x04;
                }
            }
            return bRes;

        }
        #endregion
        //检测值是否在上下限制范围内
        public Boolean LimitValueCheckIsOK(float m_fValueA, float m_fValueB, float m_fValueC, ref GALROLOR.SysConfig pConfig, ref byte m_bFailStatus)
        {
            // Each enabled channel must lie within its inclusive down/up limits; disabled channels
            // always pass. Every channel is checked without an early exit, so the flags name each
            // failing channel (0x01, 0x02, 0x04). A null config returns false, which is the
            // opposite of SortDataWaveCheck.
            if (pConfig == null) return false;
            Boolean bRes = true;

            if (pConfig.m_uTestItem550 == 1)
            {
                // With limits of 80 to 90, a value of 90.0 passes and 90.1 fails.
                if (m_fValueA <= pConfig.m_uWaveLimitUp550 && m_fValueA >= pConfig.m_uWaveLimitDown550) bRes = bRes;
                else
                {
                    bRes = false;
                    m_bFailStatus |= 0x01;
                }
            }
            if (pConfig.m_uTestItem850 == 1)
            {
                if (m_fValueB <= pConfig.m_uWaveLimitUp850 && m_fValueB >= pConfig.m_uWaveLimitDown850) bRes = bRes;
                else
                {
                    bRes = false;
                    m_bFailStatus |= 0x02;
                }
            }
            if (pConfig.m_uTestItem940 == 1)
            {
                if (m_fValueC <= pConfig.m_uWaveLimitUp940 && m_fValueC >= pConfig.m_uWaveLimitDown940) bRes = bRes;
                else
                {
                    bRes = false;
                    m_bFailStatus |= 0x04;
                }
            }
            return bRes;

        }
        #region 单条检测
        /// <summary>
        /// Single-shot mode, where one reading decides. A pass adds to the success total, sets
        /// TEST_PASS and beeps once. A fail adds to the fail total, reports the channel bit mask as
        /// the test status and beeps three times. Both use action m_uKeyPass and differ only in
        /// m_uResult (1 or 0) and m_uReson (1 or 2).
        /// </summary>
        public void Modul1FunCheck(float m_fValueA, float m_fValueB, float m_fValueC, ref GALROLOR.SysConfig pConfig)
        {
            if (pConfig == null) return;
            byte m_bFailStatus = 0;
            m_tResultStatus = GALROLOR.ResultStatus.Empty;
            // The raw values are scaled by 1/10 here, and the scaled values are both judged and
            // reported.
            if (LimitValueCheckIsOK(m_fValueA / 10, m_fValueB / 10, m_fValueC / 10, ref pConfig,ref m_bFailStatus) == true)
            {
                m_uMainWnd.m_uSuccessTolNum++;
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uKeyPass;
                m_tResultStatus.m_uResult = 1;
                m_tResultStatus.m_uReson = 1;
                m_tResultStatus.m_uTestStatus = GALROLOR.FormMain.TEST_PASS;
                m_tResultStatus.m_uFailNum = m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_uPassNum = m_uMainWnd.m_uSuccessTolNum;
                m_tResultStatus.m_uTotalNum = m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_fValueA = m_fValueA / 10;
                m_tResultStatus.m_fValueB = m_fValueB / 10;
                m_tResultStatus.m_fValueC = m_fValueC / 10;
                // Clearing this blocks further verdicts until the next all-1000 reading or
                // ResetInitStatus.
                m_bIsPermitTestFlag = false;
                Beep(523, 200);
            }
            else
            {
                m_uMainWnd.m_uFailTolNum++;
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uKeyPass;
                m_tResultStatus.m_uResult = 0;
                m_tResultStatus.m_uReson = 2;
                m_tResultStatus.m_uFailNum = m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_uPassNum = m_uMainWnd.m_uSuccessTolNum;
                m_tResultStatus.m_uTestStatus = m_bFailStatus;
                m_tResultStatus.m_uTotalNum = m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_fValueA = m_fValueA / 10;
                m_tResultStatus.m_fValueB = m_fValueB / 10;
                m_tResultStatus.m_fValueC = m_fValueC / 10;
                m_bIsPermitTestFlag = false;
                Beep(523, 200);
                Beep(523, 200);
                Beep(523, 200);
            }
            if (m_uMainWnd.NotifyBackFun != null)
            {
                m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
            }
        }
        #endregion

        #region 连续检测
        /// <summary>
        /// Works like Modul1FunCheck but uses action m_uMousePass, and judges only while the form's
        /// m_bCounterPressFlag is set.
        /// </summary>
        private void Modul2FunCheck(float m_fValueA, float m_fValueB, float m_fValueC, ref GALROLOR.SysConfig pConfig)
        {
            if (m_uMainWnd.m_bCounterPressFlag == false) return;//按键标识
            byte m_bFailStatus = 0;
            m_tResultStatus = GALROLOR.ResultStatus.Empty;
            if (LimitValueCheckIsOK(m_fValueA / 10, m_fValueB / 10, m_fValueC / 10, ref pConfig, ref m_bFailStatus) == true)
            {
                m_uMainWnd.m_uSuccessTolNum++;
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uMousePass;
                m_tResultStatus.m_uResult = 1;
                m_tResultStatus.m_uReson = 1;
                m_tResultStatus.m_uFailNum = m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_uPassNum = m_uMainWnd.m_uSuccessTolNum;
                m_tResultStatus.m_uTotalNum = m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_uTestStatus = GALROLOR.FormMain.TEST_PASS;
                m_tResultStatus.m_fValueA = m_fValueA / 10;
                m_tResultStatus.m_fValueB = m_fValueB / 10;
                m_tResultStatus.m_fValueC = m_fValueC / 10;
                m_bIsPermitTestFlag = false;
                Beep(523, 200);
            }
            else
            {
                m_uMainWnd.m_uFailTolNum++;
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uMousePass;
                m_tResultStatus.m_uResult = 0;
                m_tResultStatus.m_uReson = 2;
                m_tResultStatus.m_uFailNum = m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_uPassNum = m_uMainWnd.m_uSuccessTolNum;
                m_tResultStatus.m_uTotalNum = m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_uTestStatus = m_bFailStatus;
                m_tResultStatus.m_fValueA = m_fValueA / 10;
                m_tResultStatus.m_fValueB = m_fValueB / 10;
                m_tResultStatus.m_fValueC = m_fValueC / 10;
                m_bIsPermitTestFlag = false;
                Beep(523, 200);
                Beep(523, 200);
                Beep(523, 200);
            }
            if (m_uMainWnd.NotifyBackFun != null)
            {
                m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
            }
            // The flag is consumed after the verdict, so each press on the form yields exactly one
            // result.
            m_uMainWnd.m_bCounterPressFlag = false;
        }
        #endregion

        #region 自动检测

        /// <summary>
        /// Automatic mode. Readings build up in the pass or fail queue, and a verdict is given once
        /// a run reaches its configured length while its spread stays within m_uWaveOffset. If a
        /// steady run takes too long, IsJudgeTotalTimes ends the test as a fail.
        /// </summary>
        private void Modul3FunCheck(float m_fValueA, float m_fValueB, float m_fValueC, ref GALROLOR.SysConfig pConfig)
        {
            if (pConfig == null) return;
            UInt32 i = 0;
            Boolean m_bIsOK = true;
            Boolean m_bIsOkToTestDiscern = true;
            byte m_bFailStatus = 0;
            m_tResultStatus = GALROLOR.ResultStatus.Empty;
            m_bIsOK = LimitValueCheckIsOK(m_fValueA / 10, m_fValueB / 10, m_fValueC / 10, ref pConfig, ref m_bFailStatus);
            // With m_uPassNum below 2, a single in-limit reading passes at once, with one 600 ms
            // beep, and is not counted in m_uCheckTotalNum.
            if (pConfig.m_uPassNum < 2 && m_bIsOK)
            {
                m_uMainWnd.m_uSuccessTolNum++;
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uAutoPass;
                m_tResultStatus.m_uResult = 1;
                m_tResultStatus.m_uReson = 1;
                m_tResultStatus.m_uFailNum = m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_uPassNum = m_uMainWnd.m_uSuccessTolNum;
                m_tResultStatus.m_uTotalNum = m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_fValueA = m_fValueA / 10;
                m_tResultStatus.m_fValueB = m_fValueB / 10;
                m_tResultStatus.m_fValueC = m_fValueC / 10;
                m_tResultStatus.m_uTestStatus = GALROLOR.FormMain.TEST_PASS;
                m_bIsPermitTestFlag = false;
                Beep(523, 600);
                if (m_uMainWnd.NotifyBackFun != null)
                {
                    m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
                }
                return;
            }

            // With m_uPassNum 3 and an offset of 1, readings of 87.0, 87.5 and 87.8 give counts 1,
            // 2 and 3 with spreads of 0.5 and 0.8. The third reading therefore passes.
            if (m_bIsOK == true)
            {
                i = PutDataToQueue(m_fValueA / 10, m_fValueB / 10, m_fValueC / 10, true);
                m_bIsOkToTestDiscern = SortDataWaveCheck(ref m_tPassQueue, i, ref pConfig,ref m_bFailStatus);
                if (m_bIsOkToTestDiscern == true)
                {
                    // The run is long enough and steady, so this is a pass verdict.
                    if (i >= pConfig.m_uPassNum)
                    {
                        m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uAutoPass;
                        m_tResultStatus.m_uResult = 1;
                        m_tResultStatus.m_uReson = 1;
                        m_uMainWnd.m_uSuccessTolNum++;
                        m_tResultStatus.m_uFailNum = m_uMainWnd.m_uFailTolNum;
                        m_tResultStatus.m_uPassNum = m_uMainWnd.m_uSuccessTolNum;
                        m_tResultStatus.m_uTotalNum = m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum;
                        m_tResultStatus.m_uTestStatus = GALROLOR.FormMain.TEST_PASS;
                        m_tResultStatus.m_fValueA = m_fValueA / 10;
                        m_tResultStatus.m_fValueB = m_fValueB / 10;
                        m_tResultStatus.m_fValueC = m_fValueC / 10;
                        m_bIsPermitTestFlag = false;
                        Beep(523, 200);
                        if (m_uMainWnd.NotifyBackFun != null)
                        {
                            m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
                        }
                        return;
                    }
                    // The run is still too short, so the only possible ending here is the
                    // total-count limit.
                    if (IsJudgeTotalTimes(ref pConfig, m_fValueA, m_fValueB, m_fValueC, 0, ref m_bFailStatus) == true) return;
                }

                else
                {
                    if (IsJudgeTotalTimes(ref pConfig, m_fValueA, m_fValueB, m_fValueC, 0, ref m_bFailStatus) == true) return;
                    // The spread is too wide, so the oldest reading is dropped to slide the
                    // window. For example, 87.0, 87.5 and 88.5 give a spread of 1.5 and leave 87.5
                    // and 88.5 with count 2.
                    i = LostTheFirstValue(ref m_tPassQueue);
                }
            }
            else
            {
                // Out-of-limit readings build the fail run. With m_uFailNum of 1, a single such
                // reading fails at once, because one reading always counts as steady.
                i = PutDataToQueue(m_fValueA / 10, m_fValueB / 10, m_fValueC / 10, false);
                m_bIsOkToTestDiscern = SortDataWaveCheck(ref m_tFailsQueue, i, ref pConfig, ref m_bFailStatus);
                if (m_bIsOkToTestDiscern == true)
                {

                    // The fail verdict still uses action m_uAutoPass; m_uResult 0 and m_uReson 2
                    // mark it as a fail.
                    if (i >= pConfig.m_uFailNum)
                    {
                        m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uAutoPass;
                        m_tResultStatus.m_uResult = 0;
                        m_tResultStatus.m_uReson = 2;
                        m_uMainWnd.m_uFailTolNum++;
                        m_tResultStatus.m_uPassNum = m_uMainWnd.m_uSuccessTolNum;
                        m_tResultStatus.m_uFailNum = m_uMainWnd.m_uFailTolNum;
                        m_tResultStatus.m_uTotalNum = m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum;
                        m_tResultStatus.m_uTestStatus = m_bFailStatus;
                        m_tResultStatus.m_fValueA = m_fValueA / 10;
                        m_tResultStatus.m_fValueB = m_fValueB / 10;
                        m_tResultStatus.m_fValueC = m_fValueC / 10;
                        m_bIsPermitTestFlag = false;
                        Beep(523, 200);
                        Beep(523, 200);
                        Beep(523, 200);
                        if (m_uMainWnd.NotifyBackFun != null)
                        {
                            m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
                        }
                        return;
                    }
                    if (IsJudgeTotalTimes(ref pConfig, m_fValueA, m_fValueB, m_fValueC, 0, ref m_bFailStatus) == true) return;
                }
                else
                {
                    if (IsJudgeTotalTimes(ref pConfig, m_fValueA, m_fValueB, m_fValueC, 0, ref m_bFailStatus) == true) return;
                    // Same sliding window as the pass branch, applied to the fail queue.
                    i = LostTheFirstValue(ref m_tFailsQueue);
                }
            }

        }

        #endregion

        /// <summary>
        /// Restores the state an all-1000 reading would restore, but without notifying. It also
        /// zeros m_lStopCount, so the next all-1000 reading sends m_uPlaySign again.
        /// </summary>
        public void ResetInitStatus()
        {
            ResetQueue(ref m_tFailsQueue);
            ResetQueue(ref m_tPassQueue);
            m_bIsPermitTestFlag = true;
            m_uCheckTotalNum = 0;
            m_lStartCount = 0;
            m_lStopCount = 0;
        }

        /// <summary>
        /// Ends the test with reason 3 once m_uCheckTotalNum reaches pConfig.m_uTotalNum. m_uStatus
        /// 1 counts a pass; any other value counts a fail with the given channel flags. Every call
        /// in this file passes 0. It returns true when it ends the test, so the caller stops.
        /// </summary>
        public Boolean IsJudgeTotalTimes(ref GALROLOR.SysConfig pConfig, float m_fValueA, float m_fValueB, float m_fValueC, UInt32 m_uStatus, ref byte m_uTestStatus)
        {
            // m_tResultStatus is not reset here; Modul3FunCheck has already set it to Empty before
            // calling.
            if (m_uCheckTotalNum >= pConfig.m_uTotalNum)
            {
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uAutoPass;
                if (m_uStatus == 1)
                {
                    m_uMainWnd.m_uSuccessTolNum++;
                    m_tResultStatus.m_uTestStatus = GALROLOR.FormMain.TEST_PASS;
                }
                else
                {
                    m_uMainWnd.m_uFailTolNum++;
                    m_tResultStatus.m_uTestStatus = m_uTestStatus;
                }
                m_tResultStatus.m_uReson = 3;
                m_tResultStatus.m_uPassNum = m_uMainWnd.m_uSuccessTolNum;
                m_tResultStatus.m_uFailNum = m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_uTotalNum = m_uMainWnd.m_uSuccessTolNum + m_uMainWnd.m_uFailTolNum;
                m_tResultStatus.m_fValueA = m_fValueA / 10;
                m_tResultStatus.m_fValueB = m_fValueB / 10;
                m_tResultStatus.m_fValueC = m_fValueC / 10;
                m_bIsPermitTestFlag = false;
                Beep(523, 200);
                // The three beeps and two one-second sleeps hold the worker for about 2.6 s.
                // During that time no messages are taken and a pending FreeComDataMsgLoopThread
                // keeps waiting.
                System.Threading.Thread.Sleep(1000);
                Beep(523, 200);
                System.Threading.Thread.Sleep(1000);
                Beep(523, 200);
                if (m_uMainWnd.NotifyBackFun != null)
                {
                    m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
                }
                return true;
            }
            else return false;
        }
        #endregion
        #endregion

        #region 界面交互函数
        public void CheckTimeOut()
        {
            if (null == m_uMainWnd) return;
            if (m_uMainWnd.m_bTimeOutStartFlag != true) return;
            // Fires when more than 5000 ms have passed since the form's m_dLastTickCount; for
            // example, a last tick of 10000 and a current tick of 15001 fire. Only m_uAction,
            // m_uResult and m_uReson are overwritten, so the other fields keep their last values.
            if ((System.Environment.TickCount - m_uMainWnd.m_dLastTickCount) > 5 * 1000)
            {
                m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uLinkFail;
                m_tResultStatus.m_uResult = 0;
                m_tResultStatus.m_uReson = 0;
                if (null != m_uMainWnd.NotifyBackFun) m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
                // Clearing the start flag makes the timeout fire once per arming; the form must
                // set it again.
                m_uMainWnd.m_bQueryFlag = true;
                m_uMainWnd.m_bTimeOutStartFlag = false;
            }
        }

        /// <summary>
        /// Called once per loop cycle on the worker thread, not the UI thread.
        /// </summary>
        public void QueryDevice()
        {
            if (null == m_uMainWnd) return;

            //设备查询
            m_uMainWnd.QueryDevice();
        }
        /// <summary>
        /// Sends m_uLinkSucess with every other field left at Empty's values. Nothing in this class
        /// calls it.
        /// </summary>
        public void LEDCommSucessNotify()
        {
            m_tResultStatus = GALROLOR.ResultStatus.Empty;
            m_tResultStatus.m_uAction = (byte)GALROLOR.ActionEvent.m_uLinkSucess;
            if (m_uMainWnd.NotifyBackFun != null)
            {
                m_uMainWnd.NotifyBackFun(ref m_tResultStatus);
            }
        }

        #endregion

        /// <summary>
        /// Zeros the first 50 entries of each channel and the count. PutDataToQueue and
        /// LostTheFirstValue rely on the count to know where the data ends.
        /// </summary>
        public void ResetQueue(ref GALROLOR.AutoCheckQueue m_tCheckQueue)
        {
            UInt32 i = 0;
            for (i = 0; i < 50; i++)
            {
                m_tCheckQueue.m_fInvalueA[i] = 0f;
                m_tCheckQueue.m_fInvalueB[i] = 0f;
                m_tCheckQueue.m_fInvalueC[i] = 0f;
            }
            m_tCheckQueue.m_uNum = 0;
        }
    }
}
