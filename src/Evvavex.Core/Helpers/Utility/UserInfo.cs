namespace Evvavex.Core.Helpers.Utility
{
    /// <summary>
    /// The signed-in member, kept for the whole process.
    /// </summary>
    public static class UserInfo
    {
        public static string Token { get; set; }
        public static int MemberId { get; set; }
        public static string pseudo_name { get; set; }
    }
}
