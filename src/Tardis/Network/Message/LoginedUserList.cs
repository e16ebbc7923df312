/*
 * Declares an internal class that has no members.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

using Peek = Base;

namespace Tardis.Network.Message
{
    class LoginedUserList
    {
    }
}
