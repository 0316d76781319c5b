/*
 * Checks the Modbus CRC-16 at the end of a received frame and joins two bytes into a 16-bit value.
 */
using System;

namespace HCSuperLinkSvrCopyItemNs
{
    public class PuCom
    {
        /* Modbus CRC-16 校验: 末两字节为前面数据的CRC, 低字节在前 */
        public static bool CheckCRCIsOK(byte[] pData, uint m_uLength)
        {
            uint m_uCrc = 0xFFFF;
            // m_uLength must lie between 2 and pData.Length; the CRC is taken over every byte
            // before the last two.
            for (uint i = 0; i < m_uLength - 2; i++)
            {
                m_uCrc ^= pData[i];
                for (int j = 0; j < 8; j++)
                    m_uCrc = ((m_uCrc & 1) == 1) ? ((m_uCrc >> 1) ^ 0xA001) : (m_uCrc >> 1);
            }
            return pData[m_uLength - 2] == (byte)(m_uCrc & 0xFF) && pData[m_uLength - 1] == (byte)(m_uCrc >> 8);
        }

        public static UInt32 MakeWord(byte m_bHigh, byte m_bLow)
        {
            return (UInt32)((m_bHigh << 8) | m_bLow);
        }
    }
}
