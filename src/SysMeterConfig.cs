/*
 * Lets the user edit test settings: which of three wavelengths are tested, the upper and lower
 * limit for each, the trigger mode, and the counting thresholds. The constructor keeps the value
 * returned by Clone of the caller's SysConfig, and the Load handler copies it into the controls
 * through InitDlgConfig. The save handler then writes the controls back into that working copy and
 * validates them. On confirmation it persists the copy with SaveIniConfig, hands another Clone to
 * the main form and closes. The defaults handler follows the same persist-and-push path with fixed
 * values, then refreshes the controls. The checkbox and radio handlers only toggle which text
 * boxes are editable.
 */
namespace GALROLOR {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using Ini;
    using DevComponents.DotNetBar.Controls;
    using System.Text.RegularExpressions;

    /// <summary>
    /// A modal-style settings form. Every edit goes into m_tCurConfig, and the main form sees the
    /// values only after a confirmed save or defaults reset.
    /// </summary>
    public class SysMeterConfig : DevComponents.DotNetBar.Office2007Form {
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel CounterConfig;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.TextBoxX m_EndNum;
        private DevComponents.DotNetBar.Controls.TextBoxX m_OffsetV;
        private DevComponents.DotNetBar.Controls.TextBoxX m_FailNum;
        private DevComponents.DotNetBar.Controls.TextBoxX m_PassNum;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.ButtonX SaveConfig;
        private RadioButton m_MouseTriger;
        private RadioButton m_DeviceTriger;
        private RadioButton m_AutoTriger;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.GroupPanel WaveConfig;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX m_940Down;
        private DevComponents.DotNetBar.Controls.TextBoxX m_940Up;
        private DevComponents.DotNetBar.Controls.TextBoxX m_850Down;
        private DevComponents.DotNetBar.Controls.TextBoxX m_850Up;
        private DevComponents.DotNetBar.Controls.TextBoxX m_550Down;
        private DevComponents.DotNetBar.Controls.TextBoxX m_550Up;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_940Check;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_850Check;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_550Check;
        private ButtonX DefaultConfig;
        /// <summary>
        /// Working copy that both handlers edit. Values written here before a validation failure
        /// stay here but reach neither the ini file nor the main form.
        /// </summary>
        public SysConfig m_tCurConfig = null;
        /// <summary>
        /// Receives the saved settings, the per-wavelength enable calls and HidGridColumns after a
        /// save or defaults reset.
        /// </summary>
        public FormMain m_tWndForm = null;
        /// <summary>
        /// Set to true only after a confirmed save or defaults reset, and never set back to false
        /// in this class.
        /// </summary>
        public bool m_bSaveConfig = false;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Setting testting setup
        /// </summary>
        /// <param name="m_tCurSet"></param>
        /// <param name="m_tMainForm"></param>
        public SysMeterConfig(ref SysConfig m_tCurSet, FormMain m_tMainForm) {
            // Builds the controls; the Load event later fills them from the working copy.
            InitializeComponent();
            // The dialog edits the object returned by Clone, not m_tCurSet, so the caller's
            // instance is not assigned to by the form.
            m_tCurConfig = m_tCurSet.Clone();
            m_tWndForm = m_tMainForm;
        }
        /// <summary>
        /// Initialization current condition
        /// </summary>
        /// <param name="m_tCurSysConfig"></param>
        public void InitDlgConfig(ref SysConfig m_tCurSysConfig) {
            //波长设置
            if (m_tCurSysConfig.m_uTestItem550 == 1)
                m_550Check.Checked = true;
            else {
                // A box is disabled here only when its wavelength is off. Setting Checked to a
                // value it already has may not raise CheckedChanged, so the handler cannot be
                // relied on to do it.
                this.m_550Up.Enabled = false;
                this.m_550Down.Enabled = false;
                m_550Check.Checked = false;
            } //else                  
            // The 850 flag follows the same rule as 550: only the value 1 counts as enabled, and
            // any other value disables the limit boxes.
            if (m_tCurSysConfig.m_uTestItem850 == 1)
                m_850Check.Checked = true;
            else {
                this.m_850Up.Enabled = false;
                this.m_850Down.Enabled = false;
                m_850Check.Checked = false;
            } //else                  
            // The 940 flag follows the same rule: only 1 enables the wavelength.
            if (m_tCurSysConfig.m_uTestItem940 == 1)
                m_940Check.Checked = true;
            else {
                m_940Up.Enabled = false;
                m_940Down.Enabled = false;
                m_940Check.Checked = false;
            } //else     
            // Limits are shown for every wavelength, enabled or not, so a disabled wavelength
            // keeps its last values in the text boxes.
            m_550Up.Text = m_tCurSysConfig.m_uWaveLimitUp550.ToString();
            m_850Up.Text = m_tCurSysConfig.m_uWaveLimitUp850.ToString();
            m_940Up.Text = m_tCurSysConfig.m_uWaveLimitUp940.ToString();
            m_550Down.Text = m_tCurSysConfig.m_uWaveLimitDown550.ToString();
            m_850Down.Text = m_tCurSysConfig.m_uWaveLimitDown850.ToString();
            m_940Down.Text = m_tCurSysConfig.m_uWaveLimitDown940.ToString();
            //测量触发模式
            if (m_tCurSysConfig.m_uTestMode == 0)
                m_DeviceTriger.Checked = true;
            if (m_tCurSysConfig.m_uTestMode == 1)
                m_MouseTriger.Checked = true;
            if (m_tCurSysConfig.m_uTestMode == 2)
                m_AutoTriger.Checked = true;
            // The counter values are filled in for every mode, even when their boxes end up
            // disabled.
            this.m_PassNum.Text = m_tCurSysConfig.m_uPassNum.ToString();
            this.m_FailNum.Text = m_tCurSysConfig.m_uFailNum.ToString();
            this.m_OffsetV.Text = m_tCurSysConfig.m_uWaveOffset.ToString();
            this.m_EndNum.Text = m_tCurSysConfig.m_uTotalNum.ToString();
        }
        /// <summary>
        /// dialog loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysMeterConfig_Load(object sender, System.EventArgs e) {
            // Runs once when the form loads, after the constructor has stored the working copy.
            this.InitDlgConfig(ref m_tCurConfig);
        }
        /// <summary>
        /// Save parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveConfig_Click(object sender, System.EventArgs e) {
            // Counts the ticked wavelengths so the save can require at least one.
            uint EnbaleItem = 0;
            // The enable flags are stored before any validation runs.
            if (m_550Check.Checked)
                m_tCurConfig.m_uTestItem550 = 1;
            else m_tCurConfig.m_uTestItem550 = 0;
            if (m_850Check.Checked)
                m_tCurConfig.m_uTestItem850 = 1;
            else m_tCurConfig.m_uTestItem850 = 0;
            if (m_940Check.Checked)
                m_tCurConfig.m_uTestItem940 = 1;
            else m_tCurConfig.m_uTestItem940 = 0;
            // TryParse writes straight into the config fields, and || stops at the first failure,
            // so later fields keep their old values. All three texts are parsed even for unticked
            // wavelengths, so bad text in a disabled box still blocks saving.
            if (!Single.TryParse(m_550Up.Text, out this.m_tCurConfig.m_uWaveLimitUp550) || !Single.TryParse(m_850Up.Text, out this.m_tCurConfig.m_uWaveLimitUp850)
                || !Single.TryParse(m_940Up.Text, out this.m_tCurConfig.m_uWaveLimitUp940)) {
                DevComponents.DotNetBar.MessageBoxEx.Show("无效的上限值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The lower limits are checked the same way, after all upper limits have parsed.
            if (!Single.TryParse(m_550Down.Text, out this.m_tCurConfig.m_uWaveLimitDown550) || !Single.TryParse(m_850Down.Text, out this.m_tCurConfig.m_uWaveLimitDown850)
                || !Single.TryParse(m_940Down.Text, out this.m_tCurConfig.m_uWaveLimitDown940)) {
                DevComponents.DotNetBar.MessageBoxEx.Show("无效的下限值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
            // Checks run in this order: upper not below lower, then upper in 0–100, then lower in
            // 0–100. For example, up 5 and down 10 fail the first check and both boxes reset to
            // "0". Up 150 and down 10 pass the first check and fail the second.
            if (m_550Check.Checked) {
                ++EnbaleItem;
                if (m_tCurConfig.m_uWaveLimitUp550 < m_tCurConfig.m_uWaveLimitDown550) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("上限值不能小于下限值!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_550Up.Text = "0";
                    m_550Down.Text = "0";
                    return;
                }
                if (m_tCurConfig.m_uWaveLimitUp550 < 0 || m_tCurConfig.m_uWaveLimitUp550 > 100) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("无效的上限值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_550Up.Text = "0";
                    return;
                }
                if (m_tCurConfig.m_uWaveLimitDown550 < 0 || m_tCurConfig.m_uWaveLimitDown550 > 100) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("无效的下限值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_550Down.Text = "0";
                    return;
                }
            } //if
            // The 850 band uses the same three checks, and it runs only when the 550 checks did
            // not return early.
            if (m_850Check.Checked) {
                ++EnbaleItem;
                if (m_tCurConfig.m_uWaveLimitUp850 < m_tCurConfig.m_uWaveLimitDown850) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("上限值不能小于下限值!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_850Up.Text = "0";
                    m_850Down.Text = "0";
                    return;
                }
                if (m_tCurConfig.m_uWaveLimitUp850 < 0 || m_tCurConfig.m_uWaveLimitUp850 > 100) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("无效的上限值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_850Up.Text = "0";
                    return;
                }
                if (m_tCurConfig.m_uWaveLimitDown850 < 0 || m_tCurConfig.m_uWaveLimitDown850 > 100) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("无效的下限值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_850Down.Text = "0";
                    return;
                }
            } //if
            // The 940 band uses the same checks and is the last wavelength to validate.
            if (m_940Check.Checked) {
                ++EnbaleItem;
                if (m_tCurConfig.m_uWaveLimitUp940 < m_tCurConfig.m_uWaveLimitDown940) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("上限值不能小于下限值!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_940Up.Text = "0";
                    m_940Down.Text = "0";
                    return;
                }
                if (m_tCurConfig.m_uWaveLimitUp940 < 0 || m_tCurConfig.m_uWaveLimitUp940 > 100) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("无效的上限值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_940Up.Text = "0";
                    return;
                }
                if (m_tCurConfig.m_uWaveLimitDown940 < 0 || m_tCurConfig.m_uWaveLimitDown940 > 100) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("无效的下限值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_940Down.Text = "0";
                    return;
                }
            } //if
            // Rejects a save with no wavelength ticked, even when all the limits were valid.
            if (EnbaleItem == 0) {
                DevComponents.DotNetBar.MessageBoxEx.Show("至少要选择一个测试波长!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // If no radio is checked, m_uTestMode keeps the value it already had.
            if (m_DeviceTriger.Checked)
                m_tCurConfig.m_uTestMode = 0;
            if (m_MouseTriger.Checked)
                m_tCurConfig.m_uTestMode = 1;
            if (m_AutoTriger.Checked)
                m_tCurConfig.m_uTestMode = 2;

            // IsNumeric accepts at most nine digits with an optional sign, so the int.Parse that
            // follows cannot overflow. A value such as "-3" gets past IsNumeric and is then
            // rejected by the < 1 test.
            if (!SysMeterConfig.IsNumeric(m_PassNum.Text)) {
                DevComponents.DotNetBar.MessageBoxEx.Show("合格判定次数必须为正整数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (int.Parse(this.m_PassNum.Text) < 1) {
                DevComponents.DotNetBar.MessageBoxEx.Show("合格判定次数必须为正整数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!SysMeterConfig.IsNumeric(m_FailNum.Text)) {
                DevComponents.DotNetBar.MessageBoxEx.Show("不合格判定次数必须为正整数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (int.Parse(this.m_FailNum.Text) < 1) {
                DevComponents.DotNetBar.MessageBoxEx.Show("不合格判定次数必须为正整数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The offset allows 0, unlike the pass, fail and end counts, which must be at least 1.
            if (!SysMeterConfig.IsNumeric(m_OffsetV.Text)) {
                DevComponents.DotNetBar.MessageBoxEx.Show("偏差设定必须为正整数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (int.Parse(m_OffsetV.Text) < 0) {
                DevComponents.DotNetBar.MessageBoxEx.Show("偏差设定必须为正整数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!SysMeterConfig.IsNumeric(m_EndNum.Text)) {
                DevComponents.DotNetBar.MessageBoxEx.Show("结束判定次数必须为正整数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (int.Parse(this.m_EndNum.Text) < 1) {
                DevComponents.DotNetBar.MessageBoxEx.Show("结束判定次数必须为正整数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // By this point each text holds an integer of at most nine digits, within 0 or 1 up to
            // 999999999, so it fits in uint.
            m_tCurConfig.m_uPassNum = uint.Parse(m_PassNum.Text);
            m_tCurConfig.m_uFailNum = uint.Parse(m_FailNum.Text);
            m_tCurConfig.m_uWaveOffset = uint.Parse(m_OffsetV.Text);
            m_tCurConfig.m_uTotalNum = uint.Parse(m_EndNum.Text);
            // These two checks apply only in auto mode, which is also the only mode where the
            // counter boxes are editable. The end count must be strictly greater than both others.
            // For example, pass 2, fail 3 and end 3 is rejected because 3 <= 3, while end 4 is
            // accepted.
            if (m_tCurConfig.m_uTestMode == 2) {
                if (this.m_tCurConfig.m_uWaveOffset < 0 || this.m_tCurConfig.m_uWaveOffset > 100) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("无效的偏差值,范围0-100!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_OffsetV.Text = "0";
                    return;
                }
                if (m_tCurConfig.m_uTotalNum <= m_tCurConfig.m_uFailNum || m_tCurConfig.m_uTotalNum <= m_tCurConfig.m_uPassNum) {
                    DevComponents.DotNetBar.MessageBoxEx.Show("无效判定次数,结束判定次数>合格判定次数,结束判定次数>不合格判定次数!", "参数设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_EndNum.Text = "0";
                    return;
                }
            } //if

            // Nothing has been persisted yet, so Cancel leaves the ini file and the main form
            // unchanged and keeps the dialog open.
            if (DevComponents.DotNetBar.MessageBoxEx.Show("重新配置参数将会清除历史数据!", "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.Cancel) {
                return;
            }
            // The order is: write the ini, give the main form its own Clone, apply the three
            // wavelength enables, set the flag, call HidGridColumns, then close.
            SaveIniConfig();
            // Assigns the result of Clone rather than m_tCurConfig itself.
            m_tWndForm.m_tCurSysConfig = m_tCurConfig.Clone();
            m_tWndForm.Set850nmEnbale(m_tCurConfig.m_uTestItem850 == 1);
            m_tWndForm.Set550nmEnbale(m_tCurConfig.m_uTestItem550 == 1);
            m_tWndForm.Set940nmEnbale(m_tCurConfig.m_uTestItem940 == 1);
            m_bSaveConfig = true;
            m_tWndForm.HidGridColumns();
            this.Close();
        }
        /// <summary>
        /// Write parameter to ini file in the directory
        /// </summary>
        private void SaveIniConfig() {
            // The file path is the application base directory plus SystemConfig.ini. All keys go
            // under the TESTCURCONFIG section, and the values are written with ToString.
            IniFile ConfigIni = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "SystemConfig.ini");
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTITEM550", m_tCurConfig.m_uTestItem550.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTITEM850", m_tCurConfig.m_uTestItem850.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTITEM940", m_tCurConfig.m_uTestItem940.ToString());

            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTUP550", m_tCurConfig.m_uWaveLimitUp550.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTDOWN550", m_tCurConfig.m_uWaveLimitDown550.ToString());

            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTUP850", m_tCurConfig.m_uWaveLimitUp850.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTDOWN850", m_tCurConfig.m_uWaveLimitDown850.ToString());

            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTUP940", m_tCurConfig.m_uWaveLimitUp940.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTDOWN940", m_tCurConfig.m_uWaveLimitDown940.ToString());

            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTMODE", m_tCurConfig.m_uTestMode.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTPASSNUM", m_tCurConfig.m_uPassNum.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTFAILNUM", m_tCurConfig.m_uFailNum.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTOFFSETV", m_tCurConfig.m_uWaveOffset.ToString());
            ConfigIni.IniWriteValue("TESTCURCONFIG", "TESTTOTALNUM", m_tCurConfig.m_uTotalNum.ToString());
        }
        /// <summary>
        /// 判断字符串是不是数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNumeric(string value) {
            // Anchored pattern: an optional + or -, then 1 to 9 digits. "12" and "-3" match, while
            // "1.5", "" and "1234567890" do not. The nine-digit cap keeps any match below
            // int.MaxValue.
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d{1,9}$");
        }

        /// <summary>
        /// Keeps the 850 limit boxes editable only while the 850 checkbox is ticked.
        /// </summary>
        private void m_850Check_CheckedChanged(object sender, System.EventArgs e) {
            if (m_850Check.Checked) {
                this.m_850Up.Enabled = true;
                this.m_850Down.Enabled = true;
            }
            else {
                this.m_850Up.Enabled = false;
                this.m_850Down.Enabled = false;
            }
        }

        /// <summary>
        /// Same toggle for the 940 limit boxes.
        /// </summary>
        private void m_940Check_CheckedChanged(object sender, System.EventArgs e) {
            if (m_940Check.Checked) {
                this.m_940Up.Enabled = true;
                this.m_940Down.Enabled = true;
            }
            else {
                this.m_940Up.Enabled = false;
                this.m_940Down.Enabled = false;
            }
        }

        /// <summary>
        /// Same toggle for the 550 limit boxes.
        /// </summary>
        private void m_550Check_CheckedChanged(object sender, System.EventArgs e) {
            if (m_550Check.Checked) {
                this.m_550Up.Enabled = true;
                this.m_550Down.Enabled = true;
            }
            else {
                this.m_550Up.Enabled = false;
                this.m_550Down.Enabled = false;
            }
        }

        /// <summary>
        /// Asks first, then overwrites the working copy with fixed defaults: all three wavelengths
        /// on, limits 90/10, device trigger, fail 3, pass 2, end 100, offset 1. None of the save
        /// handler's validation runs, and the dialog stays open afterwards.
        /// </summary>
        private void DefaultConfig_Click(object sender, EventArgs e) {
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
            if (DevComponents.DotNetBar.MessageBoxEx.Show("重新配置参数将会清除历史数据!", "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.Cancel) {
                return;
            }
            m_tCurConfig.m_uTestItem550 = 1;
            m_tCurConfig.m_uTestItem850 = 1;
            m_tCurConfig.m_uTestItem940 = 1;
            m_tCurConfig.m_uWaveLimitUp550 = 90;
            m_tCurConfig.m_uWaveLimitDown550 = 10;
            m_tCurConfig.m_uWaveLimitUp850 = 90;
            m_tCurConfig.m_uWaveLimitDown850 = 10;
            m_tCurConfig.m_uWaveLimitUp940 = 90;
            m_tCurConfig.m_uWaveLimitDown940 = 10;
            m_tCurConfig.m_uTestMode = 0;
            m_tCurConfig.m_uFailNum = 3;
            m_tCurConfig.m_uPassNum = 2;
            m_tCurConfig.m_uTotalNum = 100;
            m_tCurConfig.m_uWaveOffset = 1;
            // Pushes the defaults through the same steps as a confirmed save, except that the form
            // does not close.
            SaveIniConfig();
            m_tWndForm.m_tCurSysConfig = m_tCurConfig.Clone();
            m_tWndForm.Set850nmEnbale(m_tCurConfig.m_uTestItem850 == 1);
            m_tWndForm.Set550nmEnbale(m_tCurConfig.m_uTestItem550 == 1);
            m_tWndForm.Set940nmEnbale(m_tCurConfig.m_uTestItem940 == 1);
            m_bSaveConfig = true;
            m_tWndForm.HidGridColumns();
            // Refreshes the controls from the new values. Ticking the checkboxes enables their
            // limit boxes through the CheckedChanged handlers when the state changes, and mode 0
            // checks the device radio.
            InitDlgConfig(ref m_tCurConfig);
        }

        /// <summary>
        /// The handler ignores whether its button is being checked or unchecked. It always disables
        /// the four counter boxes, since they matter only in auto mode.
        /// </summary>
        private void m_DeviceTriger_CheckedChanged(object sender, EventArgs e) {
            m_PassNum.Enabled = false;
            m_FailNum.Enabled = false;
            m_OffsetV.Enabled = false;
            m_EndNum.Enabled = false;
        }

        /// <summary>
        /// Same as the device trigger handler: the counter boxes are locked regardless of the
        /// Checked value.
        /// </summary>
        private void m_MouseTriger_CheckedChanged(object sender, EventArgs e) {
            m_PassNum.Enabled = false;
            m_FailNum.Enabled = false;
            m_OffsetV.Enabled = false;
            m_EndNum.Enabled = false;
        }

        /// <summary>
        /// Unlocks the counter boxes, which are validated only when mode 2 is selected.
        /// </summary>
        private void m_AutoTriger_CheckedChanged(object sender, EventArgs e) {
            m_PassNum.Enabled = true;
            m_FailNum.Enabled = true;
            m_OffsetV.Enabled = true;
            m_EndNum.Enabled = true;
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysMeterConfig));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.CounterConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.DefaultConfig = new DevComponents.DotNetBar.ButtonX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.m_EndNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_OffsetV = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_FailNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_PassNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.m_MouseTriger = new System.Windows.Forms.RadioButton();
            this.m_DeviceTriger = new System.Windows.Forms.RadioButton();
            this.m_AutoTriger = new System.Windows.Forms.RadioButton();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.SaveConfig = new DevComponents.DotNetBar.ButtonX();
            this.WaveConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.m_940Down = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_940Up = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_850Down = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_850Up = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_550Down = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_550Up = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.m_940Check = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_850Check = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_550Check = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CounterConfig.SuspendLayout();
            this.WaveConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX1.BackgroundStyle.BorderLeftWidth = 1;
            this.labelX1.BackgroundStyle.BorderRightWidth = 1;
            this.labelX1.BackgroundStyle.BorderTopWidth = 1;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.Location = new System.Drawing.Point(316, 2);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(172, 38);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "测试参数配置";
            // 
            // CounterConfig
            // 
            this.CounterConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.CounterConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.CounterConfig.Controls.Add(this.DefaultConfig);
            this.CounterConfig.Controls.Add(this.labelX16);
            this.CounterConfig.Controls.Add(this.labelX15);
            this.CounterConfig.Controls.Add(this.labelX14);
            this.CounterConfig.Controls.Add(this.labelX13);
            this.CounterConfig.Controls.Add(this.m_EndNum);
            this.CounterConfig.Controls.Add(this.m_OffsetV);
            this.CounterConfig.Controls.Add(this.m_FailNum);
            this.CounterConfig.Controls.Add(this.m_PassNum);
            this.CounterConfig.Controls.Add(this.labelX12);
            this.CounterConfig.Controls.Add(this.m_MouseTriger);
            this.CounterConfig.Controls.Add(this.m_DeviceTriger);
            this.CounterConfig.Controls.Add(this.m_AutoTriger);
            this.CounterConfig.Controls.Add(this.labelX11);
            this.CounterConfig.DrawTitleBox = false;
            this.CounterConfig.Location = new System.Drawing.Point(375, 37);
            this.CounterConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CounterConfig.Name = "CounterConfig";
            this.CounterConfig.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CounterConfig.ShowFocusRectangle = true;
            this.CounterConfig.Size = new System.Drawing.Size(434, 334);
            // 
            // 
            // 
            this.CounterConfig.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.CounterConfig.Style.BackColorGradientAngle = 90;
            this.CounterConfig.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.CounterConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.CounterConfig.Style.BorderBottomWidth = 1;
            this.CounterConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.CounterConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.CounterConfig.Style.BorderLeftWidth = 1;
            this.CounterConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.CounterConfig.Style.BorderRightWidth = 1;
            this.CounterConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.CounterConfig.Style.BorderTopWidth = 1;
            this.CounterConfig.Style.Class = "RibbonGalleryContainer";
            this.CounterConfig.Style.CornerDiameter = 4;
            this.CounterConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.CounterConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.CounterConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.CounterConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.CounterConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CounterConfig.TabIndex = 2;
            this.CounterConfig.Text = "计数设置";
            // 
            // DefaultConfig
            // 
            this.DefaultConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.DefaultConfig.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.DefaultConfig.Location = new System.Drawing.Point(120, 265);
            this.DefaultConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DefaultConfig.Name = "DefaultConfig";
            this.DefaultConfig.Size = new System.Drawing.Size(183, 34);
            this.DefaultConfig.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.DefaultConfig.TabIndex = 28;
            this.DefaultConfig.Text = "恢复默认设置功能";
            this.DefaultConfig.Click += new System.EventHandler(this.DefaultConfig_Click);
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX16.Location = new System.Drawing.Point(330, 193);
            this.labelX16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(28, 26);
            this.labelX16.TabIndex = 18;
            this.labelX16.Text = "%";
            this.labelX16.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX15.Location = new System.Drawing.Point(40, 227);
            this.labelX15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(149, 26);
            this.labelX15.TabIndex = 27;
            this.labelX15.Text = "结束判定次数";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX14.Location = new System.Drawing.Point(44, 195);
            this.labelX14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(100, 26);
            this.labelX14.TabIndex = 26;
            this.labelX14.Text = "判定偏差";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX13.Location = new System.Drawing.Point(44, 163);
            this.labelX13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(163, 26);
            this.labelX13.TabIndex = 25;
            this.labelX13.Text = "不合格判定次数";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_EndNum
            // 
            // 
            // 
            // 
            this.m_EndNum.Border.Class = "TextBoxBorder";
            this.m_EndNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_EndNum.Font = new System.Drawing.Font("宋体", 12F);
            this.m_EndNum.Location = new System.Drawing.Point(214, 224);
            this.m_EndNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_EndNum.Name = "m_EndNum";
            this.m_EndNum.Size = new System.Drawing.Size(110, 30);
            this.m_EndNum.TabIndex = 24;
            // 
            // m_OffsetV
            // 
            // 
            // 
            // 
            this.m_OffsetV.Border.Class = "TextBoxBorder";
            this.m_OffsetV.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_OffsetV.Font = new System.Drawing.Font("宋体", 12F);
            this.m_OffsetV.Location = new System.Drawing.Point(214, 192);
            this.m_OffsetV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_OffsetV.Name = "m_OffsetV";
            this.m_OffsetV.Size = new System.Drawing.Size(110, 30);
            this.m_OffsetV.TabIndex = 23;
            // 
            // m_FailNum
            // 
            // 
            // 
            // 
            this.m_FailNum.Border.Class = "TextBoxBorder";
            this.m_FailNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_FailNum.Font = new System.Drawing.Font("宋体", 12F);
            this.m_FailNum.Location = new System.Drawing.Point(214, 159);
            this.m_FailNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_FailNum.Name = "m_FailNum";
            this.m_FailNum.Size = new System.Drawing.Size(110, 30);
            this.m_FailNum.TabIndex = 22;
            // 
            // m_PassNum
            // 
            // 
            // 
            // 
            this.m_PassNum.Border.Class = "TextBoxBorder";
            this.m_PassNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_PassNum.Font = new System.Drawing.Font("宋体", 12F);
            this.m_PassNum.Location = new System.Drawing.Point(214, 127);
            this.m_PassNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_PassNum.Name = "m_PassNum";
            this.m_PassNum.Size = new System.Drawing.Size(110, 30);
            this.m_PassNum.TabIndex = 18;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX12.Location = new System.Drawing.Point(41, 132);
            this.labelX12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(149, 26);
            this.labelX12.TabIndex = 18;
            this.labelX12.Text = "合格判定次数";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_MouseTriger
            // 
            this.m_MouseTriger.AutoSize = true;
            this.m_MouseTriger.BackColor = System.Drawing.Color.Transparent;
            this.m_MouseTriger.Font = new System.Drawing.Font("宋体", 11F);
            this.m_MouseTriger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.m_MouseTriger.Location = new System.Drawing.Point(56, 63);
            this.m_MouseTriger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_MouseTriger.Name = "m_MouseTriger";
            this.m_MouseTriger.Size = new System.Drawing.Size(144, 23);
            this.m_MouseTriger.TabIndex = 21;
            this.m_MouseTriger.TabStop = true;
            this.m_MouseTriger.Text = "电脑鼠标触发";
            this.m_MouseTriger.UseVisualStyleBackColor = false;
            this.m_MouseTriger.CheckedChanged += new System.EventHandler(this.m_MouseTriger_CheckedChanged);
            // 
            // m_DeviceTriger
            // 
            this.m_DeviceTriger.AutoSize = true;
            this.m_DeviceTriger.BackColor = System.Drawing.Color.Transparent;
            this.m_DeviceTriger.Font = new System.Drawing.Font("宋体", 11F);
            this.m_DeviceTriger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.m_DeviceTriger.Location = new System.Drawing.Point(56, 33);
            this.m_DeviceTriger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_DeviceTriger.Name = "m_DeviceTriger";
            this.m_DeviceTriger.Size = new System.Drawing.Size(144, 23);
            this.m_DeviceTriger.TabIndex = 20;
            this.m_DeviceTriger.TabStop = true;
            this.m_DeviceTriger.Text = "仪器按键触发";
            this.m_DeviceTriger.UseVisualStyleBackColor = false;
            this.m_DeviceTriger.CheckedChanged += new System.EventHandler(this.m_DeviceTriger_CheckedChanged);
            // 
            // m_AutoTriger
            // 
            this.m_AutoTriger.AutoSize = true;
            this.m_AutoTriger.BackColor = System.Drawing.Color.Transparent;
            this.m_AutoTriger.Font = new System.Drawing.Font("宋体", 11F);
            this.m_AutoTriger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.m_AutoTriger.Location = new System.Drawing.Point(56, 93);
            this.m_AutoTriger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_AutoTriger.Name = "m_AutoTriger";
            this.m_AutoTriger.Size = new System.Drawing.Size(106, 23);
            this.m_AutoTriger.TabIndex = 19;
            this.m_AutoTriger.TabStop = true;
            this.m_AutoTriger.Text = "自动计数";
            this.m_AutoTriger.UseVisualStyleBackColor = false;
            this.m_AutoTriger.CheckedChanged += new System.EventHandler(this.m_AutoTriger_CheckedChanged);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX11.Location = new System.Drawing.Point(133, 2);
            this.labelX11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(159, 26);
            this.labelX11.TabIndex = 18;
            this.labelX11.Text = "计数触发源";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // SaveConfig
            // 
            this.SaveConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.SaveConfig.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.SaveConfig.Location = new System.Drawing.Point(344, 379);
            this.SaveConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SaveConfig.Name = "SaveConfig";
            this.SaveConfig.Size = new System.Drawing.Size(165, 38);
            this.SaveConfig.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.SaveConfig.TabIndex = 3;
            this.SaveConfig.Text = "保存设置";
            this.SaveConfig.Click += new System.EventHandler(this.SaveConfig_Click);
            // 
            // WaveConfig
            // 
            this.WaveConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.WaveConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.WaveConfig.Controls.Add(this.labelX10);
            this.WaveConfig.Controls.Add(this.labelX9);
            this.WaveConfig.Controls.Add(this.labelX8);
            this.WaveConfig.Controls.Add(this.labelX7);
            this.WaveConfig.Controls.Add(this.labelX6);
            this.WaveConfig.Controls.Add(this.labelX5);
            this.WaveConfig.Controls.Add(this.labelX4);
            this.WaveConfig.Controls.Add(this.labelX3);
            this.WaveConfig.Controls.Add(this.m_940Down);
            this.WaveConfig.Controls.Add(this.m_940Up);
            this.WaveConfig.Controls.Add(this.m_850Down);
            this.WaveConfig.Controls.Add(this.m_850Up);
            this.WaveConfig.Controls.Add(this.m_550Down);
            this.WaveConfig.Controls.Add(this.m_550Up);
            this.WaveConfig.Controls.Add(this.labelX2);
            this.WaveConfig.Controls.Add(this.m_940Check);
            this.WaveConfig.Controls.Add(this.m_850Check);
            this.WaveConfig.Controls.Add(this.m_550Check);
            this.WaveConfig.DrawTitleBox = false;
            this.WaveConfig.Location = new System.Drawing.Point(3, 37);
            this.WaveConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.WaveConfig.Name = "WaveConfig";
            this.WaveConfig.Size = new System.Drawing.Size(367, 334);
            // 
            // 
            // 
            this.WaveConfig.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.WaveConfig.Style.BackColorGradientAngle = 90;
            this.WaveConfig.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.WaveConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.WaveConfig.Style.BorderBottomWidth = 1;
            this.WaveConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.WaveConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.WaveConfig.Style.BorderLeftWidth = 1;
            this.WaveConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.WaveConfig.Style.BorderRightWidth = 1;
            this.WaveConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.WaveConfig.Style.BorderTopWidth = 1;
            this.WaveConfig.Style.CornerDiameter = 4;
            this.WaveConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.WaveConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            // 
            // 
            // 
            this.WaveConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.WaveConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WaveConfig.TabIndex = 4;
            this.WaveConfig.Text = "波段设置";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX10.Location = new System.Drawing.Point(328, 199);
            this.labelX10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(28, 26);
            this.labelX10.TabIndex = 17;
            this.labelX10.Text = "%";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX9.Location = new System.Drawing.Point(328, 155);
            this.labelX9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(28, 26);
            this.labelX9.TabIndex = 16;
            this.labelX9.Text = "%";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX8.Location = new System.Drawing.Point(328, 112);
            this.labelX8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(28, 26);
            this.labelX8.TabIndex = 15;
            this.labelX8.Text = "%";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX7.Location = new System.Drawing.Point(196, 199);
            this.labelX7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(28, 26);
            this.labelX7.TabIndex = 14;
            this.labelX7.Text = "%";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX6.Location = new System.Drawing.Point(196, 155);
            this.labelX6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(28, 26);
            this.labelX6.TabIndex = 13;
            this.labelX6.Text = "%";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX5.Location = new System.Drawing.Point(196, 112);
            this.labelX5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(28, 26);
            this.labelX5.TabIndex = 12;
            this.labelX5.Text = "%";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX4.Location = new System.Drawing.Point(229, 79);
            this.labelX4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(98, 26);
            this.labelX4.TabIndex = 11;
            this.labelX4.Text = "下限";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX3.Location = new System.Drawing.Point(95, 79);
            this.labelX3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(98, 26);
            this.labelX3.TabIndex = 10;
            this.labelX3.Text = "上限";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_940Down
            // 
            // 
            // 
            // 
            this.m_940Down.Border.Class = "TextBoxBorder";
            this.m_940Down.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Down.Font = new System.Drawing.Font("宋体", 12F);
            this.m_940Down.Location = new System.Drawing.Point(229, 195);
            this.m_940Down.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_940Down.Name = "m_940Down";
            this.m_940Down.Size = new System.Drawing.Size(98, 30);
            this.m_940Down.TabIndex = 9;
            // 
            // m_940Up
            // 
            // 
            // 
            // 
            this.m_940Up.Border.Class = "TextBoxBorder";
            this.m_940Up.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Up.Font = new System.Drawing.Font("宋体", 12F);
            this.m_940Up.Location = new System.Drawing.Point(95, 198);
            this.m_940Up.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_940Up.Name = "m_940Up";
            this.m_940Up.Size = new System.Drawing.Size(98, 30);
            this.m_940Up.TabIndex = 8;
            // 
            // m_850Down
            // 
            // 
            // 
            // 
            this.m_850Down.Border.Class = "TextBoxBorder";
            this.m_850Down.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Down.Font = new System.Drawing.Font("宋体", 12F);
            this.m_850Down.Location = new System.Drawing.Point(230, 108);
            this.m_850Down.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_850Down.Name = "m_850Down";
            this.m_850Down.Size = new System.Drawing.Size(98, 30);
            this.m_850Down.TabIndex = 7;
            // 
            // m_850Up
            // 
            // 
            // 
            // 
            this.m_850Up.Border.Class = "TextBoxBorder";
            this.m_850Up.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Up.Font = new System.Drawing.Font("宋体", 12F);
            this.m_850Up.Location = new System.Drawing.Point(95, 108);
            this.m_850Up.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_850Up.Name = "m_850Up";
            this.m_850Up.Size = new System.Drawing.Size(98, 30);
            this.m_850Up.TabIndex = 6;
            // 
            // m_550Down
            // 
            // 
            // 
            // 
            this.m_550Down.Border.Class = "TextBoxBorder";
            this.m_550Down.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Down.Font = new System.Drawing.Font("宋体", 12F);
            this.m_550Down.Location = new System.Drawing.Point(230, 152);
            this.m_550Down.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_550Down.Name = "m_550Down";
            this.m_550Down.Size = new System.Drawing.Size(98, 30);
            this.m_550Down.TabIndex = 5;
            // 
            // m_550Up
            // 
            // 
            // 
            // 
            this.m_550Up.Border.Class = "TextBoxBorder";
            this.m_550Up.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Up.Font = new System.Drawing.Font("宋体", 12F);
            this.m_550Up.Location = new System.Drawing.Point(95, 153);
            this.m_550Up.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_550Up.Name = "m_550Up";
            this.m_550Up.Size = new System.Drawing.Size(98, 30);
            this.m_550Up.TabIndex = 4;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX2.Location = new System.Drawing.Point(5, 79);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(99, 26);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "测试波长";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_940Check
            // 
            this.m_940Check.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.m_940Check.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Check.CheckSignSize = new System.Drawing.Size(20, 20);
            this.m_940Check.Font = new System.Drawing.Font("宋体", 10F);
            this.m_940Check.Location = new System.Drawing.Point(5, 200);
            this.m_940Check.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_940Check.Name = "m_940Check";
            this.m_940Check.Size = new System.Drawing.Size(89, 29);
            this.m_940Check.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_940Check.TabIndex = 2;
            this.m_940Check.Text = "940nm";
            this.m_940Check.CheckedChanged += new System.EventHandler(this.m_940Check_CheckedChanged);
            // 
            // m_850Check
            // 
            this.m_850Check.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.m_850Check.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Check.CheckSignSize = new System.Drawing.Size(20, 20);
            this.m_850Check.Font = new System.Drawing.Font("宋体", 10F);
            this.m_850Check.Location = new System.Drawing.Point(5, 112);
            this.m_850Check.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_850Check.Name = "m_850Check";
            this.m_850Check.Size = new System.Drawing.Size(89, 29);
            this.m_850Check.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_850Check.TabIndex = 1;
            this.m_850Check.Text = "850nm";
            this.m_850Check.CheckedChanged += new System.EventHandler(this.m_850Check_CheckedChanged);
            // 
            // m_550Check
            // 
            this.m_550Check.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.m_550Check.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Check.CheckSignSize = new System.Drawing.Size(20, 20);
            this.m_550Check.Font = new System.Drawing.Font("宋体", 10F);
            this.m_550Check.Location = new System.Drawing.Point(5, 155);
            this.m_550Check.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_550Check.Name = "m_550Check";
            this.m_550Check.Size = new System.Drawing.Size(89, 29);
            this.m_550Check.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_550Check.TabIndex = 0;
            this.m_550Check.Text = "550nm";
            this.m_550Check.CheckedChanged += new System.EventHandler(this.m_550Check_CheckedChanged);
            // 
            // SysMeterConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(812, 426);
            this.Controls.Add(this.WaveConfig);
            this.Controls.Add(this.SaveConfig);
            this.Controls.Add(this.CounterConfig);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysMeterConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "测试参数配置";
            this.Load += new System.EventHandler(this.SysMeterConfig_Load);
            this.CounterConfig.ResumeLayout(false);
            this.CounterConfig.PerformLayout();
            this.WaveConfig.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
