namespace Tardis
{
    /// <summary>
    /// 유저의 서버내 위치 정보.
    /// </summary>
    public class UserLoc
    {
        private string userId = "";
        private string serviceId = "";
        private string channelId = "";
        private string lobbyId = "";
        private int lobbyNum = 0;

        /// <summary>
        /// 유저가 연결되어있는 시스템 그룹 아이디.
        /// </summary>
        public string ServiceId { get { return serviceId; } set { serviceId = value;} }
        /// <summary>
        /// 유저가 연결되어있는 로비 채널 아이디.
        /// </summary>
        public string ChannelId { get { return channelId; } set { channelId = value;} }
        /// <summary>
        /// 유저가 연결되어있는 로비 아이디.
        /// </summary>
        public string LobbyId { get { return lobbyId; } set { lobbyId= value;} }
        /// <summary>
        /// 유저가 연결되어있는 로비 아이디에 할당된 번호.
        /// </summary>
        public int LobbyNum { get { return lobbyNum; } set { lobbyNum = value;} }

        private UserLoc(string userId, string serviceId, string channelId, string lobbyId, int lobbyNum)
        {
            this.userId = userId;
            this.ServiceId = serviceId;
            this.ChannelId = channelId;
            this.LobbyId = lobbyId;
            this.lobbyNum = lobbyNum;
        }

    }
}
