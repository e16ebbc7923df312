/*
 * Defines six protobuf message classes that carry result codes, room ids, names, game ids and
 * lists of Payload messages in the Google.Protobuf wire format. Each class follows the same cycle:
 * its static MessageParser creates an empty instance and fills it through
 * MergeFrom(CodedInputStream), while CalculateSize and WriteTo walk the fields in field-number
 * order to encode them. Scalar fields are written only when they differ from their default (0 or
 * the empty string), so on the wire a default value looks the same as a missing field. The parser
 * and the payload codec are static and shared by all instances, but each instance owns its own
 * payload list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Base {
  
  /// <summary>
  ///房间匹配请求
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AutoJoinRoomRes : pb::IMessage<AutoJoinRoomRes> {
    /// <summary>
    /// The parser is shared by every caller, and its factory lambda gives it a fresh, empty
    /// AutoJoinRoomRes to merge each parsed stream into.
    /// </summary>
    private static readonly pb::MessageParser<AutoJoinRoomRes> _parser = new pb::MessageParser<AutoJoinRoomRes>(() => new AutoJoinRoomRes());
    public static pb::MessageParser<AutoJoinRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 19 selects this type from the message list of the BaseReflection file descriptor,
      // which keeps the messages in declaration order, so each class is tied to its position in
      // that list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[19]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public AutoJoinRoomRes() {
    }

    /// <summary>
    /// Scalars and strings are copied directly because strings are immutable, while the payload
    /// list is cloned so that the copy and the source can be edited independently afterwards.
    /// </summary>
    public AutoJoinRoomRes(AutoJoinRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      resultType_ = other.resultType_;
      roomId_ = other.roomId_;
      // Cloning a RepeatedField of messages clones each element too, so a later change to a
      // Payload in one instance does not show up in the other.
      payload_ = other.payload_.Clone();
    }

    public AutoJoinRoomRes Clone() {
      return new AutoJoinRoomRes(this);
    }

    /// <summary>
    /// Field numbers fix the wire tags through tag = number &lt;&lt; 3 | wire type, so ResultCode
    /// (field 1, varint type 0) gets tag 8 and RoomId (field 3, length-delimited type 2) gets tag
    /// 26.
    /// </summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_ = 0;

    public const int ResultTypeFieldNumber = 2;
    private global::Base.AutoJoinResultType resultType_ = 0;

    public const int RoomIdFieldNumber = 3;
    private string roomId_ = "";

    public const int PayloadFieldNumber = 4;
    /// <summary>
    /// The tag 34 comes from 4 &lt;&lt; 3 | 2: each Payload element is written as its own tag,
    /// length and body record under field 4.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(34, global::Base.Payload.Parser);
    /// <summary>
    /// The list is readonly, and the Payload property has no setter, so callers add, remove or
    /// clear elements in place instead of replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    
    /// <summary>
    ///请求结果
    /// </summary>
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
          resultCode_ = value;
      }
    }
    
    /// <summary>
    ///请求结果
    /// </summary>
    public global::Base.AutoJoinResultType ResultType {
      get { return resultType_; }
      set {
          resultType_ = value;
      }
    }
    
    /// <summary>
    ///匹配成功的房间号
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps roomId_ non-null so the
        // Length checks in WriteTo, CalculateSize, GetHashCode and MergeFrom never fail.
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>
    /// 房间广播消息载体
    /// </summary>
    public global::Google.Protobuf.Collections.RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
        return Equals(other as AutoJoinRoomRes);
    }

    /// <summary>
    /// Compares field by field and returns at the first difference; the payload lists must hold
    /// equal elements in the same order.
    /// </summary>
    public bool Equals(AutoJoinRoomRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (ResultType != other.ResultType) return false;
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      // Default scalars are skipped, just as WriteTo skips them, and the payload hash is always
      // mixed in, so an all-default message hashes to 1 XOR the hash of an empty list.
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (ResultType != 0) hash ^= ResultType.GetHashCode();
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      // Gives JSON text from the protobuf JSON formatter, for logs and debugging rather than for
      // parsing back.
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each present field is written as a one-byte tag followed by its value, in ascending
    /// field-number order, so an all-default message with an empty payload list writes no bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (ResultType != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ResultType);
      }
      if (RoomId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    /// <summary>
    /// Has to match WriteTo byte for byte, because the library uses this size to allocate output
    /// buffers and to write the length prefix when the message is nested inside another.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        // The 1 counts the tag byte, since every tag here is below 128 and fits in one varint
        // byte. For example, a ResultCode of 3 costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (ResultType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultType);
      }
      if (RoomId.Length != 0) {
        // ComputeStringSize covers the length prefix plus the UTF-8 bytes, so a RoomId of "ab"
        // gives 1 + 2 = 3, and the whole field costs 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// A non-default scalar in other overwrites this one, a default one leaves this one alone, and
    /// payload elements are appended. As a result, merging can never reset a field: with RoomId
    /// "r1" here and "" in other, RoomId stays "r1".
    /// </summary>
    public void MergeFrom(AutoJoinRoomRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.ResultType != 0) {
        ResultType = other.ResultType;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      // Appends the elements of other's list, so merging the same source twice leaves every
      // payload entry in the list twice.
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        
        switch (tag) {
          default:
            // Any tag without a case is skipped, so fields this class does not know are dropped
            // and are not written back out by WriteTo.
            input.SkipLastField();
            break;
          case 8: {
            // The raw integer is cast without a range check, so an enum number that ResultCode
            // does not name is kept as a plain numeric value.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 16: {
            resultType_ = (global::Base.AutoJoinResultType) input.ReadEnum();
            break;
          }
          case 26: {
            // ReadString never yields null, so the setter's check always passes. If the stream
            // repeats tag 26, the last RoomId wins.
            RoomId = input.ReadString();
            break;
          }
          case 34: {
            // AddEntriesFrom appends, so every occurrence of tag 34 in the stream ends up in one
            // list, in the order it arrived.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NamedAutoJoinRoomReq : pb::IMessage<NamedAutoJoinRoomReq> {
    /// <summary>
    /// Shared parser whose factory supplies an empty NamedAutoJoinRoomReq for every parse.
    /// </summary>
    private static readonly pb::MessageParser<NamedAutoJoinRoomReq> _parser = new pb::MessageParser<NamedAutoJoinRoomReq>(() => new NamedAutoJoinRoomReq());
    public static pb::MessageParser<NamedAutoJoinRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 20 is this message's position in the BaseReflection descriptor's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[20]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NamedAutoJoinRoomReq() {
    }

    /// <summary>
    /// Copies the two strings directly and deep-clones the payload list, the same way as the
    /// response copy constructors.
    /// </summary>
    public NamedAutoJoinRoomReq(NamedAutoJoinRoomReq other) : this() {
      name_ = other.name_;
      payload_ = other.payload_.Clone();
      gameId_ = other.gameId_;
    }

    public NamedAutoJoinRoomReq Clone() {
      return new NamedAutoJoinRoomReq(this);
    }

    /// <summary>
    /// name_ holds field 1. Here the field-number constants come after the fields they belong to,
    /// but the tag values in the switch and the writers still follow 1 for Name, 2 for Payload and
    /// 3 for GameId.
    /// </summary>
    private string name_ = "";
    
    public const int NameFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    
    public const int PayloadFieldNumber = 2;
    private string gameId_ = "";
    
    public const int GameIdFieldNumber = 3;
    
    /// <summary>
    ///标识，由client决定
    /// </summary>
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>
    /// 房间广播消息载体
    /// </summary>
    public global::Google.Protobuf.Collections.RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }
    
    /// <summary>
    ///业务id，一个项目只有一个唯一的id，client启动时需要设定
    /// </summary>
    public string GameId {
      get { return gameId_; }
      set {
        // Rejects null just as the Name setter does, so both strings stay safe for the Length
        // checks in the serializers.
        gameId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
        return Equals(other as NamedAutoJoinRoomReq);
    }

    public bool Equals(NamedAutoJoinRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Name is checked before the payload list, and GameId after it, following field order. Any
      // mismatch returns false at once.
      if (Name != other.Name) return false;
      if(!payload_.Equals(other.payload_)) return false;
      if (GameId != other.GameId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Empty strings add nothing to the hash, which stays in line with Equals, where two empty
      // strings compare equal anyway.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (GameId.Length != 0) hash ^= GameId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes Name under tag 10, then the payload records under tag 18, then GameId under tag 26,
    /// keeping ascending field-number order even though a repeated field sits between two scalars.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
      if (GameId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(GameId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      // Adds, for each element, one tag byte plus a varint length plus the element's own size; an
      // empty list adds 0.
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (GameId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameId);
      }
      return size;
    }

    /// <summary>
    /// Non-empty strings in other replace this one's, and its payload elements are appended after
    /// the existing ones.
    /// </summary>
    public void MergeFrom(NamedAutoJoinRoomReq other) {
      if (other == null) {
        return;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      payload_.Add(other.payload_);
      if (other.GameId.Length != 0) {
        GameId = other.GameId;
      }
    }

    /// <summary>
    /// Reads until ReadTag returns 0; the three known tags fill Name, the payload list and GameId,
    /// and anything else is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Name = input.ReadString();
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

  /// <summary>
  ///给客户端
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NamedAutoJoinRoomRes : pb::IMessage<NamedAutoJoinRoomRes> {
    /// <summary>
    /// Shared parser that builds an empty NamedAutoJoinRoomRes for every parse.
    /// </summary>
    private static readonly pb::MessageParser<NamedAutoJoinRoomRes> _parser = new pb::MessageParser<NamedAutoJoinRoomRes>(() => new NamedAutoJoinRoomRes());
    public static pb::MessageParser<NamedAutoJoinRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 21 ties this class to its entry in the BaseReflection descriptor.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[21]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NamedAutoJoinRoomRes() {
    }

    /// <summary>
    /// Field-for-field copy; only the payload list is cloned, because it is the only mutable
    /// member.
    /// </summary>
    public NamedAutoJoinRoomRes(NamedAutoJoinRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      resultType_ = other.resultType_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public NamedAutoJoinRoomRes Clone() {
      return new NamedAutoJoinRoomRes(this);
    }

    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_ = 0;

    public const int ResultTypeFieldNumber = 2;
    private global::Base.AutoJoinResultType resultType_ = 0;

    public const int RoomIdFieldNumber = 3;
    private string roomId_ = "";

    public const int PayloadFieldNumber = 4;
    /// <summary>
    /// This message uses the same field layout as AutoJoinRoomRes, with payload at field 4 and tag
    /// 34, so the two types share the same wire bytes for the same values.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(34, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    
    /// <summary>
    ///请求结果
    /// </summary>
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
          resultCode_ = value;
      }
    }
    
    /// <summary>
    ///请求结果
    /// </summary>
    public global::Base.AutoJoinResultType ResultType {
      get { return resultType_; }
      set {
          resultType_ = value;
      }
    }
    
    /// <summary>
    ///匹配成功的房间号
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        // Null is rejected here, but an empty string is allowed; an empty RoomId is simply left
        // out when the message is written.
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>
    /// 房间广播消息载体
    /// </summary>
    public global::Google.Protobuf.Collections.RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }
    
    public override bool Equals(object other) {
        return Equals(other as NamedAutoJoinRoomRes);
    }

    /// <summary>
    /// Compares the two enums, then RoomId, then the payload list in order. A reference to the same
    /// instance short-circuits to true.
    /// </summary>
    public bool Equals(NamedAutoJoinRoomRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (ResultType != other.ResultType) return false;
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    /// <summary>
    /// XORs in only the non-default scalars plus the payload hash, which keeps equal messages
    /// hashing the same.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (ResultType != 0) hash ^= ResultType.GetHashCode();
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Worked example: with ResultCode 1, ResultType 0, RoomId "7" and no payload, the output is
    /// the bytes 8, 1, 26, 1 and then the one UTF-8 byte of "7", five bytes in all.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (ResultType != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ResultType);
      }
      if (RoomId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    /// <summary>
    /// For the same example, the size is (1 + 1) + (1 + 1 + 1) = 5, which agrees with WriteTo.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (ResultType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultType);
      }
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// The enums are taken from other only when they are non-zero, so a zero ResultCode in other
    /// never clears a value that is already set.
    /// </summary>
    public void MergeFrom(NamedAutoJoinRoomRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.ResultType != 0) {
        ResultType = other.ResultType;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Writes the backing field directly, with no validation of the enum value.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 16: {
            resultType_ = (global::Base.AutoJoinResultType) input.ReadEnum();
            break;
          }
          case 26: {
            RoomId = input.ReadString();
            break;
          }
          case 34: {
            // Each tag-34 record adds one more Payload to the list.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///主动离开房间
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LeaveRoomReq : pb::IMessage<LeaveRoomReq> {
    /// <summary>
    /// Shared parser that creates an empty LeaveRoomReq for each parse.
    /// </summary>
    private static readonly pb::MessageParser<LeaveRoomReq> _parser = new pb::MessageParser<LeaveRoomReq>(() => new LeaveRoomReq());
    public static pb::MessageParser<LeaveRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 22 is this message's position in the BaseReflection message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[22]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LeaveRoomReq() {
    }

    /// <summary>
    /// The payload list is this message's only field, so copying it means cloning that list.
    /// </summary>
    public LeaveRoomReq(LeaveRoomReq other) : this() {
      payload_ = other.payload_.Clone();
    }

    public LeaveRoomReq Clone() {
      return new LeaveRoomReq(this);
    }

    public const int PayloadFieldNumber = 1;
    /// <summary>
    /// The tag 10 comes from 1 &lt;&lt; 3 | 2, because Payload is field 1 here.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(10, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    
    /// <summary>
    /// 自定义消息载体
    /// </summary>
    public global::Google.Protobuf.Collections.RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
        return Equals(other as LeaveRoomReq);
    }

    public bool Equals(LeaveRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    /// <summary>
    /// The hash depends only on the payload list, so all empty requests hash alike, which matches
    /// Equals treating them as equal.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// An empty list writes zero bytes, and parsing zero bytes gives back an equal empty
    /// LeaveRoomReq.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(LeaveRoomReq other) {
      if (other == null) {
        return;
      }
      // Merging only appends; nothing that is already in this list is removed or replaced.
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Adds the parsed Payload; any other tag falls through to the skip in the default
            // case.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///主动离开房间
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LeaveRoomRes : pb::IMessage<LeaveRoomRes> {
    /// <summary>
    /// Shared parser that creates an empty LeaveRoomRes for each parse.
    /// </summary>
    private static readonly pb::MessageParser<LeaveRoomRes> _parser = new pb::MessageParser<LeaveRoomRes>(() => new LeaveRoomRes());
    public static pb::MessageParser<LeaveRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 23 selects this type from the BaseReflection descriptor.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[23]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LeaveRoomRes() {
    }

    /// <summary>
    /// Copies ResultCode and RoomId directly and clones the payload list.
    /// </summary>
    public LeaveRoomRes(LeaveRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public LeaveRoomRes Clone() {
      return new LeaveRoomRes(this);
    }

    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_ = 0;

    public const int RoomIdFieldNumber = 2;
    private string roomId_ = "";

    public const int PayloadFieldNumber = 3;
    /// <summary>
    /// The tag 26 comes from 3 &lt;&lt; 3 | 2, because Payload is field 3 in this message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    
    /// <summary>
    /// 结果code
    /// </summary>
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
          resultCode_ = value;
      }
    }
    
    /// <summary>
    /// 房间号
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        // Rejects null so that the RoomId Length checks elsewhere stay valid.
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>
    /// 自定义消息载体, 离开结果信息可写在这里
    /// </summary>
    public global::Google.Protobuf.Collections.RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
        return Equals(other as LeaveRoomRes);
    }

    public bool Equals(LeaveRoomRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ResultCode, RoomId and the payload list must all match for two responses to be equal.
      if (ResultCode != other.ResultCode) return false;
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // A zero ResultCode and an empty RoomId contribute nothing, so these values hash the same as
      // if the fields were never set.
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// RoomId is field 2 here, so it uses tag 18 (2 &lt;&lt; 3 | 2), not the 26 it has in the
    /// auto-join responses.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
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
      // For example, ResultCode 2 with RoomId "abc" costs (1 + 1) + (1 + 1 + 3) = 7 bytes before
      // any payload.
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// Non-default values in other overwrite this one's, and its payloads are appended at the end.
    /// </summary>
    public void MergeFrom(LeaveRoomRes other) {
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

    /// <summary>
    /// Reads until ReadTag returns 0; tag 8 fills ResultCode, 18 fills RoomId, 26 appends a
    /// payload, and all other tags are skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The cast keeps enum numbers that ResultCode does not name instead of rejecting them.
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
  ///服务器主动发起的强制离开房间, client消化掉该消息。
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ForceLeaveRoomRecv : pb::IMessage<ForceLeaveRoomRecv> {
    /// <summary>
    /// Shared parser that creates an empty ForceLeaveRoomRecv for each parse.
    /// </summary>
    private static readonly pb::MessageParser<ForceLeaveRoomRecv> _parser = new pb::MessageParser<ForceLeaveRoomRecv>(() => new ForceLeaveRoomRecv());
    public static pb::MessageParser<ForceLeaveRoomRecv> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 24 ties this class to its entry in the BaseReflection message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[24]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ForceLeaveRoomRecv() {
    }

    /// <summary>
    /// Copies RoomId and deep-clones the payload list so that the two instances do not share
    /// Payload elements.
    /// </summary>
    public ForceLeaveRoomRecv(ForceLeaveRoomRecv other) : this() {
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public ForceLeaveRoomRecv Clone() {
      return new ForceLeaveRoomRecv(this);
    }
    
    public const int RoomIdFieldNumber = 1;
    private string roomId_ = "";

    public const int PayloadFieldNumber = 2;
    /// <summary>
    /// The tag 18 comes from 2 &lt;&lt; 3 | 2, because Payload is field 2 here.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    
    /// <summary>
    /// 房间id
    /// </summary>
    public string RoomId {
      get { return roomId_; }
      set {
        // Null is rejected, which keeps RoomId non-null for the serializers and for GetHashCode.
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>
    /// 自定义消息载体
    /// </summary>
    public global::Google.Protobuf.Collections.RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
        return Equals(other as ForceLeaveRoomRecv);
    }

    public bool Equals(ForceLeaveRoomRecv other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RoomId is compared first, then the payload list element by element.
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // An empty RoomId is left out of the hash, in line with WriteTo leaving it off the wire.
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes RoomId under tag 10, then every payload record under tag 18.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      // Counts one tag byte plus the length-prefixed string, then adds the per-element sizes of
      // the payload list.
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// A non-empty RoomId in other replaces this one, and other's payload elements are appended.
    /// </summary>
    public void MergeFrom(ForceLeaveRoomRecv other) {
      if (other == null) {
        return;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Goes through the setter; ReadString never returns null, and a later tag 10 replaces
            // an earlier RoomId.
            RoomId = input.ReadString();
            break;
          }
          case 18: {
            // Appends each Payload in the order it appears in the stream.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }
  }

}
