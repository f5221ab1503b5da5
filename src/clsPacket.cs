using System;
using System.Windows.Forms;

namespace NordaLia
{
    /// <summary>
    /// One serial frame is a sync byte, a command byte, a 16-bit length, a 16-bit checksum, then
    /// length data bytes. The same object builds outgoing frames and, through RunPktRxStateMachine,
    /// assembles incoming ones.
    /// </summary>
    public class clsPacket
    {
        public USART_RX_STATE state;

        public const int USART_RX_DATA_BYTES = 1060;
        public const int USART_TX_DATA_BYTES = 1028;
        public const int USART_TX_OVERHEAD_BYTES = 6;

        public ushort curr_pos;

        public const int CONT_DATA_OVERHEAD = 6;
        public const int STR_DATA_OVERHEAD = 6;
        public const int STR_TIME_INDEX = 0;
        public const int STR_RATE_INDEX = 4;
        public const int STR_SEQ_INDEX = 5;

        public const int RATE_INDEX = 4;

        public const int PD_TIME_INDEX = 2+0;
        public const int PU_TIME_INDEX = 2+4;

        private byte sync;
        private byte cmd;
        private ushort len;
        private ushort chksum;

        public byte[] data;

        public clsPacket()
        {
            state = USART_RX_STATE.USART_RX_IDLE;
            curr_pos = 0;
            sync = 0;
            cmd = 0;
            len = 0;
            chksum = 0;
            data = new byte[USART_RX_DATA_BYTES];
        }

        public clsPacket(PC_CMD type): this()
        {
            cmd = (byte)type;
            // cmd must be set before FillDefaults, which switches on it.
            FillDefaults();
        }

        public void SetMicro(DEST_BIT micro)
        {
            sync = (byte)micro;
        }

        private void FillDefaults()
        {
            switch ((PC_CMD)cmd)
            {
                case PC_CMD.PC_CMD_NONE: break;
                case PC_CMD.PC_GET_CONFIG: SetMicro(DEST_BIT.DEST_MAIN); len = 0; break;
                case PC_CMD.PC_SET_CONFIG: SetMicro(DEST_BIT.DEST_MAIN); len = 20; break;
                case PC_CMD.PC_ERASE_FLASH: SetMicro(DEST_BIT.DEST_MAIN); data[0] = 171; data[1] = 205; len = 2; break;   
                case PC_CMD.PC_CLEAR_COUNTERS: SetMicro(DEST_BIT.DEST_MAIN); len = 0; break;   
                case PC_CMD.PC_GET_PAGE: SetMicro(DEST_BIT.DEST_MAIN); len = 2; break;   
                case PC_CMD.PC_GET_FW_VER: SetMicro(DEST_BIT.DEST_MAIN); len = 0; break;   
                case PC_CMD.PC_GET_DEV_STATUS: SetMicro(DEST_BIT.DEST_MAIN); len = 0; break;   
                case PC_CMD.PC_CLEAR_STATUS: SetMicro(DEST_BIT.DEST_MAIN); len = 0; break;
                case PC_CMD.PC_GET_COUNTERS: SetMicro(DEST_BIT.DEST_MAIN); len = 0; break;
                case PC_CMD.PC_GET_TIME: SetMicro(DEST_BIT.DEST_MAIN); len = 0; break;
                case PC_CMD.PC_GET_UC_SERIAL: SetMicro(DEST_BIT.DEST_MAIN); len = 0; break;
                // Length is left at 0 from the constructor, and the caller sets it with SetLen.
                case PC_CMD.PC_SEND_PASSWORD: SetMicro(DEST_BIT.DEST_MAIN);  break;
                case PC_CMD.PC_GET_LOCKED_STATUS: SetMicro(DEST_BIT.DEST_MAIN); break;
                case PC_CMD.PC_GET_MY_ADDRESS: SetMicro(DEST_BIT.DEST_WL); len = 0; break;     
                case PC_CMD.PC_SET_WL_REM_ADDRESS: SetMicro(DEST_BIT.DEST_WL); len = 12; break;     
                case PC_CMD.PC_GET_WL_CONFIG: SetMicro(DEST_BIT.DEST_WL); len = 0; break;     
                case PC_CMD.PC_GET_WL_STATUS: SetMicro(DEST_BIT.DEST_WL); len = 0; break;     
                case PC_CMD.PC_SET_MAX_WL_RATE: SetMicro(DEST_BIT.DEST_WL); len = 1; break;     
                case PC_CMD.PC_GET_MAX_WL_RATE: SetMicro(DEST_BIT.DEST_WL); len = 0; break;     
                case PC_CMD.PC_GET_WL_MOD_FW_VER: SetMicro(DEST_BIT.DEST_WL); len = 0; break;     
                case PC_CMD.PC_WL_CONNECT: SetMicro(DEST_BIT.DEST_WL); len = 0; break;     
                case PC_CMD.PC_WL_SEND_TEST:
                    SetMicro(DEST_BIT.DEST_WL); len = 6;
                    // The last byte is the sum of the first two, 73 here.
                    data[0] = 1; data[1] = 72; data[2] = data[3] = data[4] = 0; data[5] = (byte)(data[0] + data[1]);
                    break;     
                case PC_CMD.PC_WL_RESET_WL: SetMicro(DEST_BIT.DEST_WL); len = 0; break;
                case PC_CMD.PC_GET_REM_ADDRESS: SetMicro(DEST_BIT.DEST_WL); len = 0; break;
                case PC_CMD.PC_GET_WL_CONN_STATE: SetMicro(DEST_BIT.DEST_WL); len = 0; break;
                case PC_CMD.PC_SET_RATE_CONST: SetMicro(DEST_BIT.DEST_WL); len = 12; break;
                case PC_CMD.PC_GET_RATE_CONST: SetMicro(DEST_BIT.DEST_WL); len = 0; break;
                case PC_CMD.PC_REQ_SYNC: SetMicro(DEST_BIT.DEST_WL); len = 0; break;
                case PC_CMD.PC_SYNC_OK: SetMicro(DEST_BIT.DEST_WL); len = 0; break;
            }
        }

        public void FillPakChksum()
        {
            chksum = GetCalcChksum();

        }

        public DEST_BIT GetMicro()
        {
            // Bit 7 of the command byte is read as the destination, and the low 7 bits as the
            // command.
            return (DEST_BIT)((cmd & 0x80) >> 7);
        }

        public PC_CMD GetCmd()
        {
            return (PC_CMD)(cmd & 0x7F);
        }

        public int GetLen()
        {
            return len;
        }

        public int GetNumDataPts()
        {
            // One sample's worth of bytes is not counted as a data point.
            return (len / Common.BYTES_PER_SAMPLE) - 1;
        }

        public double GetPtPeriod()
        {
            return (byte)GetRate() / (double)Common.FULL_RATE;
        }

        public int GetChkSum()
        {
            return chksum;
        }

        public UInt16 GetFirstData()
        {
            return Common.MAKE_16(data[0], data[1]);
        }

        public ushort GetCalcChksum()
        {
            // This is a 16-bit sum that wraps past 65535, taken over sync, cmd, both length bytes
            // and the first len data bytes, and the checksum field is not included. For sync 0,
            // cmd 1, len 2 and data 3, 4, it is 10.
            ushort chksum = 0;
            chksum += sync;
            chksum += cmd;
            chksum += Common.GET_MSB_16(len);
            chksum += Common.GET_LSB_16(len);

            for (int i = 0; i < len; i++)
            {
                chksum += data[i];
            }

            return chksum;

        }

        public int GetPktTxLen()
        {
            return (len + USART_TX_OVERHEAD_BYTES);
        }

        public enumSamplingRate GetRate()
        {
            return (enumSamplingRate)data[RATE_INDEX];
        }

        public clsDataPoint GetDataPt(int index)
        {
            if ((PC_CMD)cmd == PC_CMD.SYNC_SEND_CONT_DATA)
            {
                // For continuous data the index counts samples after the CONT_DATA_OVERHEAD
                // header. For any other command it is used as a raw byte offset.
                return new clsDataPoint(ref data, ((index * Common.BYTES_PER_SAMPLE) + CONT_DATA_OVERHEAD));
            }
            else
            {
                return new clsDataPoint(ref data, index);
            }
        }

        public DateTime GetPDTime()
        {
            // Power-down time sits at bytes 2-5 and power-up time at bytes 6-9, after the first
            // two bytes.
            Int32 time = Common.MAKE_S32(data[PD_TIME_INDEX], data[PD_TIME_INDEX + 1], data[PD_TIME_INDEX + 2], data[PD_TIME_INDEX + 3]);
            return Common.toDateTimeWithOffset(time);
        }

       public DateTime GetPUTime()
        {
            Int32 time = Common.MAKE_S32(data[PU_TIME_INDEX + 0], data[PU_TIME_INDEX + 1], data[PU_TIME_INDEX + 2], data[PU_TIME_INDEX + 3]);
            return Common.toDateTimeWithOffset(time);

        }

       public DateTime GetStrTime()
       {
           Int32 time = Common.MAKE_S32(data[STR_TIME_INDEX + 0], data[STR_TIME_INDEX + 1], data[STR_TIME_INDEX + 2], data[STR_TIME_INDEX + 3]);
           return Common.toDateTimeWithOffset(time);

       }

       public int GetIntTime()
       {
           return Common.MAKE_S32(data[STR_TIME_INDEX + 0], data[STR_TIME_INDEX + 1], data[STR_TIME_INDEX + 2], data[STR_TIME_INDEX + 3]);

       }

        public byte[] GetU8Pak()
        {
            try
            {
                byte[] pak = new byte[len + USART_TX_OVERHEAD_BYTES];
                // The checksum is recomputed on every call, so edits to len or data after SetCmd
                // are still covered.
                FillPakChksum();
                pak[0] = sync;
                pak[1] = cmd;
                pak[2] = Common.GET_MSB_16(len);
                pak[3] = Common.GET_LSB_16(len);
                pak[4] = Common.GET_MSB_16(chksum);
                pak[5] = Common.GET_LSB_16(chksum);

                for (int i = 0; i < len; i++)
                {
                    pak[i + USART_TX_OVERHEAD_BYTES] = data[i];
                }

                return pak;
            }
            catch (Exception err)
            {
                throw err;
            }

        }

        public void RunPktRxStateMachine(byte ch)
        {
            switch (state)
            {
                case USART_RX_STATE.USART_RX_IDLE:
                    len = 0;
                    curr_pos = 0;
                    chksum = 0;
                    // Only 0, 1 or 2 start a frame, and any other byte is skipped while idle.
                    if (ch <= 2)
                    {
                        sync = ch;
                        state = USART_RX_STATE.USART_RX_CMD;
                    }

                    break;
                case USART_RX_STATE.USART_RX_CMD: 
                    cmd = ch;
                    state = USART_RX_STATE.USART_RX_LEN_MSB;
                    break;
                case USART_RX_STATE.USART_RX_LEN_MSB: 
                    state = USART_RX_STATE.USART_RX_LEN_LSB;
                    len = (UInt16)(ch << 8);
                    break;
                case USART_RX_STATE.USART_RX_LEN_LSB: 
                    len |= ch;
                    state = USART_RX_STATE.USART_RX_CRC_MSB;
                    
                    // A length of USART_RX_DATA_BYTES or more would overrun data. The frame is
                    // dropped, and the following bytes are scanned again for a sync byte.
                    if(len >= USART_RX_DATA_BYTES)
                    {
                        //should never happen
                        state = USART_RX_STATE.USART_RX_IDLE;
                    }
                    break;
                case USART_RX_STATE.USART_RX_CRC_MSB:
                    state = USART_RX_STATE.USART_RX_CRC_LSB;
                    chksum = (UInt16)(ch << 8);
                    break;
                case USART_RX_STATE.USART_RX_CRC_LSB: 
                    chksum |= ch;
                    // A zero-length frame is complete once its checksum arrives, so it is
                    // dispatched here without entering the data state.
                    if (len == 0)
                    {
                        state = USART_RX_STATE.USART_RX_IDLE;
                        Common.SetRxPacketCallback callback = new Common.SetRxPacketCallback(Common.ProcessPacket);
                        // Invoke runs ProcessPacket on the form's thread and waits for it. No
                        // further byte is stored into this packet until the handler returns.
                        Program.this_form.Invoke(callback, new object[] { this });
                    }
                    else state = USART_RX_STATE.USART_RX_DATA;
                    break;
                case USART_RX_STATE.USART_RX_DATA:
                    data[curr_pos] = ch;
                    if (++curr_pos == len)
                    {
                        state = USART_RX_STATE.USART_RX_IDLE;
                        Common.SetRxPacketCallback callback = new Common.SetRxPacketCallback(Common.ProcessPacket);
                        // Handler exceptions are logged for frames with data, while the
                        // zero-length path above lets them reach the caller.
                        try
                        {
                             Program.this_form.Invoke(callback, new object[] { this });
                        }
                        catch (Exception err)
                        {
                            Program.this_form.LogError(err);
                        }

                    }
                        break;
                default:
                    state = USART_RX_STATE.USART_RX_IDLE;
                    break;
            }
        }

        public void SetChkSum(int chksum)
        {
            this.chksum = (UInt16)chksum;

        }

        public void SetCmd(PC_CMD cmd)
        {
            this.cmd = (byte)cmd;
            FillDefaults();
            FillPakChksum();

        }

        public void SetDevConfig(clsConfig cfg)
        {
            byte[] cfg_u8;

            cfg_u8 = cfg.GetU8Data();

            // This copies the whole config image from byte 0, but only the first len bytes, 20 for
            // PC_SET_CONFIG, are transmitted.
            for (int i = 0; i < cfg_u8.Length; i++)
            {
                data[i] = cfg_u8[i];
            }


        }

        public void SetLen(int len)
        {
            this.len = (UInt16)len;

        }

        public void SetPage(int page)
        {
            // The page number goes MSB first, so page 300 becomes 1, 44. Only the low 16 bits are
            // kept.
            data[0] = (byte)(page >> 8);
            data[1] = (byte)(page);

        }

        public void SetRateConst(int p, int i, int d)
        {
            // Three 32-bit values, MSB first, fill 12 bytes, the length FillDefaults sets for
            // PC_SET_RATE_CONST.
            data[0] = (byte)(p >> 24);
            data[1] = (byte)(p >> 16);
            data[2] = (byte)(p >> 8);
            data[3] = (byte)(p >> 0);
            data[4] = (byte)(i >> 24);
            data[5] = (byte)(i >> 16);
            data[6] = (byte)(i >> 8);
            data[7] = (byte)(i >> 0);
            data[8] = (byte)(d >> 24);
            data[9] = (byte)(d >> 16);
            data[10] = (byte)(d >> 8);
            data[11] = (byte)(d >> 0);
        }
        public void MakeBlankStrPak(enumSamplingRate rate, byte seq_num)
        {
            // This is integer division, so the payload holds STR_MAX_BYTES divided by the rate
            // value, rounded down, after the 6-byte header.
            SetLen(STR_DATA_OVERHEAD + (Common.STR_MAX_BYTES / (byte)rate));
            data[STR_RATE_INDEX] = (byte)rate;
            data[STR_SEQ_INDEX] = seq_num;
            // Zeroing runs over the full STR_MAX_BYTES area in 4-byte steps, whatever len was set
            // to.
            for (int i = STR_SEQ_INDEX + 1; i < (Common.STR_MAX_BYTES + STR_DATA_OVERHEAD); i = i + 4)
            {
                data[i] = 0;
                data[i + 1] = 0;
                data[i + 2] = 0;
                data[i + 3] = 0;
            }
        }

        public byte GetSeqNum()
        {
            return data[STR_SEQ_INDEX];
        }


    }
}
