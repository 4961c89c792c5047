/*
 * Declares Notes, an internal class with no members, in this namespace.
 */
namespace HappyPong.PelteRex
{
    class Notes
    {
    }
}
