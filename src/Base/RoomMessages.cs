#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  #region Messages

  /// <summary>
  /// 強制退出
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class ForceLogoutNoti : pb::IMessage<ForceLogoutNoti> {
    /// <summary>
    /// The shared parser starts from an empty message and fills it through
    /// MergeFrom(CodedInputStream), so fields missing from the input keep their defaults.
    /// </summary>
    private static readonly pb::MessageParser<ForceLogoutNoti> _parser = new pb::MessageParser<ForceLogoutNoti>(() => new ForceLogoutNoti());
    public static pb::MessageParser<ForceLogoutNoti> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 13 is this message's position in the schema file's message list. It must match the
      // order of messages in that file, or reflection and JSON output would describe another
      // message's fields.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[13]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// 关闭连接, true:关闭连接， false:不关闭连接
    /// </summary>
    public const int ConnectionCloseFieldNumber = 1;
    private bool connectionClose_;

    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited): 2 &lt;&lt; 3 | 2 = 18. It must agree
    /// with PayloadFieldNumber and with the case label in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public const int PayloadFieldNumber = 2;
    public ForceLogoutNoti() {
    }

    public ForceLogoutNoti(ForceLogoutNoti other) : this() {
      connectionClose_ = other.connectionClose_;
      // The copy gets its own list, so adding or removing entries on one message never changes the
      // other.
      payload_ = other.payload_.Clone();
    }

    public ForceLogoutNoti Clone() {
      return new ForceLogoutNoti(this);
    }

    /// <summary>
    /// 关闭连接, true:关闭连接， false:不关闭连接
    /// </summary>
    public bool ConnectionClose {
      get { return connectionClose_; }
      set {
        connectionClose_ = value;
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as ForceLogoutNoti);
    }

    /// <summary>
    /// Payload lists compare element by element and in order, so the same entries in a different
    /// order are not equal.
    /// </summary>
    public bool Equals(ForceLogoutNoti other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ConnectionClose != other.ConnectionClose) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // A default value adds nothing to the hash, so messages that Equals treats as equal always
      // hash alike.
      if (ConnectionClose != false) hash ^= ConnectionClose.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Default values are not written. False produces no bytes, so the receiver cannot tell false
      // from an absent field.
      if (ConnectionClose != false) {
        // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0 = 8.
        output.WriteRawTag(8);
        output.WriteBool(ConnectionClose);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ConnectionClose != false) {
        // One byte for tag 8 and one for the bool. This must stay in step with WriteTo, because
        // the output buffer is sized from CalculateSize.
        size += 1 + 1;
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// Scalars are copied only when other holds a non-default value, so a merge can never reset a
    /// field to false, "" or zero. Payload entries are appended, so merging the same message twice
    /// duplicates them.
    /// </summary>
    public void MergeFrom(ForceLogoutNoti other) {
      if (other == null) {
        return;
      }
      if (other.ConnectionClose != false) {
        ConnectionClose = other.ConnectionClose;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including fields from a newer schema, are skipped and not kept, so
            // writing this message out again drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once in the input, the last value wins.
            ConnectionClose = input.ReadBool();
            break;
          }
          case 18: {
            // Each occurrence appends to the list, and entries keep the order in which they
            // arrive.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 創建房間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class CreateRoomReq : pb::IMessage<CreateRoomReq> {
    private static readonly pb::MessageParser<CreateRoomReq> _parser = new pb::MessageParser<CreateRoomReq>(() => new CreateRoomReq());
    public static pb::MessageParser<CreateRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 14 in the schema file's message list. It must follow the message order there.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[14]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// 房間 ID
    /// </summary>
    public const int RoomIdFieldNumber = 1;
    private string roomId_ = "";

    /// <summary>
    /// 自定義 payload
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public const int PayloadFieldNumber = 2;

    /// <summary>
    /// 遊戲 ID
    /// </summary>
    public const int GameIdFieldNumber = 3;
    private string gameId_ = "";
    public CreateRoomReq() {
    }

    public CreateRoomReq(CreateRoomReq other) : this() {
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
      gameId_ = other.gameId_;
    }

    public CreateRoomReq Clone() {
      return new CreateRoomReq(this);
    }

    /// <summary>
    /// 房間 ID
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        // A null value throws ArgumentNullException. Use "" to clear the field, and WriteTo then
        // omits it.
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    /// <summary>
    /// 遊戲 ID
    /// </summary>
    public string GameId {
      get { return gameId_; }
      set {
        gameId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as CreateRoomReq);
    }

    public bool Equals(CreateRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      if (GameId != other.GameId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (GameId.Length != 0) hash ^= GameId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId.Length != 0) {
        // Tag 10 is field 1, length-delimited: 1 << 3 | 2 = 10.
        output.WriteRawTag(10);
        output.WriteString(RoomId);
      }
      // Fields are written in field-number order: 1, 2, then 3.
      payload_.WriteTo(output, _repeated_payload_codec);
      if (GameId.Length != 0) {
        // Tag 26 is field 3, length-delimited: 3 << 3 | 2 = 26.
        output.WriteRawTag(26);
        output.WriteString(GameId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoomId.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, "abc"
        // takes 1 + 3 = 4 bytes, and the tag brings it to 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (GameId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameId);
      }
      return size;
    }

    /// <summary>
    /// A non-empty RoomId or GameId in other replaces ours, and an empty one leaves ours as it is.
    /// Payload entries are appended.
    /// </summary>
    public void MergeFrom(CreateRoomReq other) {
      if (other == null) {
        return;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      payload_.Add(other.payload_);
      if (other.GameId.Length != 0) {
        GameId = other.GameId;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The last RoomId in the input wins.
            RoomId = input.ReadString();
            break;
          }
          case 18: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          case 26: {
            GameId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class CreateRoomRes : pb::IMessage<CreateRoomRes> {
    private static readonly pb::MessageParser<CreateRoomRes> _parser = new pb::MessageParser<CreateRoomRes>(() => new CreateRoomRes());
    public static pb::MessageParser<CreateRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 15 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[15]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// In the responses the result code takes field 1, so RoomId is field 2 and payload is field 3.
    /// This differs from the requests, where payload is field 2.
    /// </summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_;

    /// <summary>
    /// 房間 ID
    /// </summary>
    public const int RoomIdFieldNumber = 2;
    private string roomId_ = "";

    /// <summary>
    /// 自定義 payload
    /// </summary>
    public const int PayloadFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited: 3 &lt;&lt; 3 | 2 = 26. This is not the 18 used by the
    /// request messages.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public CreateRoomRes() {
    }

    public CreateRoomRes(CreateRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public CreateRoomRes Clone() {
      return new CreateRoomRes(this);
    }

    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>
    /// 房間 ID
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as CreateRoomRes);
    }

    public bool Equals(CreateRoomRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Zero is the enum's default, so it is neither hashed, written nor merged.
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        output.WriteRawTag(8);
        // The enum goes on the wire as its int value in varint form, and ComputeEnumSize gives the
        // matching byte count.
        output.WriteEnum((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(CreateRoomRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The number is cast without checking that it names a defined ResultCode, so values
            // unknown to this build are kept as plain numbers.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            RoomId = input.ReadString();
            break;
          }
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 加入房間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class JoinRoomReq : pb::IMessage<JoinRoomReq> {
    private static readonly pb::MessageParser<JoinRoomReq> _parser = new pb::MessageParser<JoinRoomReq>(() => new JoinRoomReq());
    public static pb::MessageParser<JoinRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 16 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[16]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// 房間 ID
    /// </summary>
    public const int RoomIdFieldNumber = 1;
    private string roomId_ = "";

    /// <summary>
    /// 自定義 payload
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public const int PayloadFieldNumber = 2;

    /// <summary>
    /// 遊戲 ID
    /// </summary>
    public const int GameIdFieldNumber = 3;
    private string gameId_ = "";
    public JoinRoomReq() {
    }

    public JoinRoomReq(JoinRoomReq other) : this() {
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
      gameId_ = other.gameId_;
    }

    public JoinRoomReq Clone() {
      return new JoinRoomReq(this);
    }

    /// <summary>
    /// 房間 ID
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    /// <summary>
    /// 遊戲 ID
    /// </summary>
    public string GameId {
      get { return gameId_; }
      set {
        gameId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as JoinRoomReq);
    }

    public bool Equals(JoinRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      if (GameId != other.GameId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (GameId.Length != 0) hash ^= GameId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId.Length != 0) {
        // Tag 10 is field 1, length-delimited. The layout is the same as CreateRoomReq: RoomId 1,
        // payload 2, GameId 3.
        output.WriteRawTag(10);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
      if (GameId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(GameId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (GameId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameId);
      }
      return size;
    }

    public void MergeFrom(JoinRoomReq other) {
      if (other == null) {
        return;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      payload_.Add(other.payload_);
      if (other.GameId.Length != 0) {
        GameId = other.GameId;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            RoomId = input.ReadString();
            break;
          }
          case 18: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          case 26: {
            GameId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class JoinRoomRes : pb::IMessage<JoinRoomRes> {
    private static readonly pb::MessageParser<JoinRoomRes> _parser = new pb::MessageParser<JoinRoomRes>(() => new JoinRoomRes());
    public static pb::MessageParser<JoinRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 17 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[17]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_;

    /// <summary>
    /// 房間 ID
    /// </summary>
    public const int RoomIdFieldNumber = 2;
    private string roomId_ = "";

    /// <summary>
    /// 自定義 payload
    /// </summary>
    public const int PayloadFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public JoinRoomRes() {
    }

    public JoinRoomRes(JoinRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public JoinRoomRes Clone() {
      return new JoinRoomRes(this);
    }

    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>
    /// 房間 ID
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as JoinRoomRes);
    }

    public bool Equals(JoinRoomRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        // Tag 8 is field 1, varint. The layout is the same as CreateRoomRes: ResultCode 1, RoomId
        // 2, payload 3.
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(JoinRoomRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The cast is unchecked, as in CreateRoomRes, so undefined result numbers survive
            // parsing.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            RoomId = input.ReadString();
            break;
          }
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 自動加入、創建房間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class AutoJoinRoomReq : pb::IMessage<AutoJoinRoomReq> {
    private static readonly pb::MessageParser<AutoJoinRoomReq> _parser = new pb::MessageParser<AutoJoinRoomReq>(() => new AutoJoinRoomReq());
    public static pb::MessageParser<AutoJoinRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 18 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[18]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// 房間 ID，沒有指定的話會自動分派
    /// </summary>
    public const int RoomIdFieldNumber = 1;
    /// <summary>
    /// An empty RoomId is not written, so the receiver gets no room ID field at all.
    /// </summary>
    private string roomId_ = "";

    /// <summary>
    /// 沒有房間的話是否要建立
    /// </summary>
    public const int CreateFieldNumber = 2;
    /// <summary>
    /// False is not written, so only true reaches the wire.
    /// </summary>
    private bool create_;

    /// <summary>
    /// 自定義 payload
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public const int PayloadFieldNumber = 3;

    /// <summary>
    /// 遊戲 ID
    /// </summary>
    public const int GameIdFieldNumber = 4;
    private string gameId_ = "";
    public AutoJoinRoomReq() {
    }

    public AutoJoinRoomReq(AutoJoinRoomReq other) : this() {
      roomId_ = other.roomId_;
      create_ = other.create_;
      payload_ = other.payload_.Clone();
      gameId_ = other.gameId_;
    }

    public AutoJoinRoomReq Clone() {
      return new AutoJoinRoomReq(this);
    }

    /// <summary>
    /// 房間 ID，沒有指定的話會自動分派
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 沒有房間的話是否要建立
    /// </summary>
    public bool Create {
      get { return create_; }
      set {
        create_ = value;
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    /// <summary>
    /// 遊戲 ID
    /// </summary>
    public string GameId {
      get { return gameId_; }
      set {
        gameId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as AutoJoinRoomReq);
    }

    public bool Equals(AutoJoinRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RoomId != other.RoomId) return false;
      if (Create != other.Create) return false;
      if(!payload_.Equals(other.payload_)) return false;
      if (GameId != other.GameId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      // The hash skips false, matching WriteTo and Equals for a default flag.
      if (Create != false) hash ^= Create.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (GameId.Length != 0) hash ^= GameId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RoomId);
      }
      if (Create != false) {
        // Tag 16 is field 2, varint: 2 << 3 | 0 = 16.
        output.WriteRawTag(16);
        output.WriteBool(Create);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
      if (GameId.Length != 0) {
        // Tag 34 is field 4, length-delimited: 4 << 3 | 2 = 34.
        output.WriteRawTag(34);
        output.WriteString(GameId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      if (Create != false) {
        // One tag byte plus one bool byte. This must match what WriteTo emits.
        size += 1 + 1;
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (GameId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameId);
      }
      return size;
    }

    public void MergeFrom(AutoJoinRoomReq other) {
      if (other == null) {
        return;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      // Only a true flag is copied, so a merge can set Create but never clear it.
      if (other.Create != false) {
        Create = other.Create;
      }
      payload_.Add(other.payload_);
      if (other.GameId.Length != 0) {
        GameId = other.GameId;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            RoomId = input.ReadString();
            break;
          }
          case 16: {
            // The last Create value in the input wins. A message without this field leaves Create
            // at false.
            Create = input.ReadBool();
            break;
          }
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          case 34: {
            GameId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
