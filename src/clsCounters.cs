/*
 * Holds seven integer counters that read as -1 until setCounters stores values for them.
 * GetCounters only sends a PC_GET_COUNTERS request packet through Common.SendPacket and reads no
 * reply, so the fields change only when other code passes the values to setCounters. The get
 * methods then return whatever was last stored.
 */
namespace NordaLia
{
    public class clsCounters
    {
        //counters
        int total_hours = -1;
        int current_hours = -1;
        int total_starts = -1;
        int sync_trigs = -1;
        int relay_trigs = -1;
        int last_start = -1;
        int last_long= -1;

        public clsCounters()
        {
        
        }

        /// <summary>
        /// Overwrites all seven counters at once, matched by argument position, so callers must
        /// pass the values in this order.
        /// </summary>
        public void setCounters(int totalHours, int currHours, int starts, int syncTrigs, int relTrigs, int lastStart, int lastLong)
        {
            total_hours = totalHours;
            current_hours = currHours;
            total_starts = starts;
            sync_trigs = syncTrigs;
            relay_trigs = relTrigs;
            last_start = lastStart;
            last_long   = lastLong;
        }

        public void GetCounters()
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_COUNTERS);
            Common.SendPacket(pak);
            
        }
        
        int GetCounterVal(ENUM_COUNTERS counter)
        {
            switch (counter)
            {
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Each getter returns -1 if setCounters has not yet been called.
        /// </summary>
        public int getTotalHours()
        {
            return total_hours;
        }

        public int getCurrentHours()
        {
            return current_hours;
        }

        public int getTotalStarts()
        {
            return total_starts;
        }

        public int getSyncTrigs()
        {
            return sync_trigs;
        }

        public int getRelayTrigs()
        {
            return relay_trigs;
        }

        public int getLastStart()
        {
            return last_start;
        }

        public int getLastLong()
        {
            return last_long;
        }
        
    }
}
