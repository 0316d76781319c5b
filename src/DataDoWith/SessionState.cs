/*
 * Declares a per-session record holding a socket number, an active flag and a site ID, plus two
 * enums: one of thread states and one of test states.
 */
namespace DataDoWith
{
        public class SessionState
        {
                public uint m_uSocket;
                public bool m_bActive;
                public uint m_uSiteID;
        }

        public enum ThreadState
        {
                stRest,
                stQueryDevice,
                stDoWithData,
                stWaitIdle,
                stExitThread
        }

        public enum HRTEST
        {
                HRNULL,
                HRTESTING
        }
}
