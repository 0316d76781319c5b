/*
 * Checks the rules the jobs rest on: frame checksum handling, limit comparison with per-wavelength
 * status bits, mode-2 counting of agreeing readings, parameter dialog validation, bounded message
 * queues and frames arriving back to back. Some tests go through the open window and serial frames
 * as the job tests do. Others call ComDataMsgMgr or HCMsgQueue directly with a config built in the
 * test.
 */
using System;
using System.IO;
using System.Linq;
using DataDoWith;
using HCMsgQueueSpace;
using Xunit;

namespace GALROLOR.Tests
{
    /* the rules the jobs rest on */
    public class RuleTests : AppTest
    {
        public RuleTests(Meter m) : base(m) { }

        [Fact]
        public void A_frame_with_a_wrong_crc_is_ignored_and_a_good_one_answered_and_judged()
        {
            Open(port: true);
            var good = Meter.Frame(500, 500, 500, 1);
            var bad = (byte[])good.Clone();
            // Flipping the low bit of byte 8 makes the frame fail its CRC check, while the good
            // copy is left intact.
            bad[8] ^= 1;
            M.Send(bad);
            Pump(300);
            // A rejected frame gets no reply and shows no reading.
            Assert.Empty(M.Take());
            Assert.Equal("", Text("m_550RT"));
            M.Send(good);
            Until(() => Text("m_PlayMaterial") == "PASS", "PASS");
            Assert.Equal(Meter.Reply, M.Take());
        }

        [Theory]
        [InlineData(7, 900, 200, 700, 0)]
        [InlineData(7, 100, 800, 300, 0)]
        [InlineData(7, 901, 500, 500, 1)]
        [InlineData(7, 500, 199, 500, 2)]
        [InlineData(7, 500, 500, 701, 4)]
        [InlineData(7, 99, 801, 299, 7)]
        [InlineData(3, 500, 500, 0, 0)]
        public void Limits_hold_at_both_bounds_and_flag_each_wavelength(int on, int a, int b, int c, int bits)
        {
            // on is a bitmask: bit 0 enables 550, bit 1 enables 850 and bit 2 enables 940. The
            // limits are 90/10, 80/20 and 70/30.
            var cfg = new SysConfig
            {
                m_uTestItem550 = (uint)on & 1, m_uTestItem850 = (uint)on >> 1 & 1, m_uTestItem940 = (uint)on >> 2 & 1,
                m_uWaveLimitUp550 = 90, m_uWaveLimitDown550 = 10, m_uWaveLimitUp850 = 80, m_uWaveLimitDown850 = 20,
                m_uWaveLimitUp940 = 70, m_uWaveLimitDown940 = 30
            };
            byte st = 0;
            // Readings are passed in percent, so 901 becomes 90.1, one tenth above 90, and sets
            // bit 1. A value exactly on a bound passes. With on 3, the 0.0 on the disabled 940 is
            // ignored.
            Assert.Equal(bits == 0, new ComDataMsgMgr(null).LimitValueCheckIsOK(a / 10f, b / 10f, c / 10f, ref cfg, ref st));
            // st holds 1 for 550, 2 for 850 and 4 for 940, so all three out of range give 7.
            Assert.Equal(bits, st);
        }

        /* readings in tenths of a percent ("v" for all three wavelengths or "a,b,c"),
           and after each: - nothing, P pass, F fail, E end after the total */
        [Theory]
        [InlineData(3, 3, 10, "500 502 504", "- - P")]
        [InlineData(3, 3, 10, "500 520,500,500 521,500,500 522,500,500", "- - - P")]
        [InlineData(3, 3, 10, "500 500,520,500 500,521,500 500,522,500", "- - - P")]
        [InlineData(3, 3, 10, "50 52 54", "- - F")]
        [InlineData(3, 3, 10, "50 50,50,70 50,50,72 50,50,74", "- - - F")]
        [InlineData(3, 3, 4, "500 50 500 50", "- - - E")]
        [InlineData(1, 3, 10, "500", "P")]
        public void Mode_2_counts_agreeing_readings(int pass, int fail, int total, string readings, string expected)
        {
            var f = Create();
            var cfg = f.m_tCurSysConfig;
            cfg.m_uTestMode = 2;
            cfg.m_uPassNum = (uint)pass;
            cfg.m_uFailNum = (uint)fail;
            cfg.m_uTotalNum = (uint)total;
            // An offset of 1 point decides whether readings agree. In the second case, the jump
            // from 50.0 to 52.0 on 550 exceeds it, and only the fourth reading passes.
            cfg.m_uWaveOffset = 1;
            var mgr = f.m_tComDataMgr;
            // An empty-beam frame goes in first, before any sample reading.
            mgr.DoWithFunCode0x28Value(Meter.Frame(1000, 1000, 1000), 17, ref cfg);
            string got = "";
            foreach (var v in readings.Split(' ').Select(t => t.Split(',').Select(int.Parse).ToArray()))
            {
                uint p = f.m_uSuccessTolNum, n = f.m_uFailTolNum;
                // v has one or three values, and index 0, Length/2 and Length-1 pick either the
                // same value three times or a, b and c.
                mgr.DoWithFunCode0x28Value(Meter.Frame(v[0], v[v.Length / 2], v[v.Length - 1]), 17, ref cfg);
                // A raised pass count gives P and an unchanged fail count gives -. Otherwise
                // m_uReson 3 marks the end after the total (E) and anything else is F.
                got += f.m_uSuccessTolNum > p ? "P" : f.m_uFailTolNum == n ? "-" : mgr.m_tResultStatus.m_uReson == 3 ? "E" : "F";
            }
            Assert.Equal(expected.Replace(" ", ""), got);
        }

        [Theory]
        [InlineData("上限值不能小于下限值!", "m_550Up=5")]
        [InlineData("无效的上限值,范围0-100!", "m_850Up=101")]
        [InlineData("无效的下限值,范围0-100!", "m_940Down=-1")]
        [InlineData("无效的上限值,范围0-100!", "m_850Up=")]
        [InlineData("无效的下限值,范围0-100!", "m_550Down=x")]
        [InlineData("至少要选择一个测试波长!", "m_550Check=0", "m_850Check=0", "m_940Check=0")]
        [InlineData("合格判定次数必须为正整数!", "m_PassNum=0")]
        [InlineData("不合格判定次数必须为正整数!", "m_FailNum=x")]
        [InlineData("结束判定次数必须为正整数!", "m_EndNum=1.5")]
        [InlineData("无效判定次数,结束判定次数>合格判定次数,结束判定次数>不合格判定次数!", "m_AutoTriger=1", "m_EndNum=3")]
        public void The_parameter_dialog_refuses_bad_values_and_saves_nothing(string message, params string[] set)
        {
            Open();
            // The ini text and every SysConfig field are saved before the dialog, so the asserts
            // can show neither changed.
            string ini = File.ReadAllText(Ini);
            string Config() => string.Join(",", typeof(SysConfig).GetFields().Select(f => f.GetValue(F.m_tCurSysConfig)));
            string config = Config();
            bool saved = true;
            using (var d = new Dlg((g, f) => f is SysMeterConfig s && g.Post(s, () =>
            {
                Set(s, set);
                Click(s, "SaveConfig");
                // m_bSaveConfig is read right after the click, before Close.
                saved = s.m_bSaveConfig;
                s.Close();
            })))
            {
                Menu("mConfigSet").PerformClick();
                Assert.Equal(new[] { message }, d.Msgs);
            }
            Assert.False(saved);
            Assert.Equal(ini, File.ReadAllText(Ini));
            Assert.Equal(config, Config());
        }

        /// <summary>
        /// The take methods use a ref parameter, which Func cannot express.
        /// </summary>
        delegate bool Take<T>(ref T node);

        /// <summary>
        /// Fill puts 20 nodes whose m_uLen runs 0 to 19, then drains the queue and returns the
        /// lengths in the order taken.
        /// </summary>
        static uint[] Fill<T>(Action<T> put, Take<T> take, Func<T> node) where T : MsgNode
        {
            for (uint i = 0; i < 20; i++)
            {
                T n = node();
                n.m_uLen = i;
                put(n);
            }
            T got = node();
            var lens = new System.Collections.Generic.List<uint>();
            while (take(ref got))
                lens.Add(got.m_uLen);
            return lens.ToArray();
        }

        [Fact]
        public void A_full_queue_keeps_its_unread_entries()
        {
            var kept = Enumerable.Range(0, 19).Select(i => (uint)i);
            // Only 0 to 18 come back: the full queue keeps its earlier entries and the twentieth
            // put is not stored.
            Assert.Equal(kept, Fill<MsgNode>(HCMsgQueue.PutDataIntoQueue, HCMsgQueue.GetDataFromQueue, () => new MsgNode(20)));
            Assert.Equal(kept, Fill<CmdNode>(HCMsgQueue.PutCmdIntoQueue, HCMsgQueue.GetCmdFromQueue, () => new CmdNode(20)));
            Assert.Equal(kept, Fill<CmdNode>(HCMsgQueue.PutFastCmdIntoQueue, HCMsgQueue.GetFastCmdFromQueue, () => new CmdNode(20)));
        }

        [Fact]
        public void Frames_arriving_while_a_result_sounds_are_each_taken_in_turn()
        {
            Open(port: true);
            // A failing sample, an empty beam and a passing sample are sent at once, so the last
            // two arrive while the NG result is sounding.
            M.Send(Meter.Frame(950, 500, 500, 1));
            M.Send(Meter.Frame(1000, 1000, 1000));
            M.Send(Meter.Frame(500, 500, 500, 1));
            Until(() => Rows.Count == 1, "NG");
            // After 1.5 s, both samples must be recorded in arrival order.
            Pump(1500);
            Assert.Equal(new[] { "不合格", "合格" }, Rows.Select(r => r.Cells[4].Value));
        }
    }
}
