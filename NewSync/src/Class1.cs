/*
 * Declares an empty public class with a single method that does nothing.
 */
namespace NewSync
{
    public class Class1
    {
        public void test()
        {
        }
    }
}
