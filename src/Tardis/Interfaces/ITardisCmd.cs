using Tardis.Core.TardisModel;

namespace Tardis.Interfaces
{
    public interface ITardisCmd
    {
        /// <summary>
        /// Server || Static Map Do NOT Use. Command에 정의된 Response가 Server || Static Map에서 수신될 때 호출됩니다.
        /// Session || User의 상태를 갱신하고, Session || User의 Callback을 호출합니다.
        /// Callback은 UI 스레드 재해석과 게임 로직의 실행을 지시합니다.
        /// </summary>
        void Receive(TardisPacket packet);

        /// <summary>
        /// Server || Static Map Dp NOT Use. Command의 Timeout시 호출됩니다. Session || User로 에러를 전달합니다.
        /// </summary>
        void OnTimeout(RequestObject request);
    }
}
