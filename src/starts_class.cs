/*
 * Has a private constructor; its count method returns 0 and its lookup returns null for any
 * number.
 */
namespace NordaLia
{
    class starts_class
    {
        class start_class
        {

        }

        private starts_class()
        {
        }

        private int GetStartsCount()
        {

            return 0;
        }

        private start_class GetStart(int start_num)
        {
            return null;
        }
    }
}
