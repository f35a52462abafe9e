namespace ObriTor.UIMessages
{
    /// <summary>
    /// Sent once the server accepts the campaign access code.
    /// </summary>
    public class LoginMessage
    {
    }
}
