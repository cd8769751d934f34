/*
 * Lists PriceType choices, implicitly numbered from zero, with EMPTY last.
 */
namespace GarlaTo.Util
{
    public enum PriceType
    {
        MORON,
        TALTALIA,
        SIA,
        APTEKA2002,
        KATREN,
        A_HOLDING,
        EMPTY
    }
}
