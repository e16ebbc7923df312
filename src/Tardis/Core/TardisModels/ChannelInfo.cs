/*
 * Mutable holder for one channel's status, ids, lobby number, room count and user count, with no
 * logic of its own.
 */
using Tardis.Defines.Enums;

namespace Tardis.Core.TardisModels
{
    public class ChannelInfo
    {
        ChannelStatus status;
        /// <summary>
        /// ChannelId starts as an empty string while LobbyId starts as null, so an unset value
        /// looks different for each.
        /// </summary>
        string channelId = "";
        string lobbyId;
        int lobbyNum;
        int roomCnt;
        int userCnt;
        public ChannelStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        public string ChannelId
        {
            get { return channelId; }
            set { channelId = value; }
        }
        public string LobbyId
        {
            get { return lobbyId; }
            set { lobbyId = value; }
        }
        public int LobbyNum
        {
            get { return lobbyNum; }
            set { lobbyNum = value; }
        }
        public int RoomCnt
        {
            get { return roomCnt; }
            set { roomCnt = value; }
        }
        public int UserCnt
        {
            get { return userCnt; }
            set { userCnt = value; }
        }
    }
}
