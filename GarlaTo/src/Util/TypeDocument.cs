/*
 * Declares order source kinds with EMPTY last, and payment types with explicit codes one to four.
 */
namespace GarlaTo.Util
{
    public enum OrderType
    {
        MORON,
        TALTALIA,
        SIA,
        APTEKA2002,
        KATREN,
        A_HOLDING,
        GENESIS,
        APTEKAHOLDING,
        EMPTY
    }

    public enum TypePayment
    {
        CASH = 1,
        CREDIT = 2,
        CONTAINER = 3,
        PAYMENTCARD = 4
    }
}
