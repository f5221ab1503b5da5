/*
 * Names the byte positions of ten two-byte fields laid out back to back, each field's high byte at
 * an even index and its low byte right after it.
 */
namespace NordaLia
{
    enum CFG_PKT_BYTES
    {
        CFG_SYNC_SPEED_MSB = 0,
        CFG_SYNC_SPEED_LSB = 1,
        CFG_START_FIRST_PAGE_MSB = 2,
        CFG_START_FIRST_PAGE_LSB = 3,
        CFG_START_LAST_PAGE_MSB = 4,
        CFG_START_LAST_PAGE_LSB = 5,
        CFG_LONG_FIRST_PAGE_MSB = 6,
        CFG_LONG_FIRST_PAGE_LSB = 7,
        CFG_LONG_LAST_PAGE_MSB = 8,
        CFG_LONG_LAST_PAGE_LSB = 9,
        CFG_NUM_STARTS_MSB = 10,
        CFG_NUM_STARTS_LSB = 11,
        CFG_NUM_LONG_MSB = 12,
        CFG_NUM_LONG_LSB = 13,
        CFG_SAMP_RATE_MSB = 14,
        CFG_SAMP_RATE_LSB = 15,
        CFG_SEC_PER_LONG_MSB = 16,
        CFG_SEC_PER_LONG_LSB = 17,
        CFG_SYNC_TYPE_MSB = 18,
        CFG_SYNC_TYPE_LSB = 19,
        /// <summary>
        /// Equals the number of field bytes, 20, so it can size a buffer or bound a loop over
        /// offsets 0 to 19.
        /// </summary>
        CFG_PKT_BYTES_LAST = 20,
    }
}
