namespace ObriTor.UIMessages
{
    /// <summary>
    /// Sent after a sync has stored the campaigns.
    /// </summary>
    public class UpdateUIMessage
    {
    }
}
