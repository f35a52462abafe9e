namespace Evvavex.Core.Model
{
    /// <summary>
    /// The server's answer to a campaign id and access code. is_valid is the text "true" or
    /// "false"; message says what did not match.
    /// </summary>
    public class AccessCodeResponse
    {
        public string is_valid { get; set; }
        public string message { get; set; }
    }
}
