namespace ObriTor
{
    /// <summary>
    /// The running add-in, set when ThisAddIn starts.
    /// </summary>
    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
