namespace CymeTec.Common
{
    /// <summary>
    /// Account kinds for ObjectPicker.ResolveToSID, which takes 1 for a user and 2 for a group.
    /// </summary>
    public static class Group
    {
        public const int LocalGroup = 2;
    }
}
