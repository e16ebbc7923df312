#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  #region Enums
  /// <summary>
  /// An unset enum field reads as 0, which is Unknown.
  /// </summary>
  public enum ErrorCode {
    [pbr::OriginalName("UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("LOGINED_OTHER_SERVICE")] LoginedOtherService = 1,
    [pbr::OriginalName("ROOM_DOES_NOT_EXIST")] RoomDoesNotExist = 2,
    [pbr::OriginalName("ALREADY_JOINED_ROOM")] AlreadyJoinedRoom = 3,
  }

  /// <summary>
  /// True is 0 and False is 1, the reverse of a bool-to-int cast, so compare against the members
  /// and never cast.
  /// </summary>
  public enum ResultCode {
    [pbr::OriginalName("TRUE")] True = 0,
    [pbr::OriginalName("FALSE")] False = 1,
    [pbr::OriginalName("ERROR")] Error = 2,
  }

  /// <summary>
  /// Only LoginSuccess (0) is a success. Values 1 to 6 each name a separate failure reason.
  /// </summary>
  public enum ResultCodeLogin {
    [pbr::OriginalName("LOGIN_SUCCESS")] LoginSuccess = 0,
    [pbr::OriginalName("LOGIN_FAIL_CONTENT")] LoginFailContent = 1,
    [pbr::OriginalName("LOGIN_FAIL_LOGINED_OTHER_SERVICE")] LoginFailLoginedOtherService = 2,
    [pbr::OriginalName("LOGIN_FAIL_LOGINED_SAME_SERVICE")] LoginFailLoginedSameService = 3,
    [pbr::OriginalName("LOGIN_FAIL_INVALID_SERVICEID")] LoginFailInvalidServiceid = 4,
    [pbr::OriginalName("LOGIN_FAIL_INVALID_USERTYPE")] LoginFailInvalidUsertype = 5,
    [pbr::OriginalName("LOGIN_FAIL_LOGINED_OTHER_CHANNEL")] LoginFailLoginedOtherChannel = 6,
  }

  /// <summary>
  /// NotFound (2) means that neither a create nor a join took place.
  /// </summary>
  public enum AutoJoinResultType {
    [pbr::OriginalName("CREATE")] Create = 0,
    [pbr::OriginalName("JOIN")] Join = 1,
    [pbr::OriginalName("NOT_FOUND")] NotFound = 2,
  }

  #endregion
}

#endregion Designer generated code
