/*
 * Declares an empty internal class named util with no members.
 */
namespace YBLog
{
    class util
    {
    }
}
