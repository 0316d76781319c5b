/*
 * Keeps three fixed-size circular queues in static fields: one for reply messages and two for
 * commands, normal and fast, so every caller shares them. The constructor must run first, because
 * it zeroes all read and write indices and fills each slot with an empty node; constructing again
 * clears all three queues. Each Put stores the caller's node at the write index and advances it,
 * and the matching Get returns the node at the read index and advances that, both wrapping at
 * BUFFERSIZE.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace HCMsgQueueSpace
{
    public class HCMsgQueue
    {
        private const uint MSGSIZE = 20;
        /// <summary>
        /// The slot count is tied to MSGSIZE, so changing the message byte size also changes how
        /// many entries each queue has.
        /// </summary>
        public const uint BUFFERSIZE = MSGSIZE;
        public const uint CMDBUFFERSIZE = 230;
        /// <summary>
        /// 应答报文队列
        /// </summary>
        private static MsgNode[] m_tMsgQueue = new MsgNode[BUFFERSIZE];

        /// <summary>
        /// Equal indices mean the queue is empty, and one slot always stays unused so that a full
        /// queue can be told apart from an empty one.
        /// </summary>
        private static uint m_uQueueIn;
        private static uint m_uQueueOut;

        /// <summary>
        /// 命令队列（正常）
        /// </summary>
        private static CmdNode[] m_tCmdQueue = new CmdNode[BUFFERSIZE];
        /// <summary>
        /// 命令队列（快速）
        /// </summary>
        private static CmdNode[] m_tCmdFastQueue = new CmdNode[BUFFERSIZE];
        private static uint m_uCmdQueueIn;
        private static uint m_uCmdQueueOut;

        private static uint m_uCmdFastQueueIn = 0;
        private static uint m_uCmdFastQueueOut = 0;

        public HCMsgQueue()
        {
            m_uQueueIn = 0;
            m_uQueueOut = 0;

            m_uCmdQueueIn = 0;
            m_uCmdQueueOut = 0;

            m_uCmdFastQueueIn = 0;
            m_uCmdFastQueueOut = 0;

            for (int i = 0; i < BUFFERSIZE; i++)
            {
                m_tMsgQueue[i] = new MsgNode(MSGSIZE);
            }
            for (int i = 0; i < BUFFERSIZE; i++)
            {
                m_tCmdQueue[i] = new CmdNode(CMDBUFFERSIZE);
            }
            for (int i = 0; i < BUFFERSIZE; i++)
            {
                m_tCmdFastQueue[i] = new CmdNode(CMDBUFFERSIZE);
            }
        }

        public static void PutDataIntoQueue(MsgNode m_tCurMsgQueue)
        {
            // The queue is full when the write index sits one slot behind the read index. With
            // in=19 and out=0, (19+1)%20 is 0, so the node is dropped silently, which means each
            // queue holds at most 19 entries.
            if ((m_uQueueIn + 1) % BUFFERSIZE == m_uQueueOut)
                return;
            // The slot now refers to the caller's own node, replacing the preallocated one, so
            // later changes the caller makes to that node show up in the queued entry.
            m_tMsgQueue[m_uQueueIn] = m_tCurMsgQueue;
            m_uQueueIn++;
            if (m_uQueueIn >= BUFFERSIZE)
                m_uQueueIn = 0;
            Trace.WriteLine("Put In Queue Num Is " + m_uQueueIn.ToString());
        }

        public static Boolean GetDataFromQueue(ref MsgNode m_tCurMsgQueue)
        {
            bool isHaveNew = false;
            // On an empty queue the ref argument is left as passed in and false is returned.
            if (m_uQueueIn != m_uQueueOut)
            {
                m_tCurMsgQueue = m_tMsgQueue[m_uQueueOut];
                m_uQueueOut++;
                if (m_uQueueOut >= BUFFERSIZE)
                    m_uQueueOut = 0;
                isHaveNew = true;
                Trace.WriteLine("Get Out Queue Num Is " + m_uQueueOut.ToString());
            }
            return isHaveNew;
        }

        public static void PutFastCmdIntoQueue(CmdNode m_tCurMsgQueue)
        {
            // This is the same full test as for the reply queue: the fast command is discarded
            // when only the spare slot remains.
            if ((m_uCmdFastQueueIn + 1) % BUFFERSIZE == m_uCmdFastQueueOut)
                return;
            m_tCmdFastQueue[m_uCmdFastQueueIn] = m_tCurMsgQueue;
            m_uCmdFastQueueIn++;
            if (m_uCmdFastQueueIn >= BUFFERSIZE)
                m_uCmdFastQueueIn = 0;
            Trace.WriteLine("Put In Queue Num Is " + m_uCmdFastQueueIn.ToString());
        }

        public static Boolean GetFastCmdFromQueue(ref CmdNode m_tCurMsgQueue)
        {
            bool isHaveNew = false;
            if (m_uCmdFastQueueIn != m_uCmdFastQueueOut)
            {
                m_tCurMsgQueue = m_tCmdFastQueue[m_uCmdFastQueueOut];
                m_uCmdFastQueueOut++;
                if (m_uCmdFastQueueOut >= BUFFERSIZE)
                    m_uCmdFastQueueOut = 0;
                isHaveNew = true;
                Trace.WriteLine("Get Out Queue Num Is " + m_uCmdFastQueueOut.ToString());
            }
            return isHaveNew;
        }
        public static void PutCmdIntoQueue(CmdNode m_tCurMsgQueue)
        {
            if ((m_uCmdQueueIn + 1) % BUFFERSIZE == m_uCmdQueueOut)
                return;
            m_tCmdQueue[m_uCmdQueueIn] = m_tCurMsgQueue;
            m_uCmdQueueIn++;
            if (m_uCmdQueueIn >= BUFFERSIZE)
                m_uCmdQueueIn = 0;
            Trace.WriteLine("Put In Queue Num Is " + m_uCmdQueueIn.ToString());
        }

        /// <summary>
        /// Reads only the normal command queue; the fast queue is drained separately through
        /// GetFastCmdFromQueue.
        /// </summary>
        public static Boolean GetCmdFromQueue(ref CmdNode m_tCurMsgQueue)
        {
            bool isHaveNew = false;
            if (m_uCmdQueueIn != m_uCmdQueueOut)
            {
                m_tCurMsgQueue = m_tCmdQueue[m_uCmdQueueOut];
                m_uCmdQueueOut++;
                if (m_uCmdQueueOut >= BUFFERSIZE)
                    m_uCmdQueueOut = 0;
                isHaveNew = true;
                Trace.WriteLine("Get Out Queue Num Is " + m_uCmdQueueOut.ToString());
            }
            return isHaveNew;
        }
    }
}

namespace HCMsgQueueSpace
{
    public class MsgNode
    {
        /// <summary>
        /// The buffer size is fixed when the node is created, and m_uLen starts at zero
        /// independently of that size.
        /// </summary>
        public byte[] m_cDataBuf;
        public uint m_uLen;

        public MsgNode(uint m_uSize)
        {
            m_cDataBuf = new byte[m_uSize];
            m_uLen = 0;
        }
    }

    /// <summary>
    /// Adds nothing to MsgNode; the queue constructor gives command nodes CMDBUFFERSIZE bytes
    /// instead of MSGSIZE.
    /// </summary>
    public class CmdNode : MsgNode
    {
        public CmdNode(uint m_uSize) : base(m_uSize)
        {
        }
    }
}
