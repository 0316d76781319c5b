/*
 * Plain data carriers shared across the program: test settings, a result notice, action codes, one
 * stored record, the logged-in user and buffers for automatic counting. They hold no logic beyond
 * SysConfig's copy and AutoCheckQueue's array allocation.
 */
using System;

namespace GALROLOR
{
    /* 测试参数 (SystemConfig.ini [TESTCURCONFIG]) */
    public class SysConfig
    {
        /// <summary>
        /// Three item flags and three pairs of upper and lower limits, one of each per wavelength
        /// named in the suffix.
        /// </summary>
        public uint m_uTestItem550;
        public uint m_uTestItem850;
        public uint m_uTestItem940;
        public float m_uWaveLimitUp550;
        public float m_uWaveLimitDown550;
        public float m_uWaveLimitUp850;
        public float m_uWaveLimitDown850;
        public float m_uWaveLimitUp940;
        public float m_uWaveLimitDown940;
        public uint m_uTestMode;        /* 0 仪器按键, 1 电脑计数, 2 自动计数 */
        public uint m_uPassNum;
        public uint m_uFailNum;
        public uint m_uTotalNum;
        public float m_uWaveOffset;

        /// <summary>
        /// A shallow copy is a full one here, since every field is a value type, so changes to the
        /// copy never reach the original.
        /// </summary>
        public SysConfig Clone() { return (SysConfig)MemberwiseClone(); }
    }

    /* 测试结果通知 */
    public struct ResultStatus
    {
        /// <summary>
        /// Every field is zero.
        /// </summary>
        public static readonly ResultStatus Empty = new ResultStatus();
        public byte m_uAction;
        public byte m_uResult;
        public byte m_uReson;
        public byte m_uTestStatus;      /* 0x10 合格, 否则 bit1/2/4 = 550/850/940 超限 */
        public uint m_uPassNum;
        public uint m_uFailNum;
        public uint m_uTotalNum;
        public float m_fValueA;
        public float m_fValueB;
        public float m_fValueC;
    }

    /// <summary>
    /// Every value fits in a byte, the width of ResultStatus.m_uAction.
    /// </summary>
    public enum ActionEvent
    {
        m_uKeyPass = 1,
        m_uMousePass = 2,
        m_uAutoPass = 3,
        m_uDtcIn = 128,
        m_uDtcOut = 129,
        m_uPlaySign = 130,
        m_uFullMem = 131,
        m_uFullIndex = 132,
        m_uRtValue = 144,
        m_uLinkFail = 145,
        m_uLinkSucess = 146
    }

    /* 一条测试记录 */
    public class ExcelData
    {
        public uint m_uNO;
        public byte m_bPass;
        public float m_fTestValueA;     /* 255 无值 */
        public float m_fTestValueB;
        public float m_fTestValueC;
        public string m_cDateTm;
    }

    public struct UserInfo
    {
        public string m_sUsrIDShow;
        public int m_iUsrRole;          /* bit1 删除记录, bit2 参数设置 */
    }

    /* 自动计数判定队列 */
    public class AutoCheckQueue
    {
        /// <summary>
        /// Parallel arrays of one length, fixed by the constructor's size argument; index i holds
        /// one value in each.
        /// </summary>
        public float[] m_fInvalueA;
        public float[] m_fInvalueB;
        public float[] m_fInvalueC;
        /// <summary>
        /// Starts at zero; nothing in this class changes it.
        /// </summary>
        public uint m_uNum = 0;

        public AutoCheckQueue(int m_iSize)
        {
            m_fInvalueA = new float[m_iSize];
            m_fInvalueB = new float[m_iSize];
            m_fInvalueC = new float[m_iSize];
        }
    }
}
