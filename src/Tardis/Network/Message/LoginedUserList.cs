/*
 * Declares an internal class with no members.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;


namespace Tardis.Network.Message
{
    class LoginedUserList
    {
    }
}
