namespace GarlaTo.Util
{
    /// <summary>
    /// What a document or line form was opened for.
    /// </summary>
    public enum ActionType
    {
        None,
        Undefined,
        New,
        Create,
        Add,
        Insert,
        Edit,
        Update
    }
}
