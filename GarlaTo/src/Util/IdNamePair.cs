namespace GarlaTo.Util
{
    /// <summary>
    /// An Id and a Name that a choice dialog fills in for its caller.
    /// </summary>
    public class IdNamePair
    {
        public int ID;

        public string Name;
    }
}
