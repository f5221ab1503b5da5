/*
 * Decodes a four-byte sample into signed 16-bit raw voltage and current, then scales each to volts
 * or amps with constants from Common.
 */
using System;

namespace NordaLia
{
    public class clsDataPoint
    {
        private Int16 raw_voltage;
        private Int16 raw_current;

        public clsDataPoint(ref byte[] data, int offset)
        {
            // Voltage comes from bytes offset and offset+1, and current from offset+2 and
            // offset+3, so four bytes must follow offset.
            raw_voltage = (Int16)Common.MAKE_16(data[offset], data[offset + 1]);
            raw_current = (Int16)Common.MAKE_16(data[offset + 2], data[offset + 3]);
        }

        public double GetVolts()
        {
            return raw_voltage * Common.VOLT_MULTIPLIER + Common.VOLT_OFFSET;
        }

        public double GetAmps()
        {
            return (raw_current * Common.CURRENT_MULTIPLIER + Common.CURRENT_OFFSET) * Common.POLARITY;
        }
    }
}
