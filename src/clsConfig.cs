using System;
using System.Windows.Forms;


namespace NordaLia
{
    public class clsConfig
    {


        private enumSlipZeroTime slip_time;       
        private enumSyncSpeed sync_speed;
        private enumSamplingRate starts_sampling_rate;
        private UInt16 max_current = 1000;
        private UInt16 secs_per_long;
        private ENUM_SYNC_TYPE sync_type;

        private const int SETTING_DEFAULT_MAX = int.MaxValue;
        private const int SETTING_DEFAULT_MIN = int.MinValue;

        public clsConfig()
        {

        }

        /// <summary>
        /// This only sends the request. The fields here change only through SetConfig and
        /// SetSampRate.
        /// </summary>
        public void GetConfigFromSyncrite()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_CONFIG);
           
            Common.SendPacket(pak);
        }

        public int GetMaxCurrent()
        {
            return max_current;
        }
        
        public enumSyncSpeed ReturnSyncSpeed()
        {
            return sync_speed;
        }

        public enumSlipZeroTime ReturnSlipTime()
        {
            return slip_time;
        }
        public enumSamplingRate ReturnSamplingRate()
        {
            return starts_sampling_rate;
        }
        public int ReturnSecsPerLong()
        {
            return secs_per_long;
        }
        public double ReturnSecsPerStartSamp()
        {
            // The double cast keeps the fraction, where integer division would give zero for any
            // rate value below FULL_RATE.
            return (int)starts_sampling_rate / (double)Common.FULL_RATE;
        }

        public ENUM_SYNC_TYPE ReturnSyncType()
        {
            return sync_type;
        }

        public void SetConfig(
            UInt16 sync_speed, 
            int first_starts_page, 
            int last_starts_page, 
            int first_long_page, 
            int last_long_page, 
            int num_starts_to_record,
            int max_current,
            enumSamplingRate samp_rate, 
            int secs_per_long,
            ENUM_SYNC_TYPE sync_type)
        {
            // Narrowing casts keep only the low 16 bits, so 70000 is stored as 4464.
            this.max_current = (UInt16)max_current;
            // The sync word packs speed into bits 0-4 and slip time into bits 5-7, and bits 8-15
            // are ignored. For 0x65, speed is 5 and slip time is 3.
            this.sync_speed = (enumSyncSpeed)(sync_speed & 0x1F);
            this.slip_time = (enumSlipZeroTime)((sync_speed >> 5) & 0x7);
            this.starts_sampling_rate = samp_rate;
            this.secs_per_long = (UInt16)secs_per_long;
            this.sync_type = sync_type;

            // The page layout goes to the shared Common.syncrite.flash, not to this instance.
            // Calling SetConfig on any clsConfig therefore moves it, and GetU8Data reads it back
            // from there.
            Common.syncrite.flash.ConfigurePages(first_starts_page, last_starts_page,
                first_long_page, last_long_page, num_starts_to_record);

        }

        //the sync speed word as SetConfig reads it: speed in bits 0-4, slip time in bits 5-7
        public static UInt16 MakeSyncWord(enumSyncSpeed sync_speed, enumSlipZeroTime slip_time)
        {
            // Speed must fit in 5 bits and slip time in 3. Nothing is masked here, so a larger
            // speed would overlap the slip bits.
            return (UInt16)((int)sync_speed | ((int)slip_time << 5));
        }

        public void SetSampRate(enumSamplingRate samp_rate)
        {
            starts_sampling_rate = samp_rate;
        }

        public byte[] GetU8Data()
        {
            // The array length is the last enum member, and every field is two bytes, MSB first.
            byte[] cfg = new byte[(int)CFG_PKT_BYTES.CFG_PKT_BYTES_LAST];
            cfg[(int)CFG_PKT_BYTES.CFG_SYNC_SPEED_MSB] = Common.GET_MSB_16(MakeSyncWord(sync_speed, slip_time));
            cfg[(int)CFG_PKT_BYTES.CFG_SYNC_SPEED_LSB] = Common.GET_LSB_16(MakeSyncWord(sync_speed, slip_time));

            cfg[(int)CFG_PKT_BYTES.CFG_START_FIRST_PAGE_MSB] = Common.GET_MSB_16((ushort)Common.syncrite.flash.starts_first_page);
            cfg[(int)CFG_PKT_BYTES.CFG_START_FIRST_PAGE_LSB] = Common.GET_LSB_16((ushort)Common.syncrite.flash.starts_first_page);
            cfg[(int)CFG_PKT_BYTES.CFG_START_LAST_PAGE_MSB] = Common.GET_MSB_16((ushort)Common.syncrite.flash.starts_last_page);
            cfg[(int)CFG_PKT_BYTES.CFG_START_LAST_PAGE_LSB] = Common.GET_LSB_16((ushort)Common.syncrite.flash.starts_last_page);
            cfg[(int)CFG_PKT_BYTES.CFG_LONG_FIRST_PAGE_MSB] = Common.GET_MSB_16((ushort)Common.syncrite.flash.longs_first_page);
            cfg[(int)CFG_PKT_BYTES.CFG_LONG_FIRST_PAGE_LSB] = Common.GET_LSB_16((ushort)Common.syncrite.flash.longs_first_page);
            cfg[(int)CFG_PKT_BYTES.CFG_LONG_LAST_PAGE_MSB] = Common.GET_MSB_16((ushort)Common.syncrite.flash.longs_last_page);
            cfg[(int)CFG_PKT_BYTES.CFG_LONG_LAST_PAGE_LSB] = Common.GET_LSB_16((ushort)Common.syncrite.flash.longs_last_page);
            cfg[(int)CFG_PKT_BYTES.CFG_NUM_STARTS_MSB] = Common.GET_MSB_16((ushort)Common.syncrite.flash.num_starts);
            cfg[(int)CFG_PKT_BYTES.CFG_NUM_STARTS_LSB] = Common.GET_LSB_16((ushort)Common.syncrite.flash.num_starts);
            cfg[(int)CFG_PKT_BYTES.CFG_NUM_LONG_MSB] = Common.GET_MSB_16(max_current);
            cfg[(int)CFG_PKT_BYTES.CFG_NUM_LONG_LSB] = Common.GET_LSB_16(max_current);
            cfg[(int)CFG_PKT_BYTES.CFG_SAMP_RATE_MSB] = Common.GET_MSB_16((ushort)starts_sampling_rate);
            cfg[(int)CFG_PKT_BYTES.CFG_SAMP_RATE_LSB] = Common.GET_LSB_16((ushort)starts_sampling_rate);
            cfg[(int)CFG_PKT_BYTES.CFG_SEC_PER_LONG_MSB] = Common.GET_MSB_16(secs_per_long);
            cfg[(int)CFG_PKT_BYTES.CFG_SEC_PER_LONG_LSB] = Common.GET_LSB_16(secs_per_long);
            cfg[(int)CFG_PKT_BYTES.CFG_SYNC_TYPE_MSB] = Common.GET_MSB_16((ushort)sync_type);
            cfg[(int)CFG_PKT_BYTES.CFG_SYNC_TYPE_LSB] = Common.GET_LSB_16((ushort)sync_type);
            return cfg;
 
        }
    }
}
