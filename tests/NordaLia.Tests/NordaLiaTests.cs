using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NordaLia.Tests
{
    /// <summary>
    /// All steps share one fixture and one device session, and each step depends on what earlier
    /// steps left behind. Step05 sets 3 starts, so Step08 expects exactly three start files.
    /// </summary>
    [TestCaseOrderer("NordaLia.Tests.ByName", "NordaLia.Tests")]
    public class NordaLiaTests : IClassFixture<ProgramFixture>
    {
        private readonly ProgramFixture app;

        public NordaLiaTests(ProgramFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void Step01_StartShowsIdleWindowWithConfigChoices()
        {
            // Controls belong to the UI thread, so every read goes through app.On.
            Assert.True(app.On(() => app.form.Visible));
            Assert.Equal("Idle", app.On(() => app.form.toolStripStatusLabel1.Text));
            // The items must be the enum values themselves, in enum order, not their names.
            Assert.Equal(Enum.GetValues(typeof(enumSamplingRate)).Cast<object>(), app.On(() => app.form.cmbbxSamplingRate.Items.Cast<object>().ToList()));
            Assert.Equal(Enum.GetValues(typeof(enumLongPeriod)).Length, app.On(() => app.form.cmbbxLongPeriod.Items.Count));
            Assert.Equal(8, app.On(() => app.form.cmbbxStarts.Items.Count));
        }

        [Fact]
        public void Step02_ConnectLogsAndReadsDevice_BadPortLogsError()
        {
            // The log is cleared first so the ERROR found below comes from this bad port only.
            app.SetText("txtLog", "");
            app.Connect("/dev/no-such-port");
            app.WaitFor(() => app.Log().Contains("ERROR"));

            for (int i = 0; i < 2; i++)   //the second time while connected: no byte of the new link may go astray
            {
                // Resetting the label makes the wait below see a fresh device read rather than the
                // value left by an earlier connect.
                app.SetText("lblTotalHours", "-");
                app.Connect(Environment.GetEnvironmentVariable("SYNCRITE_PORT"));
                app.WaitFor(() => app.Log().Contains("Connected to " + Environment.GetEnvironmentVariable("SYNCRITE_PORT")));
                app.WaitFor(() => app.Text("lblTotalHours") == "1200");
            }
            // This counts over both connects, including the reconnect made while already
            // connected.
            Assert.Equal(0, app.MessageBoxCount("Checksum error"));
        }

        [Fact]
        public void Step03_ReadDeviceInfoShowsConfigCountersVersionsAndLock()
        {
            // Each label is cleared so that a value seen afterwards must come from this read.
            app.SetText("lblMainFWVer", "-", "lblWirelessFWVer", "-", "lblLockStatus", "-", "txtbxStartsPages", "", "lblCurrentSensor", "-");
            app.Click("btnReadDeviceInfo");
            app.WaitFor(() => app.Text("lblWirelessFWVer") != "-" && app.Text("lblMainFWVer") != "-");

            Assert.Equal("1.25", app.Text("lblMainFWVer"));
            Assert.Equal("1.10", app.Text("lblWirelessFWVer"));
            // The device begins locked, and Step04 relies on that.
            Assert.Equal("SECURITY_LOCKED", app.Text("lblLockStatus"));
            Assert.Equal("8", app.Text("txtbxStartsPages"));
            Assert.Equal("4", app.Text("txtbxLongPages"));
            Assert.Equal("2", app.Text("cmbbxStarts"));
            Assert.Equal("1000", app.Text("txtbxShuntCurrent"));
            Assert.Equal("SYNC_95_0_PERCENT", app.Text("cmbbxSyncPercent"));
            Assert.Equal("RATE_6000_sps", app.Text("cmbbxSamplingRate"));
            Assert.Equal("RATE_1_SEC", app.Text("cmbbxLongPeriod"));
            Assert.Equal("0.18 s each", app.Text("lblStartTime"));   //4 pages a start at 6000 sps
            Assert.Equal("528 s", app.Text("lblLongTime"));          //4 pages of 132 points, 1 s apart
            Assert.Equal(new[] { "1200", "35", "42", "7", "3", "1", "0" },
                new[] { "lblTotalHours", "lblCurrentHours", "lblTotalStarts", "lblSyncTrigs", "lblRelayTrigs", "lblLastStart", "lblLastLong" }.Select(app.Text));
            Assert.Equal("Present", app.Text("lblCurrentSensor"));
            Assert.Equal("Normal", app.Text("lblPolarity"));
            Assert.False(app.On(() => app.form.labelDeviceInfoWarning.Visible));
            Assert.InRange(app.On(() => app.form.TimeOffset).TotalSeconds, 85, 95);
        }

        [Fact]
        public void Step04_LockedJobWaitsForTheRightPassword()
        {
            app.Click("btnWriteConfig");
            app.WaitFor(() => app.On(() => app.form.unlock_form.Visible));
            // The refused write is held as the pending command until an unlock succeeds.
            Assert.Equal(PC_CMD.PC_SET_CONFIG, Common.pending_cmd);

            // An empty password is refused like a wrong one, and the window stays open for another
            // try.
            foreach (string wrong in new[] { "wrong", "" })
            {
                SendPassword(wrong);
                Assert.Equal("SECURITY_LOCKED", app.Text("lblLockStatus"));
                Assert.True(app.On(() => app.form.unlock_form.Visible));
            }

            app.SetText("lblTotalHours", "-");
            SendPassword(Environment.GetEnvironmentVariable("SYNCRITE_PASSWORD"));
            Assert.Equal("SECURITY_UNLOCKED", app.Text("lblLockStatus"));
            Assert.False(app.On(() => app.form.unlock_form.Visible));
            app.WaitFor(() => app.Text("lblTotalHours") == "1200");   //the config was written and re-read
            // The pending command is cleared once the held write has run.
            Assert.Equal(PC_CMD.PC_CMD_NONE, Common.pending_cmd);
        }

        private void SendPassword(string password)
        {
            // Cleared so the wait below sees the device's answer to this password, not the
            // previous one.
            app.SetText("lblLockStatus", "-");
            app.On(() =>
            {
                app.form.unlock_form.Controls.Find("txtbxPassword", true)[0].Text = password;
                ((Button)app.form.unlock_form.Controls.Find("btnTransmitPassword", true)[0]).PerformClick();
            });
            app.WaitFor(() => app.Text("lblLockStatus") != "-");
        }

        [Fact]
        public void Step05_WriteConfigIsReadBack_EmptyFieldSendsNothing()
        {
            app.SetText("txtbxStartsPages", "6", "txtbxLongPages", "", "txtLog", "");
            app.On(() => app.form.cmbbxStarts.SelectedItem = "3");
            // Assert.Same compares references, so any new packet fails the check below, even one
            // with the same bytes.
            clsPacket last = Common.last_packet;
            app.Click("btnWriteConfig");
            app.WaitFor(() => app.Log().Contains("ERROR"));
            Assert.Same(last, Common.last_packet);

            app.SetText("txtbxLongPages", "2");
            app.Click("btnWriteConfig");
            // 2 pages at 6000 sps is 526 samples, and 526 / 6000 ≈ 0.0877, shown as "0.09 s each".
            // The label only changes after the write is read back.
            app.WaitFor(() => app.Text("lblStartTime") == "0.09 s each");
            // The fields are emptied so the values checked below come from the device, not from
            // what was typed.
            app.SetText("txtbxStartsPages", "", "txtbxLongPages", "", "lblMainFWVer", "-");
            app.Click("btnReadDeviceInfo");
            app.WaitFor(() => app.Text("lblMainFWVer") != "-");
            Assert.Equal(new[] { "6", "2", "3" }, new[] { "txtbxStartsPages", "txtbxLongPages", "cmbbxStarts" }.Select(app.Text));
            Assert.Equal(enumSlipZeroTime.SPECIAL_3_SEC, Common.syncrite.config.ReturnSlipTime());   //the device's own slip time is kept
        }

        [Fact]
        public void Step06_ClearCountersReadsZero()
        {
            app.Click("btnClearCounters");
            app.WaitFor(() => app.Text("lblTotalHours") == "0");
            Assert.All(new[] { "lblCurrentHours", "lblTotalStarts", "lblSyncTrigs", "lblRelayTrigs", "lblLastStart" }, name => Assert.Equal("0", app.Text(name)));
        }

        [Fact]
        public void Step07_ClearStatusRereadsStatus()
        {
            app.SetText("lblCurrentSensor", "-", "lblMainFWVer", "-");
            app.Click("btnClearStatus");
            app.WaitFor(() => app.Text("lblMainFWVer") == "1.25");
            Assert.Equal("Present", app.Text("lblCurrentSensor"));
        }

        private string Download()
        {
            // Each download gets its own new folder, so the Step09 download never sees files from
            // Step08.
            string folder = Path.Combine(Path.GetTempPath(), "nordalia-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            app.On(() => app.form.folderBrowserDialog1.SelectedPath = folder);
            app.Click("btnDownloadData");
            // longs.csv can appear before writing ends, so the status must also return to Idle
            // before any file is read.
            app.WaitFor(() => File.Exists(Path.Combine(folder, "longs.csv")));
            app.WaitFor(() => app.On(() => app.form.toolStripStatusLabel1.Text) == "Idle");
            return folder;
        }

        private static void AssertRow(string line, double volts, double amps)
        {
            // Columns are time, volts, amps. Invariant culture parses the "." decimal point, and 9
            // is the number of decimal places compared.
            string[] values = line.Split(',');
            Assert.Equal(volts, double.Parse(values[1], CultureInfo.InvariantCulture), 9);
            Assert.Equal(amps, double.Parse(values[2], CultureInfo.InvariantCulture), 9);
        }

        [Fact]
        public void Step08_DownloadWritesStartAndLongFiles()
        {
            string folder = Download();

            // Sorted so the check does not depend on the order the file system lists files.
            Assert.Equal(new[] { "longs.csv", "start_1.csv", "start_2.csv", "start_3.csv" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(x => x));
            for (int start = 1; start <= 3; start++)
            {
                string[] lines = File.ReadAllLines(Path.Combine(folder, "start_" + start + ".csv"));
                Assert.Equal("START", lines[0]);
                Assert.Equal("RATE_6000_sps", lines[1]);
                DateTime pd = DateTime.ParseExact(lines[2], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                Assert.Equal(pd.AddSeconds(5), DateTime.ParseExact(lines[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                Assert.Equal("526", lines[4]);   //2 pages: 262 samples after the times, then 264
                Assert.Equal(5 + 526, lines.Length);
                // The second sample is one sample period after the first: 1 / 6000 s at 6000 sps.
                Assert.Equal(1.0 / 6000, double.Parse(lines[6].Split(',')[0], CultureInfo.InvariantCulture), 9);
                //the stand-in's first sample of start N: voltage 0, current 250·N
                AssertRow(lines[5], Common.VOLT_OFFSET, 250.0 * start * Common.CURRENT_MULTIPLIER);
            }

            string[] longs = File.ReadAllLines(Path.Combine(folder, "longs.csv"));
            Assert.Equal(new[] { "LONG", "RATE_1_SEC", "264" }, longs.Take(3));
            Assert.Equal(3 + 264, longs.Length);
            DateTime[] times = longs.Skip(3).Select(line => DateTime.ParseExact(line.Split(',')[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).ToArray();
            // Consecutive long points are 1 s apart, matching RATE_1_SEC.
            Assert.Equal(TimeSpan.FromSeconds(1), times[1] - times[0]);
            Assert.InRange((DateTime.Now - times.Last()).TotalSeconds, -5, 30);   //device times shifted by TimeOffset
            AssertRow(longs[3], 300 * Common.VOLT_MULTIPLIER + Common.VOLT_OFFSET, 20.0);
        }

        [Fact]
        public void Step09_EraseFlashAcksOnceAndErasesPages()
        {
            app.Click("btnEraseFlash");
            // Erasing can take far longer than the default 10 s wait.
            app.WaitFor(() => app.MessageBoxCount("Flash has finished erasing.") > 0, 60);
            // The 3 s pause gives a second acknowledgement time to appear, so the count below
            // really proves there was only one.
            System.Threading.Thread.Sleep(3000);
            Assert.Equal(1, app.MessageBoxCount("Flash has finished erasing."));
            Assert.Equal("Idle", app.On(() => app.form.toolStripStatusLabel1.Text));

            string folder = Download();
            // Five header lines are skipped in a start file and three in longs.csv.
            string[] rows = File.ReadAllLines(Path.Combine(folder, "start_2.csv")).Skip(5).Concat(File.ReadAllLines(Path.Combine(folder, "longs.csv")).Skip(3)).ToArray();
            // That is one start of 2 pages (526 samples) plus 2 long pages (264 points).
            Assert.Equal(526 + 264, rows.Length);
            // Every sample of an erased page decodes as raw -1 on both channels.
            Assert.All(rows, line => AssertRow(line, -Common.VOLT_MULTIPLIER + Common.VOLT_OFFSET, -Common.CURRENT_MULTIPLIER));
        }

        [Fact]
        public void Step10_ReadWirelessInfo()
        {
            app.Click("btnReadWLInfo");
            app.WaitFor(() => app.Text("lblConnState") == "CONNECTED");
            Assert.Equal("0006664A1B2C", app.Text("lblSyncriteAddress"));
            Assert.Equal("0006664D5E6F", app.Text("lblRemoteAddress"));
            Assert.Equal("RATE_750_sps", app.Text("lblCurrMaxRate"));
            Assert.Equal("RATE_750_sps", app.Text("lblCurrMaxRate_2"));
            Assert.Equal("1.10", app.Text("lblModuleFWVer"));
            Assert.False(app.On(() => app.form.labelWLInfoWarning.Visible));
        }

        [Fact]
        public void Step11_WirelessTest()
        {
            app.Click("btnWirelessTest");
            app.WaitFor(() => app.Text("lblTestString") == "TRUE");
            Assert.Contains("Wireless test Successful.", app.Log());
        }

        [Fact]
        public void Step12_ResetWirelessShowsModuleState()
        {
            app.Click("btnResetWireless");
            app.WaitFor(() => app.Text("lblConnState") == "TRYING");
        }

        [Fact]
        public void Step13_NoAnswerIsRetriedThenCancelled()
        {
            // This is called directly on the UI thread, with no button involved.
            app.On(() => Common.syncrite.GetWLConfig());   //the device does not answer this
            // Three retries need more than the default 10 s.
            app.WaitFor(() => app.Log().Contains("No answer to PC_GET_WL_CONFIG after 3 retries."), 15);
            // After the last retry the job is cancelled and the retry timer stopped.
            Assert.Equal(3, Common.attemptCounter);
            Assert.True(Common.CANCEL_REQUEST);
            Assert.False(app.On(() => app.form.timer.Enabled));
        }

        private int Rows()
        {
            return app.On(() => app.Find<ListBox>("lstStream").Items.Count);
        }

        private string LastRow()
        {
            return app.On(() => (string)app.Find<ListBox>("lstStream").Items[app.Find<ListBox>("lstStream").Items.Count - 1]);
        }

        [Fact]
        public void Step14_StreamShowsTheNewest1000Rows()
        {
            app.Click("btnStartStreaming");
            app.WaitFor(() => Rows() > 0);
            // A row is time, volts and amps separated by three spaces.
            string[] row = LastRow().Split(new[] { "   " }, StringSplitOptions.None);
            Assert.InRange((DateTime.Now - DateTime.Parse(row[0], CultureInfo.InvariantCulture)).TotalSeconds, -5, 10);
            Assert.EndsWith(" V", row[1]);
            Assert.EndsWith(" A", row[2]);

            // The list is capped at 1000 rows. Once a newer row arrives, the count staying at 1000
            // shows the oldest row was dropped.
            app.WaitFor(() => Rows() == 1000, 30);
            string newest = LastRow();
            app.WaitFor(() => LastRow() != newest);
            Assert.Equal(1000, Rows());
        }

        [Fact]
        public void Step15_StopAndResumeStream()
        {
            app.Click("btnStartsStop");
            app.WaitFor(() => app.Text("btnStartsStop") == "Resume Streaming Data");
            Assert.Equal("RATE_STOPPED", app.Text("lblCurrMaxRate"));
            // The pause lets rows already on the way arrive before the last row is taken. The row
            // then must not change for 1 s.
            System.Threading.Thread.Sleep(500);
            string last = LastRow();
            System.Threading.Thread.Sleep(1000);
            Assert.Equal(last, LastRow());

            app.Click("btnStartsStop");
            app.WaitFor(() => app.Text("btnStartsStop") == "Stop Streaming Data");
            Assert.Equal("RATE_750_sps", app.Text("lblCurrMaxRate"));
            app.WaitFor(() => LastRow() != last);
        }

        private static void Receive(clsPacket pak, int corrupt_at = -1)
        {
            byte[] bytes = pak.GetU8Pak();
            // Changing one byte is enough to break the checksum.
            if (corrupt_at >= 0)
                bytes[corrupt_at]++;
            // A fresh receiver carries no state from earlier packets, and bytes are fed one at a
            // time as they would come from the port.
            clsPacket rx = new clsPacket();
            foreach (byte b in bytes)
                rx.RunPktRxStateMachine(b);
        }

        [Fact]
        public void Step16_BadPacketsReachTheirMessages()
        {
            clsPacket address = new clsPacket(PC_CMD.WL_SEND_REM_ADDRESS);
            address.SetLen(12);
            for (int i = 0; i < 12; i++)
                address.data[i] = (byte)"ABCDEFGHIJKL"[i];
            Receive(address);
            Assert.Equal("ABCDEFGHIJKL", app.Text("lblRemoteAddress"));

            // The packet corrupted at index 8 must end in a checksum error, not in a wrong address
            // being shown.
            Receive(address, 8);
            Assert.Equal(1, app.MessageBoxCount("Checksum error on received packet."));

            Receive(new clsPacket((PC_CMD)0x7F));   //no data: handed on at the checksum
            // 0x7F is 127, the number shown in the message.
            Assert.Equal(1, app.MessageBoxCount("Unrecognized packet:127"));
        }

        [Fact]
        public void Step17_PackedTimeDecoding()
        {
            // Bit layout: year − 2000 from bit 26, month from 22, day from 17, hour from 12,
            // minute from 6, second in the low 6 bits.
            Func<int, int, int, int, int, int, int> packed = (y, mo, d, h, mi, s) => ((y - 2000) << 26) | (mo << 22) | (d << 17) | (h << 12) | (mi << 6) | s;
            Assert.Equal(new DateTime(2026, 7, 15, 13, 45, 59), app.On(() => Common.toDateTimeNoOffset(packed(2026, 7, 15, 13, 45, 59))));
            // As asserted, month 0 of 2026 reads as December 2025, and day 5 comes out as the 6th.
            Assert.Equal(new DateTime(2025, 12, 6, 1, 2, 3), app.On(() => Common.toDateTimeNoOffset(packed(2026, 0, 5, 1, 2, 3))));

            // An impossible date such as February 30 returns 1970-01-01 and is logged.
            Assert.Equal(new DateTime(1970, 1, 1), app.On(() => Common.toDateTimeNoOffset(packed(2026, 2, 30, 0, 0, 0))));
            app.WaitFor(() => app.Log().Contains("Date not valid: y/m/d 2026/2/30"));
        }

        [Fact]
        public void Step18_ConfigBytesAreReadAsWritten()
        {
            clsPacket pak = new clsPacket(PC_CMD.SYNC_SEND_CONFIG);
            pak.SetLen(20);
            app.On(() =>
            {
                clsConfig config = new clsConfig();
                config.SetConfig((ushort)enumSyncSpeed.SYNC_98_5_PERCENT, 0, 11, 12, 16, 4, 1500,
                    enumSamplingRate.RATE_1500_sps, (int)enumLongPeriod.RATE_5_SEC, ENUM_SYNC_TYPE.SYNC_TYPE_ALT);
                pak.SetDevConfig(config);
            });
            Receive(pak);

            Assert.Equal(new[] { "12", "5", "4", "1500", "SYNC_98_5_PERCENT", "RATE_1500_sps", "SYNC_TYPE_ALT", "RATE_5_SEC" },
                new[] { "txtbxStartsPages", "txtbxLongPages", "cmbbxStarts", "txtbxShuntCurrent", "cmbbxSyncPercent", "cmbbxSamplingRate", "cmbbxSyncType", "cmbbxLongPeriod" }.Select(app.Text));
        }

        [Fact]
        public void Step19_DataPointIsSignedMsbFirstAndFollowsPolarity()
        {
            // 0xFED4 is 65236, and 65236 − 65536 gives −300. 0x03E8 is 1000.
            byte[] data = { 0, 0xFE, 0xD4, 0x03, 0xE8 };   //-300, 1000 from offset 1
            clsDataPoint pt = new clsDataPoint(ref data, 1);
            Assert.Equal(-300 * Common.VOLT_MULTIPLIER + Common.VOLT_OFFSET, pt.GetVolts(), 9);
            Assert.Equal(1000 * Common.CURRENT_MULTIPLIER + Common.CURRENT_OFFSET, pt.GetAmps(), 9);

            // POLARITY is shared static state. The finally restores 1 even if the assertion fails,
            // so later steps are unaffected.
            Common.POLARITY = -1;
            try
            {
                Assert.Equal(-(1000 * Common.CURRENT_MULTIPLIER + Common.CURRENT_OFFSET), pt.GetAmps(), 9);
            }
            finally
            {
                Common.POLARITY = 1;
            }
        }
    }
}
