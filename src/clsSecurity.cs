/*
 * Declares a class whose only member is an empty constructor.
 */
namespace NordaLia
{
    class clsSecurity
    {
        public clsSecurity()
        {


        }
    }
}
