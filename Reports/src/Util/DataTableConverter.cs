/*
 * Declares an internal class whose only member is an empty public constructor.
 */
namespace Reports.Util
{
    class DataTableConverter
    {
        public DataTableConverter()
        {
        }
    }
}
