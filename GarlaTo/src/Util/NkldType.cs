/*
 * Lists NkldType choices, implicitly numbered from zero, with EMPTY last.
 */
namespace GarlaTo.Util
{
    public enum NkldType
    {
        MORON,
        TALTALIA_SST,
        APTEKA2002,
        CIA,
        EMPTY
    }
}
