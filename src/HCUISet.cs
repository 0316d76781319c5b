/*
 * Scales design-time control bounds to the window: the setters record the current and design
 * sizes, and SetUIPoisition multiplies each value by current/design on its axis.
 */
using System.Windows.Forms;

namespace GALROLOR
{
    /* 按窗口当前尺寸与设计尺寸的比例摆放控件 */
    public class HCUISet
    {
        private int m_iWidth = 1;
        private int m_iHeight = 1;
        private int m_iOrgWidth = 1;
        private int m_iOrgHeight = 1;

        public void SetMainUIWidthHeight(int m_iCurWidth, int m_iCurHeight)
        {
            m_iWidth = m_iCurWidth;
            m_iHeight = m_iCurHeight;
        }

        public void SetMainUIOrgWidthHeight(int m_iDesignWidth, int m_iDesignHeight)
        {
            m_iOrgWidth = m_iDesignWidth;
            m_iOrgHeight = m_iDesignHeight;
        }

        public void SetUIPoisition(int x, int y, int m_iUIWidth, int m_iUIHeight, Control m_Control)
        {
            // Multiplying before the integer division keeps precision, e.g. x = 100, width 1200,
            // design 800 gives 150; with the defaults of 1 nothing changes.
            m_Control.SetBounds(x * m_iWidth / m_iOrgWidth, y * m_iHeight / m_iOrgHeight,
                m_iUIWidth * m_iWidth / m_iOrgWidth, m_iUIHeight * m_iHeight / m_iOrgHeight);
        }
    }
}
