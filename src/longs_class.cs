/*
 * Has a private constructor; its count method returns 0 and its lookup returns null for any
 * number.
 */
namespace NordaLia
{
    class longs_class
    {
        class long_class
        {


        }

        private longs_class()
        {
        }

        private int GetLongsCount()
        {
            return 0;
        }

        private long_class GetLong(int long_num)
        {
            return null;
        }

    }
}
