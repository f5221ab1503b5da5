using System;

namespace NordaLia
{
    /// <summary>
    /// This class holds the device's state objects. Each Get or Set method only sends one request
    /// packet through Common.SendPacket.
    /// </summary>
    public class clsSyncrite
    {
        public clsFlash flash;
        public clsCounters counters;
        private clsSecurity security;
        public clsConfig config;
        private string syncRiteAddress = "";
        public enumLockStatus lock_status;
        private string remoteAddress = "";

        public double mainFWVer = 0;
        public double modFWVer = 0;
        public double wirelessFWVer = 0;

        public clsSyncrite()
        {
            flash = new clsFlash();
            counters = new clsCounters();
            security = new clsSecurity();
            config = new clsConfig();
        }

        public void GetSyncriteInfo()
        {

            config.GetConfigFromSyncrite();
        }

        public void EraseFlash()
        {
            // The erase packet carries its fixed payload from FillDefaults.
            Common.SendPacket(new clsPacket(PC_CMD.PC_ERASE_FLASH));
        }

        public void GetConnStatus()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_WL_CONN_STATE);
            // This repeats the destination FillDefaults already chose for this command.
            pak.SetMicro(DEST_BIT.DEST_WL);
            Common.SendPacket(pak);

        }

        private void GetFlashPage(ushort page)
        {
            flash.GetFlashPage(page);
        }

        public void GetFWVerMain()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_FW_VER);
            pak.SetMicro(DEST_BIT.DEST_MAIN);
            Common.SendPacket( pak);
        }

        public void GetFWVerWL()
        {
            // This is the same command as GetFWVerMain, and only the destination differs,
            // overriding the DEST_MAIN default.
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_FW_VER);
            pak.SetMicro(DEST_BIT.DEST_WL);
            Common.SendPacket(pak);
        }

        public void GetFWVerWLMod()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_WL_MOD_FW_VER);
            pak.SetMicro(DEST_BIT.DEST_WL);
            Common.SendPacket(pak);
        }

        public void GetLockStatus()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_LOCKED_STATUS);
            pak.SetMicro(DEST_BIT.DEST_MAIN);
            Common.SendPacket(pak);
        }


        public void GetMaxRate()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_MAX_WL_RATE);
            pak.SetMicro(DEST_BIT.DEST_WL);
            Common.SendPacket(pak);

        }

        public void GetMyAddress()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_MY_ADDRESS);
            pak.SetMicro(DEST_BIT.DEST_WL);
            Common.SendPacket(pak);
        }

        public void GetRateConst()
        {
            clsPacket pak;

            pak = new clsPacket(PC_CMD.PC_GET_RATE_CONST);
            Common.SendPacket(pak);
        }

        public void GetRemAddress()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_REM_ADDRESS);
            pak.SetMicro(DEST_BIT.DEST_WL);
            Common.SendPacket(pak);

        }

        public void RequestSync()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_REQ_SYNC);
            pak.SetMicro(DEST_BIT.DEST_WL);
            Common.SendPacket(pak);
        }

        
        public void RetryCurrentPage()
        {
            // The current page is invalidated as a one-page range before it is requested again.
            flash.InvalidatePages(flash.flash_req.GetCurrPageNum(), flash.flash_req.GetCurrPageNum());
            GetFlashPage((ushort)flash.flash_req.GetCurrPageNum());

        }

        public void SetupResetWireless()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_WL_RESET_WL);
            pak.SetMicro(DEST_BIT.DEST_WL);
            Common.SendPacket(pak);
        }

        public void SetConfig()
        {
            UInt16 first_page, last_starts_page, first_long_page, last_long_page, starts_num, max_current;
            enumSyncSpeed sync_speed = (enumSyncSpeed)0; // Constructor means nothing here, just to avoid warning
            enumSamplingRate samp_rate = (enumSamplingRate)0;
            UInt16 sec_per_long = 0; // Constructor means nothing here, just to avoid warning
            ENUM_SYNC_TYPE sync_type = ENUM_SYNC_TYPE.SYNC_TYPE_VOLTAGE; // Constructor means nothing here, just to avoid warning

            try
            {
                sec_per_long = 0;

                // These need to be parts of the page
                first_page = 0;
                // Starts pages begin at page 0 and long pages follow directly. With 10 starts
                // pages and 5 long pages, starts use 0-9 and longs use 10-14.
                last_starts_page = (UInt16)(Int32.Parse(Program.this_form.txtbxStartsPages.Text) - 1 + first_page);
                first_long_page = (UInt16)(last_starts_page + 1);
                last_long_page = (UInt16)(first_long_page + (Int32.Parse(Program.this_form.txtbxLongPages.Text) - 1));

                // A parse failure, out-of-range value or empty selection throws into the catch
                // below, which logs it and sends nothing.
                starts_num = UInt16.Parse(Program.this_form.cmbbxStarts.SelectedItem.ToString());
                max_current = UInt16.Parse(Program.this_form.txtbxShuntCurrent.Text);
                
                // Items are matched by display text, and with no match the value stays at its
                // initial default.
                foreach (enumSyncSpeed item in Program.this_form.cmbbxSyncPercent.Items)
                {
                    if (item.ToString() == Program.this_form.cmbbxSyncPercent.SelectedItem.ToString())
                    {
                        sync_speed = item;
                        break;
                    }
                }

                foreach (enumSamplingRate item in Program.this_form.cmbbxSamplingRate.Items)
                {
                    if (item.ToString() == Program.this_form.cmbbxSamplingRate.SelectedItem.ToString())
                    {
                        samp_rate = item;
                        break;
                    }
                }
                foreach (ENUM_SYNC_TYPE item in Program.this_form.cmbbxSyncType.Items)
                {
                    if (item.ToString() == Program.this_form.cmbbxSyncType.SelectedItem.ToString())
                    {
                        sync_type = item;
                        break;
                    }
                }

                // The long period is looked up among all enum values rather than the combo's
                // items, and its numeric value is sent as seconds per long.
                foreach (enumLongPeriod item in Enum.GetValues(typeof(enumLongPeriod)))
                {
                    if (item.ToString() == Program.this_form.cmbbxLongPeriod.SelectedItem.ToString())
                    {
                        sec_per_long = (UInt16)item;
                        break;
                    }
                }
                // A fresh clsConfig is built, so this.config keeps its old values. Its SetConfig
                // still rewrites the page layout in Common.syncrite.flash before the packet is
                // sent.
                clsConfig config = new clsConfig();
                // Slip time is carried over from the stored config, and only the speed comes from
                // the form.
                config.SetConfig(
                    clsConfig.MakeSyncWord(sync_speed, this.config.ReturnSlipTime()), 
                    first_page, 
                    last_starts_page, 
                    first_long_page, 
                    last_long_page, 
                    starts_num, 
                    max_current,
                    samp_rate, 
                    sec_per_long,
                    sync_type);

                clsPacket pak = new clsPacket(PC_CMD.PC_SET_CONFIG);
                pak.SetDevConfig(config);
                Common.SendPacket(pak);

            }
            catch(Exception err)
            {
                Program.this_form.LogError(err);
            }
        }

        public void SetLockStatus(ref clsPacket pak)
        {
            // The lock status is the first data byte of the reply.
            lock_status = (enumLockStatus)pak.data[0];
        }



        public void SendSyncOK()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_SYNC_OK);
            Common.SendPacket(pak);

        }

        public void GetDevConfig()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_CONFIG);
            Common.SendPacket(pak);
        }
        public void GetDevStatus()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_DEV_STATUS);
            Common.SendPacket(pak);
        }

        public void ClearDevStatus()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_CLEAR_STATUS);
            Common.SendPacket(pak);

        }
        public void ClearDevCounters()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_CLEAR_COUNTERS);
            Common.SendPacket(pak);

        }

        public void GetCounters()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_COUNTERS);
            Common.SendPacket(pak);
        }

        public void GetWLConfig()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_WL_CONFIG);
            Common.SendPacket(pak);
        }

        public void GetWLStatus()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_WL_STATUS);
            Common.SendPacket(pak);

        }
        public void GetWLModFW()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_WL_MOD_FW_VER);
            Common.SendPacket(pak);
        }

        public void GetMaxWLRate()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_MAX_WL_RATE);
            Common.SendPacket(pak);

        }
        public void SendWLSetupTest()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_WL_SEND_TEST);
            Common.SendPacket(pak);
        }

        public void SetRateConst()
        {
        }
    }
}
