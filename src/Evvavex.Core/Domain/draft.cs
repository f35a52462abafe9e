namespace Evvavex.Core.Domain
{
    /// <summary>
    /// A campaign's mail draft. Nothing is read from it yet.
    /// </summary>
    public class draft
    {
    }
}
