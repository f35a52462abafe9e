namespace ObriTor.UIMessages
{
    /// <summary>
    /// Sent with IsActive true when background work starts and false when it ends.
    /// </summary>
    public class ActivityMessage
    {
        public bool IsActive { get; set; }
    }
}
