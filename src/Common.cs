/*
 * Holds the device protocol constants, the big-endian byte helpers, the one shared serial link and
 * device model, and the handler for packets the device sends back. A command goes out through
 * SendPacket, which records it, clears CANCEL_REQUEST and starts the form timer. Each reply comes
 * in through ProcessPacket and on to ProcessRxPacket, which checks the checksum, stops the timer
 * and switches on the command code to update syncrite and the main form. Several handlers then
 * make the next call in a chain: config leads to GetCounters, counters to GetDevStatus, and status
 * to both firmware-version calls. Packed device timestamps are decoded into DateTime values here,
 * with or without the clock offset measured from SYNC_SEND_TIME.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;

namespace NordaLia
{
    public static class Common
    {
        public const double DEFAULT_V_MULT = 0.95;
        public const double DEFAULT_V_OFFSET = -2.5;
        public const double DEFAULT_I_MULT = -1;
		public const double DEFAULT_I_OFFSET = 0;
        public const double K = 0.4914629;

        //Packet Definitions
        public const  int       PAK_MORE_DATA_BIT                       = 7;
        public const  int       PAK_OVERHEAD_BYTES                      = 6;   
        public const int        PAK_PAGE_DATA_OFFSET                    = 2;
        public const  int       CSV_FILE_TYPE                           = 0;   
        public const  int       CSV_FILE_STARTS_RATE                    = 1;   
        public const  int       CSV_FILE_STARTS_PD_INDEX                = 2;   
        public const  int       CSV_FILE_STARTS_PU_INDEX                = 3;   
        public const  int       CSV_FILE_OFFSET_STARTS                  = 5;  //2 page (4 byte) headers + 1 count byte
        public const  int       CSV_FILE_OFFSET_LONGS                   = 3;
        public const  int       CSV_FILE_OFFSET_CONT                    = 3;
        /// <summary>
        /// PAGE_BYTES divided by BYTES_PER_SAMPLE gives PTS_PER_PAGE: 1056 / 4 = 264.
        /// </summary>
        public const  int       PAGE_BYTES                              = 1056;
        public const  int       STR_MAX_BYTES                           = 768;
        public const  int       BYTES_PER_SAMPLE                        = 4;
        public const  int       FULL_RATE                               = 6000;
        public const int        BT_ADDR_LEN                             = 12;

        //Time Conversions
        public const String IDLE_TEXT = "Idle";
        public const Double LONG_TIMEBASE = 0.25;    //250ms / 250000usec
        public static readonly int USB_BAUDRATE = 460800;
        public static readonly int BT_BAUDRATE = 115200;

        /// <summary>
        /// Evaluates to 1000, the reciprocal of 0.001.
        /// </summary>
        public static double CURRENT_SENSOR_MULTIPLIER = 1.0 / .0010;

        public static  int  PTS_PER_PAGE = 264;
        /// <summary>
        /// Computed once, when the type is initialised, as 264 / 2 = 132. Assigning a new value to
        /// PTS_PER_PAGE later does not update this field.
        /// </summary>
        public static int PTS_PER_AVG_PAGE = (PTS_PER_PAGE/2);

        //Important Numbering Formats for consistency
        public static readonly CultureInfo CultureFormat = new CultureInfo("en-US");
        public static readonly NumberStyles NumberStyle = NumberStyles.Number;

        //Byte access macros
        public static Byte GET_MSB_16(UInt16 dat)
        {
            // Shifting right by 8 leaves the high byte, and the cast drops the rest: 0x1234 gives
            // 0x12.
            return (Byte)(dat >> 8);
        }
        public static Byte GET_LSB_16(UInt16 dat)
        {
            // The cast keeps only the low 8 bits: 0x1234 gives 0x34.
            return (Byte)dat;
        }
        public static UInt16 MAKE_16(Byte msb, Byte lsb)
        {
            // Joins the bytes most significant first (big-endian): MAKE_16(0x12, 0x34) gives
            // 0x1234. The SYNC_SEND_CONFIG handler uses it to read each 16-bit config field.
            return (UInt16)((msb << 8) | (lsb));
        }
        public static Int32 MAKE_32(Byte first, Byte second, Byte third, Byte fourth)
        {
            // The bytes are promoted to int before shifting, so a first byte of 0x80 or more sets
            // the sign bit: 0x80,0,0,1 gives -2147483647. MAKE_S32 below does exactly the same
            // computation.
            return ((first << 24) | (second << 16) | (third << 8) | (fourth));
        }
        public static Int32 MAKE_S32(Byte first, Byte second, Byte third, Byte fourth)
        {
            return ((first << 24) | (second << 16) | (third << 8) | (fourth));
        }
        public static UInt32 MAKE_U32(Byte first, Byte second, Byte third, Byte fourth)
        {
            // Runs the same signed computation, then reinterprets the bits as unsigned: 0x80,0,0,1
            // gives 2147483649.
            return (UInt32)((first << 24) | (second << 16) | (third << 8) | (fourth));
        }
        //End of macros

        private static clsUSART USB_USART = new clsUSART();
        /// <summary>
        /// Returns the one instance created when the type is initialised. SendPacket and
        /// RetryPacket write through this same object.
        /// </summary>
        public static clsUSART GetUSB_USART()
        {
            return USB_USART;
        }
        
        /// <summary>
        /// A shared device model. The receive handlers store config, counters, firmware versions
        /// and lock state in it.
        /// </summary>
        public static clsSyncrite syncrite = new clsSyncrite();       

        /// <summary>
        /// Holds a command that waits for an unlock. The SYNC_LOCKED_STATUS handler reads it and
        /// resets it to PC_CMD_NONE.
        /// </summary>
        public static PC_CMD pending_cmd = PC_CMD.PC_CMD_NONE;

        public static void ProcessPacket(ref clsPacket pak)
        {
            // While a cancel is pending, incoming packets are dropped and the timer is stopped
            // instead. SendPacket clears the flag again on the next send.
            if (CANCEL_REQUEST == false)
                ProcessRxPacket(ref pak);
            else
                Program.this_form.timer.Stop();
        }

        public delegate void SetRxPacketCallback(ref clsPacket pak);
        public delegate void setButtonStatusCallback(ref Button button, Boolean b);

        //Subroutine for handling received packet
        public static void ProcessRxPacket(ref clsPacket pak)
        {
            // When the checksums differ, only an error box is shown, and the timer is not stopped
            // here.
            if (pak.GetCalcChksum() == pak.GetChkSum())
            {
                // The timer is stopped before dispatch, because a valid reply ends the wait
                // started by SendPacket or RetryPacket.
                Program.this_form.timer.Stop();
                switch (pak.GetCmd())
                {
                    case PC_CMD.SYNC_SEND_PAGE:
                        {
                            syncrite.flash.ProcessPageData(pak);
                            break;
                        }
                    case PC_CMD.SYNC_SEND_CONFIG:
                        {
                            // Reads ten big-endian 16-bit fields from data bytes 0 to 19. The
                            // eighth field is cast to enumSamplingRate and the tenth to
                            // ENUM_SYNC_TYPE.
                            syncrite.config.SetConfig(MAKE_16(pak.data[0], pak.data[1]),
                            MAKE_16(pak.data[2], pak.data[3]),
                            MAKE_16(pak.data[4], pak.data[5]),
                            MAKE_16(pak.data[6], pak.data[7]),
                            MAKE_16(pak.data[8], pak.data[9]),
                            MAKE_16(pak.data[10], pak.data[11]),
                            MAKE_16(pak.data[12],pak.data[13]),
                            (enumSamplingRate)MAKE_16(pak.data[14], pak.data[15]),
                            MAKE_16(pak.data[16], pak.data[17]),
                            (ENUM_SYNC_TYPE)MAKE_16(pak.data[18], pak.data[19]));

                            Program.this_form.ConnectionMade = true;
                            Program.this_form.DisplayDeviceConfig();
                            // The display is told that polarity is reversed only when POLARITY is
                            // -1.
                            Program.this_form.DisplayPolarity(POLARITY == -1);
                            
                            // Continues the startup chain. The counters reply in turn calls
                            // GetDevStatus.
                            syncrite.GetCounters();
                            break;
                        }

                    case PC_CMD.SYNC_SEND_COUNTERS:
                        {
                            // Builds seven 16-bit big-endian values inline, the same way MAKE_16
                            // does, but as int.
                            syncrite.counters.setCounters((pak.data[0]<<8)|pak.data[1], //Total HRs
                                                            (pak.data[2] << 8) | pak.data[3],//Current HRs
                                                            (pak.data[4] << 8) | pak.data[5],
                                                            (pak.data[6] << 8) | pak.data[7],
                                                            (pak.data[8] << 8) | pak.data[9],
                                                            (pak.data[10] << 8) | pak.data[11],
                                                            (pak.data[12] << 8) | pak.data[13]);

                            Program.this_form.DisplayDeviceCounters();

                            syncrite.GetDevStatus();
                            break;
                        }
                    case PC_CMD.SYNC_ACK_ERASE_FLASH:
                        {
                            // Resets the progress bar and status label before showing the
                            // completion box.
                            Program.this_form.toolStripProgressBar1.Value = 0;
                            Program.this_form.toolStripStatusLabel1.Text = IDLE_TEXT;

                            MessageBox.Show("Flash has finished erasing.", "Done Erasing Flash", MessageBoxButtons.OK);
                            break;
                        }

                    case PC_CMD.SYNC_SEND_DEV_STATUS:
                        {
                            // Only bit 0 of data byte 5 is tested.
                            bool current_sensor_present = (pak.data[5] & 0x1) != 0; //record whether unit has no current sensor installed(incorrectly generated file)

                            Program.this_form.CurrentSensorPresent = current_sensor_present;

                            // Both firmware-version calls are made one after the other, and each
                            // reply fills its own label.
                            syncrite.GetFWVerMain();
                            syncrite.GetFWVerWL();
                            break;
                        }
                    case PC_CMD.SYNC_SEND_FW_VER:
                        {
                            //need to convert the versions into two digit decimal ( 1.10, 1.25 etc)
                            syncrite.mainFWVer = pak.data[0] + Convert.ToDouble(pak.data[1]) / 100;
                            Program.this_form.lblMainFWVer.Text = syncrite.mainFWVer.ToString("0.00");

                            break;
                        }
                    // A bad-checksum notice from the device is ignored. The timer has already been
                    // stopped above.
                    case PC_CMD.SYNC_CHKSUM_BAD:
                        {
                            break;
                        }
                    case PC_CMD.SYNC_SEND_TIME:
                        {
                            // Decoded without the offset because this reply is what sets
                            // TimeOffset. TimeOffset = PC time minus device time, and
                            // toDateTimeWithOffset later adds it to the device's timestamps.
                            DateTime DeviceTime = toDateTimeNoOffset(pak.GetIntTime());
                            DateTime SystemTime = System.DateTime.Now;
                            Program.this_form.TimeOffset = SystemTime - DeviceTime;
                            Program.this_form.labelDeviceInfoWarning.Visible = false;
                            break;
                        }

                    case PC_CMD.SYNC_SEND_CONT_DATA:
                        {
                            DoWorkEventArgs pak_args = new DoWorkEventArgs(pak);
                            // Wraps the packet in DoWorkEventArgs and calls the handler directly
                            // on this thread, passing 0 as the sender.
                            Program.this_form.bgwTriggering_DoWork(0,pak_args);   //just send dummy values. don't check other than data pak message
                            break;
                        }

                    case PC_CMD.SYNC_LOCKED_STATUS:
                        {
                            // The lock state is read from the packet first, so the label and the
                            // unlock check below see the new value.
                            syncrite.SetLockStatus(ref pak);
                            Program.this_form.lblLockStatus.Text = syncrite.lock_status.ToString();
                            if (syncrite.lock_status == enumLockStatus.SECURITY_UNLOCKED)
                            {
                                //send queued commands
                                Program.this_form.unlock_form.Hide();
                                // Only these four commands are replayed. Any other pending value
                                // is simply cleared below.
                                switch (pending_cmd)
                                {
                                    case PC_CMD.PC_CLEAR_COUNTERS:
                                        syncrite.ClearDevCounters();
                                        break;
                                    case PC_CMD.PC_CLEAR_STATUS:
                                        syncrite.ClearDevStatus();
                                        break;
                                    case PC_CMD.PC_ERASE_FLASH:
                                        Program.this_form.Erase_Flash();
                                        break;
                                    case PC_CMD.PC_SET_CONFIG:
                                        syncrite.SetConfig();
                                        break;
                                }

                                pending_cmd = PC_CMD.PC_CMD_NONE;   //clear pending after sending

                            }//if unlocked

                            break;
                            
                        }

                    case PC_CMD.PC_WL_SEND_TEST:
                        {
                            Program.this_form.LogInfo("Wireless test Successful.");
                            Program.this_form.lblTestString.Text = "TRUE";
                            break;
                        }
                    case PC_CMD.WL_SEND_MY_ADDRESS:
                        {
                            // Each data byte becomes one char by its numeric value, and the length
                            // comes from GetLen. A length of 0 gives an empty label.
                            char[] char_array = new char[pak.GetLen()];
                            for(int i = 0; i < pak.GetLen(); i++)
                            {
                                char_array[i] = (char)pak.data[i];
                            }
                            String myString = new String(char_array, 0, pak.GetLen());
                            Program.this_form.lblSyncriteAddress.Text = myString;

                            break;
                        }
                    case PC_CMD.WL_SEND_REM_ADDRESS:
                        {
                            char[] char_array = new char[pak.GetLen()];
                            for(int i = 0; i < pak.GetLen(); i++)
                            {
                                char_array[i] = (char)pak.data[i];
                            }
                            String myString = new String(char_array, 0, pak.GetLen());
                            Program.this_form.lblRemoteAddress.Text = myString;
                            break;
                        }
                    case PC_CMD.WL_SEND_MAX_WL_RATE:
                        {
                            // The previous rate is saved before it is overwritten.
                            Program.this_form.prev_rate = Program.this_form.curr_rate;
                            Program.this_form.curr_rate = (enumSamplingRate)pak.data[0];

                            Program.this_form.lblCurrMaxRate.Text = ((enumSamplingRate)pak.data[0]).ToString();
                            Program.this_form.lblCurrMaxRate_2.Text = ((enumSamplingRate)pak.data[0]).ToString();

                            // A rate byte of 0xFF changes the button to offer resuming. Any other
                            // value offers stopping.
                            if (pak.data[0] == 0xFF)
                            {
                                Program.this_form.btnStartsStop.Text = "Resume Streaming Data";
                            }
                            else
                            {
                                Program.this_form.btnStartsStop.Text = "Stop Streaming Data";
                            }

                            Program.this_form.labelWLInfoWarning.Visible = false;
                            break;
                        }
                    case PC_CMD.WL_SEND_MOD_FW_VER:
                        {
                            char[] char_array = new char[pak.GetLen()];
                            for(int i = 0; i < pak.GetLen(); ++i)
                            {
                                char_array[i] = (char)pak.data[i];
                            }
                            try
                            {
                                String myString = new String(char_array, 0, pak.GetLen());

                                    //need to convert the versions into two digit decimal ( 1.10, 1.25 etc):
                                    // currently returns all symbols: i.e.- #{*{VER}*1.1*}#
                                    //                must parse this abbreviated version
                                syncrite.modFWVer = Double.Parse(System.Text.RegularExpressions.Regex.Match(myString, @"[0-9]+\.[0-9]+").Value, CultureFormat);

                                
                            }
                            catch
                            {
                                syncrite.modFWVer = 0.0;

                            }
                            Program.this_form.lblModuleFWVer.Text = syncrite.modFWVer.ToString("0.00");

                            break;
                        }
                    case PC_CMD.WL_SEND_FW_VER:
                        {
                            //need to convert the versions into two digit decimal ( 1.10, 1.25 etc)
                            syncrite.wirelessFWVer = pak.data[0] + Convert.ToDouble(pak.data[1]) / 100;
                            Program.this_form.lblWirelessFWVer.Text = syncrite.wirelessFWVer.ToString("0.00");

                            break;
                        }
                    case PC_CMD.WL_SEND_WL_CONN_STATE:
                        {
                            // The byte is cast straight to the enum. A value with no named member
                            // prints as its number.
                            CONNECTED_STATE cs = (CONNECTED_STATE)pak.data[0];
                            Program.this_form.lblConnState.Text = cs.ToString();
                            break;
                        }

                    case PC_CMD.WL_SYNC:    //start sending dummy data to keep backchannel alive
                        {
                            // The WL_SYNC message is answered at once with SendSyncOK.
                            syncrite.SendSyncOK();
                            break;
                        }

                    default:
                        {
                            // Any other command code only produces a message box.
                            MessageBox.Show("Unrecognized packet:" + pak.GetCmd().ToString());
                            break;
                        }
                }
            }
            else
            {
                // The timer is left running on a mismatch, and the user is told to resend the
                // command.
                MessageBox.Show("Checksum error on received packet. Expected: " 
                                + pak.GetChkSum().ToString() + ". computed: " + pak.GetCalcChksum().ToString() 
                                + "\r\n Retry previous command.");
            }
        }

        public delegate void SetDataCallback(string text);
        public delegate void SetLogCallback(string text);

        public static double CalcLongTime(int secs_per_long, int num_pages_per_long)
        {
            // Multiplies seconds per long, pages, 0.25 and 132 together: 1 and 1 give 33.
            return (double)secs_per_long * num_pages_per_long * LONG_TIMEBASE * PTS_PER_AVG_PAGE;
        }

        public static double CalcStartPeriod(enumSamplingRate rate)
        {
            // The enum's integer value divides the full rate: a value of 6 gives 6 / 6000 = 0.001
            // s.
            return (1.0 / FULL_RATE) * (Int32)rate;
        }

        public static double CalcStartTime(enumSamplingRate rate, int num_pages)
        {
            // One page holds 264 points: a rate value of 1 over 1 page gives 264 / 6000 = 0.044 s.
            return CalcStartPeriod(rate) * num_pages * PTS_PER_PAGE;
        }

        //Portable Communication Protocol Format
        //|  SOP	|    CMD	|    LEN	|    DAT	|	CHKSUM	|	EOP	|
        //
        
        public static clsPacket last_packet = new clsPacket();
        /// <summary>
        /// SendPacket resets it to 0, and RetryPacket leaves it unchanged.
        /// </summary>
        public static int attemptCounter = 0;
        public static int MAX_ATTEMPTS = 3;
        
        public static void SendPacket(clsPacket pkt)
        {
            // Each fresh send records its packet, resets the attempt count and clears any cancel.
            // The cancel check in ProcessPacket therefore applies only to replies that arrive
            // before the next send.
            last_packet = pkt;
            attemptCounter = 0;
            CANCEL_REQUEST = false;
            Program.this_form.timer.Start();

            USB_USART.SendPacket(pkt);
        }
        public static void RetryPacket(clsPacket pkt)
        {
            // Unlike SendPacket, this leaves last_packet, attemptCounter and CANCEL_REQUEST
            // untouched, so a cancel stays in force.
            Program.this_form.timer.Start();
            USB_USART.SendPacket(pkt);
        }

        /// <summary>
        /// These are mutable calibration values, separate from the DEFAULT_ constants above.
        /// </summary>
        public static double VOLT_MULTIPLIER = -0.4668832;
        public static double VOLT_OFFSET = -2.5;
        public static double CURRENT_MULTIPLIER = 1;
        public static double CURRENT_OFFSET = 0;

        /// <summary>
        /// Set to 1 or -1. A value of -1 is shown on the form as reversed polarity.
        /// </summary>
        public static int POLARITY = 1;

        public static bool CANCEL_REQUEST = false;

        public static DateTime toDateTimeWithOffset(int t)
        {
            DateTime date;
            // Field layout: year is 6 bits at bit 26 plus 2000, month 4 bits at 22, day 5 bits at
            // 17, hour 5 bits at 12, minute 6 bits at 6, second 6 bits at 0. For example, low bits
            // 101101 give s = 45.
            int Y = ((t >> 26) & 0b111111) + 2000;
            int M = (t >> 22) & 0b1111;
            int D = (t >> 17) & 0b11111;
            int h = (t >> 12) & 0b11111;
            int m = (t >> 6) & 0b111111;
            int s = t & 0b111111;
            // A month field of 0 is read as December of the year before, with the day moved up by
            // one: M=0, D=5 becomes M=12, D=6 and Y-1.
            if (M == 0)
            {
                M = 12;
                Y = Y - 1;
                D = D + 1;
            }
            
            // The DateTime constructor throws for day 0, months 13 to 15, hours 24 to 31, minutes
            // or seconds 60 to 63, or a day past the month's end.
            try
            {
                // Adds the PC-minus-device offset measured in the SYNC_SEND_TIME handler.
                date = new DateTime(Y, M, D, h, m, s) + Program.this_form.TimeOffset;
            }
            catch
            {
                // The values logged are the ones after the month-0 adjustment.
                Program.this_form.LogError("Date not valid: y/m/d " + Y + "/" + M + "/" + D + " h/m/s " + h + "/" + m + "/" + s);
                if (M < 1)
                {
                    if (D < 1)
                    {
                        M = 11;
                        D = 30;
                    }
                    else
                        M = 12;
                    Y--;
                    date = new DateTime(Y, M, D, h, m, s) + Program.this_form.TimeOffset;
                }
                else
                    date = new DateTime(1970, 1, 1, 0, 0, 0);
            }

            return date;
        }

        public static DateTime toDateTimeNoOffset(int t)
        {
            DateTime date;
            int Y = ((t >> 26) & 0b111111) + 2000;
            int M = (t >> 22) & 0b1111;
            int D = (t >> 17) & 0b11111;
            int h = (t >> 12) & 0b11111;
            int m = (t >> 6) & 0b111111;
            int s = t & 0b111111;
            if (M == 0)
            {
                M = 12;
                Y = Y - 1;
                D = D + 1;
            }

            try
            {
                // Same decoding as toDateTimeWithOffset but with no offset added, because
                // SYNC_SEND_TIME uses this result to compute the offset itself.
                date = new DateTime(Y, M, D, h, m, s);
            }
            catch
            {
                // When the values can't form a valid date, the error is logged and the else branch
                // falls back to its fixed date.
                Program.this_form.LogError("Date not valid: y/m/d " + Y + "/" + M + "/" + D + " h/m/s " + h + "/" + m + "/" + s);
                if (M < 1)
                {
                    if (D < 1)
                    {
                        M = 11;
                        D = 30;
                    }
                    else
                        M = 12;
                    Y--;
                    date = new DateTime(Y, M, D, h, m, s);
                }
                else
                    date = new DateTime(1970, 1, 1, 0, 0, 0);
            }

            return date;
        }
    }
}
