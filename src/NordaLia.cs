using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace NordaLia
{
    public partial class NordaLia : Form
    {
        /// <summary>
        /// The stream list keeps at most this many rows, dropping the oldest first, so it always
        /// shows the newest points.
        /// </summary>
        private const int MAX_STREAM_ROWS = 1000;

        public bool ConnectionMade = false;
        public TimeSpan TimeOffset = TimeSpan.Zero;
        public enumSamplingRate prev_rate;
        public enumSamplingRate curr_rate;
        public frmUnlock unlock_form = new frmUnlock();
        private bool current_sensor_present;

        public NordaLia()
        {
            // The combo boxes hold the enum values themselves, not their names. SelectedItem
            // therefore only matches a value of the same enum type.
            InitializeComponent();
            FillEnumItems(cmbbxSyncPercent, typeof(enumSyncSpeed));
            FillEnumItems(cmbbxSamplingRate, typeof(enumSamplingRate));
            FillEnumItems(cmbbxSyncType, typeof(ENUM_SYNC_TYPE));
            FillEnumItems(cmbbxLongPeriod, typeof(enumLongPeriod));
            // Port names are read once here, so a port attached later is not listed.
            cmbbxPort.Items.AddRange(SerialPort.GetPortNames());
        }

        private static void FillEnumItems(ComboBox box, Type enum_type)
        {
            foreach (object item in Enum.GetValues(enum_type))
            {
                box.Items.Add(item);
            }
        }

        public bool CurrentSensorPresent
        {
            get { return current_sensor_present; }
            // The setter also updates the label, so assign through the property, not the field, to
            // keep the two in step.
            set
            {
                current_sensor_present = value;
                lblCurrentSensor.Text = value ? "Present" : "Not present";
            }
        }

        public void LogInfo(string text)
        {
            // Calls from the receive thread are queued with BeginInvoke and return at once. The
            // timestamp is taken when the call runs on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Common.SetLogCallback(LogInfo), text);
                return;
            }
            txtLog.AppendText(DateTime.Now.ToString("HH:mm:ss ") + text + Environment.NewLine);
        }

        public void LogError(string text)
        {
            LogInfo("ERROR: " + text);
        }

        public void LogError(Exception err)
        {
            // Only Message is logged; the stack trace and inner exceptions are dropped.
            LogError(err.Message);
        }

        public void DisplayDeviceConfig()
        {
            clsFlash flash = Common.syncrite.flash;
            clsConfig config = Common.syncrite.config;
            // Page ranges are inclusive: first 10 and last 19 give 10 pages.
            int starts_pages = flash.starts_last_page - flash.starts_first_page + 1;
            int long_pages = flash.longs_last_page - flash.longs_first_page + 1;

            txtbxStartsPages.Text = starts_pages.ToString();
            txtbxLongPages.Text = long_pages.ToString();
            cmbbxStarts.SelectedItem = flash.num_starts.ToString();
            txtbxShuntCurrent.Text = config.GetMaxCurrent().ToString();
            cmbbxSyncPercent.SelectedItem = config.ReturnSyncSpeed();
            cmbbxSamplingRate.SelectedItem = config.ReturnSamplingRate();
            cmbbxSyncType.SelectedItem = config.ReturnSyncType();
            // The cast is needed because the items are enumLongPeriod values; a plain number would
            // select nothing.
            cmbbxLongPeriod.SelectedItem = (enumLongPeriod)config.ReturnSecsPerLong();

            // This is integer division: 10 pages over 3 starts gives 3 pages each, and the
            // leftover page is not counted.
            lblStartTime.Text = Common.CalcStartTime(config.ReturnSamplingRate(), starts_pages / flash.num_starts).ToString("0.00") + " s each";
            lblLongTime.Text = Common.CalcLongTime(config.ReturnSecsPerLong(), long_pages).ToString("0") + " s";
        }

        public void DisplayPolarity(bool reversed)
        {
            lblPolarity.Text = reversed ? "Reversed" : "Normal";
        }

        public void DisplayDeviceCounters()
        {
            clsCounters counters = Common.syncrite.counters;
            lblTotalHours.Text = counters.getTotalHours().ToString();
            lblCurrentHours.Text = counters.getCurrentHours().ToString();
            lblTotalStarts.Text = counters.getTotalStarts().ToString();
            lblSyncTrigs.Text = counters.getSyncTrigs().ToString();
            lblRelayTrigs.Text = counters.getRelayTrigs().ToString();
            lblLastStart.Text = counters.getLastStart().ToString();
            lblLastLong.Text = counters.getLastLong().ToString();
        }

        //called by Common for each SYNC_SEND_CONT_DATA packet (e.Argument)
        public void bgwTriggering_DoWork(object sender, DoWorkEventArgs e)
        {
            clsPacket pak = (clsPacket)e.Argument;
            DateTime time = pak.GetStrTime();

            lstStream.BeginUpdate();
            for (int i = 0; i < pak.GetNumDataPts(); i++)
            {
                clsDataPoint pt = pak.GetDataPt(i);
                // Point i is offset by i periods from the packet time: with a 0.5 ms period, point
                // 3 is at +1.5 ms.
                lstStream.Items.Add(time.AddSeconds(i * pak.GetPtPeriod()).ToString("yyyy-MM-dd HH:mm:ss.fff") + "   "
                    + pt.GetVolts().ToString("0.00") + " V   " + pt.GetAmps().ToString("0.00") + " A");
            }
            // Trimming after adding means a packet of more than MAX_STREAM_ROWS points still
            // leaves only its last rows.
            while (lstStream.Items.Count > MAX_STREAM_ROWS)
            {
                lstStream.Items.RemoveAt(0);
            }
            lstStream.EndUpdate();
            // Scroll so the newest row is visible.
            lstStream.TopIndex = lstStream.Items.Count - 1;
        }

        public void Erase_Flash()
        {
            toolStripStatusLabel1.Text = "Erasing Flash...";
            Common.syncrite.EraseFlash();
            timer.Stop();   //the erase takes longer than a reply: it must not be resent

            frmFlashEraseForm erase_form = new frmFlashEraseForm();
            // The form closes in its own Shown handler, so it appears only briefly and this method
            // does not wait for the erase.
            erase_form.Shown += delegate { erase_form.Close(); };
            erase_form.Show();
        }

        //a locked job runs only when unlocked; else it waits in Common.pending_cmd for the password
        private bool Unlocked(PC_CMD cmd)
        {
            if (Common.syncrite.lock_status == enumLockStatus.SECURITY_UNLOCKED)
                return true;

            // A later locked command overwrites an earlier one, so only the last one waits for the
            // password.
            Common.pending_cmd = cmd;
            // Closing a modeless form disposes it, and Show on a disposed form throws, so a fresh
            // one is made.
            if (unlock_form.IsDisposed)
                unlock_form = new frmUnlock();
            unlock_form.Show();
            return false;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stop first so the tick cannot fire again while the retry is being sent.
            timer.Stop();
            if (Common.attemptCounter < Common.MAX_ATTEMPTS)
            {
                // With attemptCounter starting at 0, this allows MAX_ATTEMPTS resends before
                // giving up.
                Common.attemptCounter++;
                Common.RetryPacket(Common.last_packet);
            }
            else
            {
                Common.CANCEL_REQUEST = true;
                LogError("No answer to " + Common.last_packet.GetCmd() + " after " + Common.MAX_ATTEMPTS + " retries.");
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            int baud_rate = chkbxBluetooth.Checked ? Common.BT_BAUDRATE : Common.USB_BAUDRATE;
            if (Common.GetUSB_USART().Open(cmbbxPort.Text, baud_rate))
            {
                LogInfo("Connected to " + cmbbxPort.Text + " at " + baud_rate + " baud.");
                // The device info is read right after a successful open; a failed Open has already
                // logged its exception.
                btnReadDeviceInfo_Click(sender, e);
            }
        }

        private void btnReadDeviceInfo_Click(object sender, EventArgs e)
        {
            Common.syncrite.GetLockStatus();
            Common.SendPacket(new clsPacket(PC_CMD.PC_GET_TIME));
            Common.syncrite.GetSyncriteInfo();
        }

        private void btnWriteConfig_Click(object sender, EventArgs e)
        {
            if (Unlocked(PC_CMD.PC_SET_CONFIG))
                Common.syncrite.SetConfig();
        }

        private void btnClearCounters_Click(object sender, EventArgs e)
        {
            if (Unlocked(PC_CMD.PC_CLEAR_COUNTERS))
                Common.syncrite.ClearDevCounters();
        }

        private void btnClearStatus_Click(object sender, EventArgs e)
        {
            if (Unlocked(PC_CMD.PC_CLEAR_STATUS))
                Common.syncrite.ClearDevStatus();
        }

        private void btnEraseFlash_Click(object sender, EventArgs e)
        {
            if (Unlocked(PC_CMD.PC_ERASE_FLASH))
                Erase_Flash();
        }

        private void btnDownloadData_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                Common.syncrite.flash.DownloadPages(folderBrowserDialog1.SelectedPath);
        }

        private void btnReadWLInfo_Click(object sender, EventArgs e)
        {
            Common.syncrite.GetMyAddress();
            Common.syncrite.GetRemAddress();
            Common.syncrite.GetMaxRate();
            Common.syncrite.GetFWVerWLMod();
            Common.syncrite.GetConnStatus();
        }

        private void btnWirelessTest_Click(object sender, EventArgs e)
        {
            Common.syncrite.SendWLSetupTest();
        }

        private void btnResetWireless_Click(object sender, EventArgs e)
        {
            Common.syncrite.SetupResetWireless();
        }

        private void btnStartStreaming_Click(object sender, EventArgs e)
        {
            Common.syncrite.RequestSync();
        }

        private void btnStartsStop_Click(object sender, EventArgs e)
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_SET_MAX_WL_RATE);
            // This toggles streaming: when stopped, prev_rate is restored, otherwise RATE_STOPPED
            // is sent. The enum value must fit in one byte.
            pak.data[0] = (byte)(curr_rate == enumSamplingRate.RATE_STOPPED ? prev_rate : enumSamplingRate.RATE_STOPPED);
            Common.SendPacket(pak);
        }
    }
}
