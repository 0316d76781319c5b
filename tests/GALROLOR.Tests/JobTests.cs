/*
 * Drives the application through one scenario per job, using its windows, menus, serial frames,
 * ini file and database. Each test first sets its starting state: ini keys through SetIni, stored
 * records, or Program.m_tUser. Open or Create then brings the window up. The test acts by clicks,
 * menu items or frames sent through M, waits with Until or Pump, and asserts on control texts,
 * grid rows, counters, the ini and the database. Dialogs are answered by a Dlg callback that gets
 * each opened form and posts actions to it. Its Msgs are compared with the expected message texts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HCMsgQueueSpace;
using NPOI.HSSF.UserModel;
using SqlLiteHelper;
using Xunit;

namespace GALROLOR.Tests
{
    /* one test per job of JOBS.md */
    public class JobTests : AppTest
    {
        public JobTests(Meter m) : base(m) { }

        [Fact]
        public void J01_login_then_the_main_window_shows_the_ini_limits_and_stored_counts()
        {
            // Clearing the user first means the null check after the failed login cannot see an ID
            // left by an earlier test.
            Program.m_tUser = default(UserInfo);
            Assert.False(Program.Login("admin", "wrong"));
            Assert.Null(Program.m_tUser.m_sUsrIDShow);
            Assert.True(Program.Login("admin", "admin"));
            Assert.Equal("admin", Program.m_tUser.m_sUsrIDShow);
            // Role 3 is the value J15 gives full rights: the user menu, config and delete.
            Assert.Equal(3, Program.m_tUser.m_iUsrRole);

            SetIni("TESTUP550", "85", "TESTDOWN550", "15", "TESTUP850", "80", "TESTDOWN850", "20", "TESTUP940", "70", "TESTDOWN940", "30");
            Db(16, "2026-01-01 10:00:01");
            Db(1, "2026-01-01 10:00:02");
            Create();
            // Straight after Create, the four 550/850 fields hold the ini values as plain text.
            // Only after Open are all six shown through Limit, so the 940 pair is compared only
            // then.
            Assert.Equal(new[] { "85", "15", "80", "20" }, new[] { "m_550Up", "m_550Down", "m_850Up", "m_850Down" }.Select(Text));
            F.Dispose();
            Open();
            Assert.Equal(new[] { 85f, 15, 80, 20, 70, 30 }.Select(Limit),
                new[] { "m_550Up", "m_550Down", "m_850Up", "m_850Down", "m_940Up", "m_940Down" }.Select(Text));
            // Counts reads total, pass and fail. The two stored records, one with pass value 16
            // and one with 1, give 2, 1 and 1.
            Assert.Equal(new[] { "2", "1", "1" }, Counts);
            Assert.Equal(2, Rows.Count);
        }

        [Fact]
        public void J02_one_second_after_start_the_scan_finds_the_meter_and_opens_it()
        {
            bool clicked = false;
            using (var d = new Dlg((g, f) =>
            {
                // Returning false leaves forms other than AutoCheck to the default handling.
                if (!(f is AutoCheck a))
                    return false;
                // The flag makes the OpenDevice click happen once, even though the callback runs
                // again while the form stays open.
                if (!clicked)
                    clicked = g.Post(a, () => Click(a, "OpenDevice"));
                // The form is closed only once its status label shows a result, so the check has
                // finished before the wait below ends.
                return Text(a, "StatusLable") != "" && g.Post(a, a.Close);
            }))
            {
                Open(scan: true);
                // The 20 s limit covers the delay before the scan starts. A message ends the wait
                // early so the assert below can report it.
                Until(() => d.Msgs.Any() || F.m_bCommInitFlag && clicked && !Application.OpenForms.OfType<AutoCheck>().Any(), "the scan", 20000);
                Pump(200);
                Assert.Empty(d.Msgs);
            }
            Assert.Equal(Meter.Port, F.m_sComPortTip);
            Assert.True(F.m_CommPort.Opened);
        }

        [Fact]
        public void J03_the_port_dialog_opens_the_chosen_port()
        {
            Open();
            Menu("mManualDevice").PerformClick();
            var c = Application.OpenForms.OfType<ComOpen>().Single();
            Get<ComboBox>(c, "ComPortList").SelectedItem = Meter.Port;
            Click(c, "OpenDevice");
            // The port check reports asynchronously, so the test waits up to 8 s for the label to
            // change.
            Until(() => Text(c, "StatusLable") != "", "the port check", 8000);
            Assert.Equal("打开串口成功!", Text(c, "StatusLable"));
            Assert.True(F.m_bCommInitFlag);
            // m_sComPortTip is only compared when the port object reports itself open.
            Assert.Equal(Meter.Port, F.m_CommPort.Opened ? F.m_sComPortTip : null);
            // Opening a port swaps which of the two port menu items is enabled.
            Assert.True(Menu("mShutPort").Enabled);
            Assert.False(Menu("mManualDevice").Enabled);
            c.Close();
        }

        [Fact]
        public void J04_the_port_closes_from_the_menu_and_after_5_s_of_silence()
        {
            Open(port: true);
            // The reference is kept because the menu sets m_CommPort to null, and the closed state
            // is then read from the old object.
            var p = F.m_CommPort;
            Menu("mShutPort").PerformClick();
            Assert.Null(F.m_CommPort);
            Assert.False(p.Opened);
            Assert.False(F.m_bCommInitFlag);
            Assert.False(Menu("mShutPort").Enabled);
            Assert.True(Menu("mManualDevice").Enabled);

            Assert.True(F.OpenCommPort(Meter.Port));
            p = F.m_CommPort;
            // One frame and its reply start the silence timer at a known point.
            M.Send(Meter.Frame(1000, 1000, 1000));
            Until(() => M.Take().Length > 0, "the reply");
            // Three seconds after the last frame the port must still be open. The next wait of up
            // to 4 s crosses the 5 s mark.
            Pump(3000);
            Assert.True(p.Opened, "shut before 5 s of silence");
            Until(() => F.m_CommPort == null, "the port shut after silence", 4000);
            Assert.False(p.Opened);
            Assert.False(F.m_bCommInitFlag);
        }

        [Fact]
        public void J05_readings_show_live_and_are_answered()
        {
            Open(port: true);
            // Readings are given in tenths of a percent, so 950 is shown as P1(950).
            M.Send(Meter.Frame(950, 500, 720));
            // The 940 field is waited on because all three fields are expected to be filled by the
            // same frame.
            Until(() => Text("m_940RT") == P1(720), "the readings");
            Assert.Equal(P1(950), Text("m_550RT"));
            Assert.Equal(P1(500), Text("m_850RT"));
            Assert.Equal("测试", Text("m_PlayMaterial"));

            M.Send(Meter.Frame(1000, 1000, 1000));
            Until(() => Text("m_PlayMaterial") == "放料", "the empty beam");
            // An all-1000 frame is a full beam, shown as 100 percent with the label switched to
            // the empty-beam text.
            Assert.Equal(string.Format("{0:P0}", 1f), Text("m_550RT"));
            Pump(100);
            // Each of the two frames is answered with exactly one Meter.Reply, in order.
            Assert.Equal(Meter.Reply.Concat(Meter.Reply), M.Take());
        }

        [Fact]
        public void J06_mode_0_the_key_with_a_sample_in_judges_and_records()
        {
            Open(port: true);
            // A key press (fourth argument 1) on an empty beam, and a sample with no key, must
            // both leave the grid empty.
            M.Send(Meter.Frame(1000, 1000, 1000, 1));
            M.Send(Meter.Frame(500, 600, 700));
            Pump(300);
            Assert.Empty(Rows);
            M.Send(Meter.Frame(500, 600, 700, 1));
            Until(() => Text("m_PlayMaterial") == "PASS" && Records() == 1, "PASS");
            // The empty-beam frame between the samples comes before the next key press, which then
            // judges a new sample.
            M.Send(Meter.Frame(1000, 1000, 1000));
            Pump(200);
            // A 550 reading of 95.0 is above the upper limit of 90, so this sample fails.
            M.Send(Meter.Frame(950, 600, 700, 1));
            Until(() => Text("m_PlayMaterial") == "NG" && Records() == 2, "NG");
            Pump(100);

            // The first five cells are the number, the three readings and the verdict text.
            Assert.Equal(new[] { "1", P1(500), P1(600), P1(700), "合格" }, Rows[0].Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value.ToString()));
            Assert.Equal(new[] { "2", P1(950), "不合格" }, new[] { 0, 1, 4 }.Select(i => Rows[1].Cells[i].Value.ToString()));
            Assert.Equal(new[] { "2", "1", "1" }, Counts);
            // A stored pass value of 16 means pass and 1 means fail, both in the list and in
            // Tst_Pass below.
            Assert.Equal(new byte[] { 16, 1 }, F.m_ExeclList.Select(e => e.m_bPass));
            var db = new HCOperaDB().QueryDataItem().Tables[0].Rows;
            Assert.Equal(new[] { "16", "1" }, db.Cast<System.Data.DataRow>().Select(r => r["Tst_Pass"].ToString()));
            Assert.Equal(95f, float.Parse(db[1]["Tst_VA"].ToString()));
        }

        [Fact]
        public void J07_mode_1_the_count_button_with_a_sample_in_judges()
        {
            SetIni("TESTMODE", "1");
            Open(port: true);
            Assert.True(Get<Button>(F, "Counter").Enabled);
            // The first click comes before any sample. The two frames that follow only show the
            // reading and record nothing.
            Click(F, "Counter");
            M.Send(Meter.Frame(500, 500, 500));
            Until(() => Text("m_PlayMaterial") == "测试", "the sample");
            M.Send(Meter.Frame(500, 500, 500));
            Pump(300);
            Assert.Empty(Rows);

            // A click made while the sample is already in makes the next frame judge and record
            // it.
            Click(F, "Counter");
            M.Send(Meter.Frame(500, 500, 500));
            Until(() => Text("m_PlayMaterial") == "PASS" && Rows.Count == 1, "PASS");
            Assert.Equal("1", Text("m_SuccessNumber"));
        }

        [Fact]
        public void J08_mode_2_agreeing_readings_pass_by_themselves()
        {
            SetIni("TESTMODE", "2");
            Open(port: true);
            M.Send(Meter.Frame(500, 500, 500));
            // No key or button is used here: the second, near-equal frame alone produces the PASS
            // row.
            M.Send(Meter.Frame(503, 502, 501));
            Until(() => Text("m_PlayMaterial") == "PASS" && Rows.Count == 1, "PASS");
            Assert.Equal("1", Text("m_TotalNumber"));
        }

        [Fact]
        public void J09_at_1000_records_a_message_and_no_new_record()
        {
            // A recursive CTE inserts exactly 1000 passed records numbered 1 to 1000, each one
            // second later than the one before.
            new HCOperaDB().data.ExecuteNonQuery("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 1000) " +
                "INSERT INTO Tab_Item (Tst_VA, Tst_VB, Tst_VC, Tst_Pass, Tst_Tm) SELECT '50.0', '50.0', '50.0', 16, datetime('2026-01-01', '+' || i || ' seconds') FROM n");
            Open(port: true);
            using (var d = new Dlg())
            {
                M.Send(Meter.Frame(500, 500, 500, 1));
                Until(() => d.Msgs.Count == 1, "the message");
                // After an empty beam a second keyed sample is tried. The list must still hold
                // only the first message, and no record may be added.
                M.Send(Meter.Frame(1000, 1000, 1000));
                M.Send(Meter.Frame(500, 500, 500, 1));
                Pump(300);
                Assert.Equal(new[] { "测试记录已到达最大限制,请保存后继续测试!" }, d.Msgs);
            }
            Assert.Equal(1000, Records());
            Assert.Equal(1000, F.m_ExeclList.Count);
            Assert.Equal("1000", Text("m_TotalNumber"));
        }

        [Fact]
        public void J10_parameters_save_to_the_ini_and_the_window_then_defaults_come_back()
        {
            Open();
            using (var d = new Dlg((g, f) => f is SysMeterConfig s && g.Post(s, () =>
            {
                // Set takes "name=value" pairs. 940 is switched off, and m_MouseTriger=1 is
                // expected to become TESTMODE 1.
                Set(s, "m_550Up=80", "m_550Down=20", "m_940Check=0", "m_MouseTriger=1");
                Click(s, "SaveConfig");
            })))
            {
                Menu("mConfigSet").PerformClick();
                // The warning about clearing history appears once, when the dialog is opened from
                // the menu.
                Assert.Equal(new[] { "重新配置参数将会清除历史数据!" }, d.Msgs);
            }
            Assert.Equal(new[] { "80", "20", "0", "1" }, new[] { "TESTUP550", "TESTDOWN550", "TESTITEM940", "TESTMODE" }.Select(IniValue));
            Assert.Equal(Limit(80), Text("m_550Up"));
            // With 940 switched off, its limit field is empty and grid column 3 is hidden. Mode 1
            // enables the Counter button.
            Assert.Equal("", Text("m_940Up"));
            Assert.False(Grid.Columns[3].Visible);
            Assert.True(Get<Button>(F, "Counter").Enabled);

            // DefaultConfig is clicked and the dialog closed without SaveConfig. The asserts below
            // still expect the defaults 90, 10, 1 and 0 in the ini.
            using (var d = new Dlg((g, f) => f is SysMeterConfig s && g.Post(s, () => { Click(s, "DefaultConfig"); s.Close(); })))
            {
                Menu("mConfigSet").PerformClick();
            }
            Assert.Equal(new[] { "90", "10", "1", "0" }, new[] { "TESTUP550", "TESTDOWN550", "TESTITEM940", "TESTMODE" }.Select(IniValue));
            Assert.Equal(Limit(90), Text("m_550Up"));
            Assert.Equal(Limit(90), Text("m_940Up"));
            Assert.True(Grid.Columns[3].Visible);
            Assert.False(Get<Button>(F, "Counter").Enabled);
        }

        [Fact]
        public void J11_export_writes_an_xls_with_header_limits_counts_and_one_row_per_record()
        {
            Db(16, "2026-01-01 10:00:01");
            Db(1, "2026-01-01 10:00:02", "95.0");
            string file = Path.Combine(Path.GetTempPath(), "galrolor-test.xls");
            // An existing file is placed at the export path, so the save dialog asks about
            // overwriting it.
            File.WriteAllBytes(file, new byte[1 << 20]);
            Open();
            using (var d = new Dlg((g, f) => f.GetType().Name == "DialogForm" && g.Post(f, () =>
            {
                // The file-name box is found as the combo box whose text ends in .xls, because the
                // dialog form's type is only known by name.
                f.Controls.OfType<ComboBox>().Single(c => c.Text.EndsWith(".xls")).Text = file;
                f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            })))
            {
                Click(F, "ExportExcel");
                // The overwrite prompt and the success message must appear in this order.
                Assert.Collection(d.Msgs, m => Assert.Contains(file + "\" already exists", m), m => Assert.Equal("导出Excel文件成功!", m));
            }
            HSSFWorkbook wb;
            using (var s = File.OpenRead(file))
                wb = new HSSFWorkbook(s);
            var sheet = wb.GetSheetAt(0);
            // R joins the text of every cell in row i with "|". L formats a limit as plain
            // percent, and V formats a reading with two decimals and a percent sign.
            string R(int i) => string.Join("|", sheet.GetRow(i).Cells.Select(c => c.StringCellValue));
            string L(float v) => string.Format("{0}%", v);
            string V(float v) => v.ToString("f2") + "%";
            Assert.Equal("测试员|admin", R(0));
            Assert.Equal("波段|550nm|850nm|940nm", R(1));
            Assert.Equal("上限|" + string.Join("|", Enumerable.Repeat(L(90), 3)), R(2));
            Assert.Equal("下限|" + string.Join("|", Enumerable.Repeat(L(10), 3)), R(3));
            // Rows 4 to 6 hold the pass, fail and total counts. The record header sits at row 8,
            // after a row that is not checked.
            Assert.Equal(new[] { "合格数|1", "不合格数|1", "总数|2" }, new[] { 4, 5, 6 }.Select(R));
            Assert.Equal("NO|透过率(550nm)|透过率(850nm)|透过率(940nm)|是否合格|Time", R(8));
            Assert.Equal(string.Join("|", "1", V(50), V(60), V(70), "合格", "2026-01-01 10:00:01"), R(9));
            Assert.Equal(string.Join("|", "2", V(95), V(60), V(70), "不合格", "2026-01-01 10:00:02"), R(10));
            // LastRowNum is zero-based, so 10 means exactly the two record rows 9 and 10 follow
            // the header.
            Assert.Equal(10, sheet.LastRowNum);
            Assert.True(new FileInfo(file).Length < 1 << 20, "the old file's bytes are left at the end");
        }

        [Fact]
        public void J12_reset_offers_the_export_then_clears_list_grid_database_and_counts()
        {
            Db(16, "2026-01-01 10:00:01");
            Db(1, "2026-01-01 10:00:02");
            Open();
            using (var d = new Dlg())
            {
                Click(F, "ResetConter");
                // The reset is expected to raise exactly one file dialog before it clears
                // anything.
                Assert.Equal(1, d.Files);
            }
            Assert.Empty(Rows);
            Assert.Empty(F.m_ExeclList);
            Assert.Equal(0, Records());
            Assert.Equal(new[] { "0", "0", "0" }, Counts);
            Assert.Equal(0u, F.m_uSuccessTolNum + F.m_uFailTolNum);
        }

        [Fact]
        public void J13_deleting_a_record_keeps_counts_and_numbering()
        {
            Db(16, "2026-01-01 10:00:01");
            Db(1, "2026-01-01 10:00:02");
            Db(16, "2026-01-01 10:00:03");
            Open();
            // Index 1 is the failed record. The rows that remain keep the numbers 1 and 2.
            Delete(1);
            // Substring(11) drops the "yyyy-MM-dd " prefix, so only the time part is compared.
            Assert.Equal(new[] { "1|10:00:01", "2|10:00:03" }, Rows.Select(r => r.Cells[0].Value + "|" + r.Cells[5].Value.ToString().Substring(11)));
            Assert.Equal(new[] { "2", "2", "0" }, Counts);
            Assert.Equal(2, F.m_ExeclList.Count);
            Assert.Equal(2, Records());
        }

        [Fact]
        public void J14_users_added_modified_and_deleted_log_in_accordingly()
        {
            var db = new HCOperaDB();
            // Any op1 user left by an earlier run is removed first, so the add below does not meet
            // a duplicate name.
            foreach (var r in db.GetAllUserItem().Tables[0].Rows.Cast<System.Data.DataRow>().Where(r => r["UserS"].ToString() == "op1"))
                db.DeletemUserItem(r["ID"].ToString());
            Open();
            Menu("mUserCfg").PerformClick();
            var u = Application.OpenForms.OfType<UserMgr>().Single();
            var grid = Get<DataGridView>(u, "m_UserGrid");
            // Config without delete must produce role 2. This matches J15, where value 2 enables
            // config and value 1 enables delete.
            Set(u, "m_UserName=op1", "m_UserPwd=pw1", "m_DeleteRole=0", "m_ConfigRole=1");
            Click(u, "m_AddUser");
            Assert.True(Program.Login("op1", "pw1"));
            Assert.Equal(2, Program.m_tUser.m_iUsrRole);

            // Selecting the user's row is expected to load its name into the edit fields, which
            // the next assert checks.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "op1").Cells[0];
            Assert.Equal("op1", Text(u, "m_UserName"));
            Set(u, "m_UserPwd=pw2");
            Click(u, "m_ModifyUser");
            Assert.False(Program.Login("op1", "pw1"));
            Assert.True(Program.Login("op1", "pw2"));

            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "op1").Cells[0];
            Click(u, "m_DeleteUser");
            Assert.False(Program.Login("op1", "pw2"));
            Assert.True(Program.Login("admin", "admin"));
            u.Close();
        }

        [Theory]
        [InlineData("admin", 3, true, true, true)]
        [InlineData("op", 0, false, false, false)]
        [InlineData("op", 1, false, false, true)]
        [InlineData("op", 2, false, true, false)]
        public void J15_menus_and_the_delete_button_follow_the_role(string user, int role, bool users, bool config, bool delete)
        {
            Db(16, "2026-01-01 10:00:01");
            // The user is set directly, without a login, so each role value can be checked on its
            // own.
            Program.m_tUser = new UserInfo { m_sUsrIDShow = user, m_iUsrRole = role };
            Open();
            Assert.Equal(users, Menu("mUserCfg").Enabled);
            Assert.Equal(config, Menu("mConfigSet").Enabled);
            // Deleting the only record succeeds only for roles with the delete right. Otherwise
            // the record count stays 1.
            Delete(0);
            Assert.Equal(delete ? 0 : 1, Records());
        }

        [Fact]
        public void J16_resizing_scales_the_panels_and_hides_switched_off_columns()
        {
            Open();
            // At this size the panel bounds are fixed values. The second size is half of it in
            // both directions.
            F.ClientSize = new System.Drawing.Size(1236, 694);
            Pump(100);
            var p1 = Get<Control>(F, "panelEx1");
            var rt = Get<Control>(F, "m_550RT");
            Assert.Equal(new System.Drawing.Rectangle(1, 42, 576, 210), p1.Bounds);
            Assert.Equal(new System.Drawing.Rectangle(1, 308, 1235, 360), Get<Control>(F, "panelEx5").Bounds);
            Assert.Equal(1235, Get<Control>(F, "panelEx3").Right);
            int w = rt.Width;

            // Switching 850 off directly in the config, then resizing, is expected to hide only
            // grid column 2. Columns 1 to 3 are 550, 850 and 940.
            F.m_tCurSysConfig.m_uTestItem850 = 0;
            F.ClientSize = new System.Drawing.Size(618, 347);
            Pump(100);
            // Halving the client size halves the panel width from 576 to 288. The reading field's
            // width may be off by one from rounding.
            Assert.Equal(288, p1.Width);
            Assert.InRange(rt.Width, w / 2 - 1, w / 2 + 1);
            Assert.Equal(new[] { true, false, true }, new[] { 1, 2, 3 }.Select(i => Grid.Columns[i].Visible));
        }

        [Fact]
        public void J17_a_second_start_exits_and_the_first_window_comes_back()
        {
            // A fresh temp directory gives both processes their own TMPDIR, and it is deleted
            // after they end.
            string tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "galrolor-test-" + Guid.NewGuid())).FullName;
            Process Start(int after = 0)
            {
                Thread.Sleep(after);
                var i = new ProcessStartInfo("mono", "GALROLOR.exe") { UseShellExecute = false, WorkingDirectory = Meter.Dir };
                i.EnvironmentVariables["TMPDIR"] = tmp;   // apart from any instance running on this machine
                return Process.Start(i);
            }
            using (var first = Start())
            using (var second = Start(2000))
            {
                // The second process must exit within 8 s while the first keeps running.
                bool exited = second.WaitForExit(8000);
                Assert.False(first.HasExited);
                // Leftover processes are killed before the last assert, so a failing run does not
                // leave them running.
                foreach (var p in new[] { first, second }.Where(p => !p.HasExited))
                    p.Kill();
                Assert.True(exited, "the second start kept running");
            }
            Directory.Delete(tmp, true);

            // the window is left shown: OnProgramStarted shows a hidden one from a thread-pool thread, which deadlocks Mono
            Open();
            var icon = Get<NotifyIcon>(F, "notifyIcon1");
            icon.Visible = true;
            // Setting ProgramStarted, as a second start does, must bring the window back visible,
            // in normal state, with the tray icon hidden.
            Program.ProgramStarted.Set();
            Until(() => F.Visible && !icon.Visible && F.WindowState == FormWindowState.Normal, "the window");
        }

        [Fact]
        public void J18_closing_shuts_the_port_and_ends_the_loop()
        {
            Open(port: true);
            M.Send(Meter.Frame(950, 500, 720));
            Until(() => Text("m_550RT") == P1(950), "the loop running");
            M.Send(Meter.Frame(950, 500, 720, 1));
            // Waiting for the fail count makes the close happen while the NG result is still
            // sounding.
            Until(() => F.m_uFailTolNum == 1, "NG sounding");
            var p = F.m_CommPort;
            var log = new StringWriter();
            var stdout = Console.Out;
            // Console output is captured only while the window closes and is restored before the
            // assert, so later tests write to the real console.
            Console.SetOut(log);
            F.Close();
            Console.SetOut(stdout);
            Assert.Contains("NetThread Is Exit", log.ToString());
            Pump(200);
            Assert.False(p.Opened);
            // A node put after closing must still be in the queue 300 ms later, showing that no
            // loop thread is left to take it.
            HCMsgQueue.PutDataIntoQueue(new MsgNode(20));
            Pump(300);
            var n = new MsgNode(20);
            Assert.True(HCMsgQueue.GetDataFromQueue(ref n), "the loop thread still takes messages");
        }
    }
}
