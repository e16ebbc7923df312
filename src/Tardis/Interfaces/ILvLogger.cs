using System;

namespace Tardis.Interfaces
{
    /// <summary>
    /// 네트워크 로그 (패킷) 로거.
    /// </summary>
	public interface ILvLogger
	{
        /// <summary>
        /// Network Log 레벨과 Log 내용을 출력하는 함수.
        /// 1,2,3,4 레벨로 네트워크 Log 레벨에 따른 로그를 형식에 맞추어 출력한다.
        /// </summary>
		Action<string, int> GetLvLogger();
	}
}
