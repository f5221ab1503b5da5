/*
 * Enums that give names to the numeric codes a host program shares with a device over a serial or
 * wireless link. They cover trigger setup, sync and slip settings, sampling and logging periods,
 * receive and transmit states, the byte layout of a packet and its status block, and the command
 * codes. Each member's integer value is the code itself, so the order of members and any explicit
 * values must not change.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO.Ports;
using System.IO.Compression;

namespace NordaLia
{
	///////////////////
// Our constants //
///////////////////

	public enum TRIG_LEVEL
	{
		ABOVE = 0x00,
		/// <summary>
		/// Takes the value 1, after ABOVE.
		/// </summary>
		BELOW,
	};

	public enum TRIG_STATE
	{
		/// <summary>
		/// Runs from 0 to 4 in the order listed.
		/// </summary>
		STOPPED = 0x00,
		PRE_TRIG,
		WAITING,
		TRIGGERED,
		FREE_RUN,
	};

	public enum TRIG_EDGE
	{
		POSITIVE = 0x00,
		NEGATIVE,
	};
	public enum TRIG_SOURCE
	{
		VOLTAGE,
		CURRENT,
		ISENSE_DC,
		SCR1_FIRE,
		VSENSE_DC,
        AC,
		FDR_COND,
	};

	public enum TRIG_REPEAT
	{
		TRIG_ONCE = 0x00,
		TRIG_ALWAYS,
	};

    /// <summary>
    /// Each 0.5 percent step adds one, so the value is (percent − 90) × 2; for example, 94.0
    /// percent is 0x06 + 2 = 8 and 99.5 percent is 19. The explicit values agree with the implicit
    /// count.
    /// </summary>
    public enum enumSyncSpeed
    {
        SYNC_90_0_PERCENT = 0x00,
        SYNC_90_5_PERCENT,
        SYNC_91_0_PERCENT = 0x02,
        SYNC_91_5_PERCENT,
        SYNC_92_0_PERCENT = 0x04,
        SYNC_92_5_PERCENT,
        SYNC_93_0_PERCENT = 0x06,
        SYNC_93_5_PERCENT,
        SYNC_94_0_PERCENT,
        SYNC_94_5_PERCENT,
        SYNC_95_0_PERCENT = 0x0A,
        SYNC_95_5_PERCENT,
        SYNC_96_0_PERCENT = 0x0C,
        SYNC_96_5_PERCENT,
        SYNC_97_0_PERCENT = 0x0E,
        SYNC_97_5_PERCENT,
        SYNC_98_0_PERCENT = 0x10,
        SYNC_98_5_PERCENT,
        SYNC_99_0_PERCENT = 0x12,
        SYNC_99_5_PERCENT,
    }

    public enum enumSlipZeroTime
    {
        /// <summary>
        /// Each 0.5 second step adds one, so the value is (seconds − 2.0) × 2; for example, 3.5 s
        /// gives 3 and 5.5 s gives 7.
        /// </summary>
        STANDARD_2_0_SEC = 0x00,
        SPECIAL_2_5_SEC,
        SPECIAL_3_SEC,
        GARRITIX_STD_3_5_SEC,
        SPECIAL_4_SEC,
        SPECIAL_4_5_SEC,
        SPECIAL_5_SEC,
        SPECIAL_5_5_SEC,
    }

    public enum enumSamplingRate
    {
        /// <summary>
        /// Each value times its rate gives 6000, so 750 sps is 6000 / 8. RATE_STOPPED, at 0xFF,
        /// lies outside that series.
        /// </summary>
        RATE_6000_sps = 0x01,
        RATE_3000_sps = 0x02,
        RATE_2000_sps = 0x03,
        RATE_1500_sps = 0x04,
        RATE_1000_sps = 0x06,
        RATE_750_sps = 0x08,
        RATE_STOPPED = 0xFF,
    };

    public enum enumLongPeriod
    {
        /// <summary>
        /// The value is the period in quarter seconds; for example, 30 s gives 0x78 = 120.
        /// </summary>
        RATE_QUARTER_SEC = 0x01,
        RATE_HALF_SEC = 0x02,
        RATE_1_SEC = 0x04,
        RATE_2_SEC = 0x08,
        RATE_3_SEC = 0x0C,
        RATE_4_SEC = 0x10,
        RATE_5_SEC = 0x14,
        RATE_6_SEC = 0x18,
        RATE_8_SEC = 0x20,
        RATE_10_SEC = 0x28,
        RATE_12_SEC = 0x30,
        RATE_15_SEC = 0x3C,
        RATE_20_SEC = 0x50,
        RATE_25_SEC = 0x64,
        RATE_30_SEC = 0x78,
    };

    enum SYNC_FLAGS_1
    {
        CURRENT_D_C_PRESENT = 0,
    };

    enum ENUM_COUNTERS
    {
        TOTAL_HOURS = 0,
        CURRENT_HOURS,
        STARTS_METER,
        SYNC_TRIGS,
        REL_TRIGS,
    };

    public enum CONNECTED_STATE
    {
        TRYING,
        CONNECTED,
        DISCONNECTED,
    };

    public enum DATASET_TYPE
    {
        NONE,
        START,
        LONG,
        CONT,
    };

    /// <summary>
    /// The states follow the packet byte order in PAK_BYTE_POS after the first byte, with both
    /// 16-bit fields read MSB first.
    /// </summary>
    public enum USART_RX_STATE
    {
        USART_RX_IDLE,
        USART_RX_CMD,
        USART_RX_LEN_MSB,
        USART_RX_LEN_LSB,
        USART_RX_CRC_MSB,
        USART_RX_CRC_LSB,
        USART_RX_DATA,
    };

    public enum USART_TX_STATE
    {
        USART_TX_IDLE,
        USART_TX_MAKE_PKT,
        USART_TX_WAIT_BUF,
    };
    public enum enumLockStatus
    {
        SECURITY_UNLOCKED = 0x00,
        SECURITY_LOCKED,
        SECURITY_HARD_LOCKED,
    };


    public enum ENUM_SYNC_TYPE
    {
        SYNC_TYPE_VOLTAGE,  // Voltage zero cross (using Vt)
        SYNC_TYPE_ALT,      // Alt (cross zero point of SCR1 voltage)
    };

    /// <summary>
    /// The layout is a sync byte, the command, a two-byte length and then a two-byte checksum, each
    /// MSB first, so data starts at offset 6.
    /// </summary>
    public enum PAK_BYTE_POS
    {
        PAK_SYNC_POS = 0,
        PAK_CMD_POS,
        PAK_LEN_MSB,
        PAK_LEN_LSB,
        PAK_CHKSUM_MSB,
        PAK_CHKSUM_LSB,
        PAK_DATA_START,
    }


    public enum DEST_BIT
    {
        DEST_MAIN,
        DEST_WL,
        DEST_PC
    }


    /// <summary>
    /// The codes fall into four blocks based at 0x00, 0x20, 0x40 and 0x60. Inserting a member in
    /// the middle of a block shifts every later code in it; for example, PC_SYNC_OK is 0x4F now.
    /// </summary>
    public enum PC_CMD
    {
        PC_CMD_NONE = 0x00,
        PC_GET_CONFIG,
        PC_SET_CONFIG,
        PC_ERASE_FLASH,
        PC_CLEAR_COUNTERS,
        PC_GET_PAGE,
        PC_GET_FW_VER,
        PC_GET_DEV_STATUS,
        PC_CLEAR_STATUS,
        PC_GET_COUNTERS,
        PC_GET_TIME,
        PC_GET_UC_SERIAL,
        PC_SEND_PASSWORD,
        PC_GET_LOCKED_STATUS,

        SYNC_SEND_PAGE = 0x20,
        SYNC_SEND_CONFIG,
        SYNC_SEND_COUNTERS,
        SYNC_ACK_ERASE_FLASH,
        SYNC_SEND_DEV_STATUS,
        SYNC_SEND_FW_VER,
        SYNC_CHKSUM_BAD,
        SYNC_SEND_TIME,
        SYNC_SEND_CONT_DATA,
        SYNC_SEND_CONN_STATUS,
        SYNC_SEND_MAX_WL_RATE,
        SYNC_SEND_WL_DATA,
        SYNC_LOCKED_STATUS,


        PC_GET_MY_ADDRESS = 0x40,
        PC_SET_WL_REM_ADDRESS ,
        PC_GET_WL_CONFIG ,
        PC_GET_WL_STATUS ,
        PC_SET_MAX_WL_RATE ,
        PC_GET_MAX_WL_RATE ,
        PC_GET_WL_MOD_FW_VER , 
        PC_WL_CONNECT ,
        PC_WL_SEND_TEST ,
        PC_WL_RESET_WL ,
        PC_GET_REM_ADDRESS,
        PC_GET_WL_CONN_STATE,
        PC_SET_RATE_CONST,
        PC_GET_RATE_CONST,
        PC_REQ_SYNC,
		PC_SYNC_OK,

        /// <summary>
        /// Explicit values are given only at 0x60. The hex in the trailing comments only restates
        /// the implicit count.
        /// </summary>
        WL_SEND_MY_ADDRESS	         = 0x60,
        WL_SEND_REM_ADDRESS			,	/* 0x61 */
        WL_SEND_MAX_WL_RATE			,	/* 0x62 */
        WL_SEND_RATE_CONST			,	/* 0x63 */
        WL_GET_CONN_STATUS			,	/* 0x64 */
        WL_GET_MAX_WL_RATE			,	/* 0x65 */
		WL_SEND_MOD_FW_VER			,	/* 0x66 */
		WL_GET_WL_DATA				,	/* 0x67 */
		WL_SET_WL_DATA				,	/* 0x68 */
		WL_SEND_FW_VER				,	/* 0x69 */
		WL_SEND_WL_CONN_STATE		,	/* 0x6A */
		WL_SYNC						,	/* 0x6B */
	};


    /// <summary>
    /// Ten byte offsets in MSB/LSB pairs, which hold five 16-bit fields stored big-endian.
    /// </summary>
    public enum PAK_STATUS_BYTES
    {
        STATUS_RESET_MSB,

        STATUS_RESET_LSB,
        STATUS_FLAGS0_MSB,
        STATUS_FLAGS0_LSB,
        STATUS_FLAGS1_MSB,
        STATUS_FLAGS1_LSB,
        STATUS_CURR_START_MSB,
        STATUS_CURR_START_LSB,
        STATUS_CURR_LONG_MSB,
        STATUS_CURR_LONG_LSB,
    }

}
