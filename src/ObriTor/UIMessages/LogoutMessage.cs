/*
 * An empty message type; sending it alone carries the meaning.
 */
namespace ObriTor.UIMessages
{
    public class LogoutMessage
    {
    }
}
