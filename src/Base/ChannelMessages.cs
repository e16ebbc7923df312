#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  /// requset package
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class SnapshotReq : pb::IMessage<SnapshotReq> {
    /// <summary>
    /// Request carrying only a list of Payload messages; an empty list writes zero bytes.
    /// </summary>
    private static readonly pb::MessageParser<SnapshotReq> _parser = new pb::MessageParser<SnapshotReq>(() => new SnapshotReq());
    public static pb::MessageParser<SnapshotReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 25 is this message's position among the message types of the Base descriptor. The
      // indexes 25 to 32 in this file must follow that order.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[25]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SnapshotReq() {
      OnConstruction();
    }

    partial void OnConstruction();

    public SnapshotReq(SnapshotReq other) : this() {
      // RepeatedField.Clone also clones each message element, so the copy shares no Payload
      // instance with the source. The readonly payload_ can be reassigned here only because this
      // is a constructor.
      payload_ = other.payload_.Clone();
    }

    public SnapshotReq Clone() {
      return new SnapshotReq(this);
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 1;
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as SnapshotReq);
    }

    public bool Equals(SnapshotReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the count and then each element in order. The same
      // Payloads in another order are unequal.
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      // JSON meant for logs and debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(SnapshotReq other) {
      if (other == null) {
        return;
      }
      // Repeated fields merge by appending, never by replacing. Merging a message with two
      // Payloads into one holding three leaves five, duplicates included.
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 only at the end of the input or of the enclosing length-limited message,
      // which ends the loop. Fields may arrive in any order.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // An unrecognised tag is skipped and its bytes are discarded, so writing this message
          // out again loses any fields this type does not declare.
          default:
            input.SkipLastField();
            break;
          // Tag 10 is field 1 with wire type 2 ((1 << 3) | 2), the length-delimited form used for
          // Payload messages. Each element arrives under its own tag, so several tag-10 entries
          // may occur, and each one appends.
          case 10: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// This tag must stay equal to the case label in MergeFrom(CodedInputStream). If they differ,
    /// entries written here are skipped by this type's own parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(10, global::Base.Payload.Parser);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class SnapshotRes : pb::IMessage<SnapshotRes> {
    /// <summary>
    /// Response pairing a ResultCode with a list of Payload messages.
    /// </summary>
    private static readonly pb::MessageParser<SnapshotRes> _parser = new pb::MessageParser<SnapshotRes>(() => new SnapshotRes());
    public static pb::MessageParser<SnapshotRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[26]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SnapshotRes() {
      OnConstruction();
    }

    partial void OnConstruction();

    public SnapshotRes(SnapshotRes other) : this() {
      resultCode_ = other.resultCode_;
      payload_ = other.payload_.Clone();
    }

    public SnapshotRes Clone() {
      return new SnapshotRes(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_ = global::Base.ResultCode.True;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as SnapshotRes);
    }

    public bool Equals(SnapshotRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default are left out of the hash, matching WriteTo. The hash starts at 1
      // and each non-default field is XORed in.
      if (ResultCode != global::Base.ResultCode.True) hash ^= ResultCode.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // A ResultCode equal to the default True is never written. A receiver therefore sees
      // True both when it was sent and when the field is absent.
      if (ResultCode != global::Base.ResultCode.True) {
        // Tag 8 is field 1 with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != global::Base.ResultCode.True) {
        // One tag byte plus the varint of the value. A value of 3 costs 1 + 1 = 2 bytes; a
        // negative value takes a 10-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(SnapshotRes other) {
      if (other == null) {
        return;
      }
      // A True in other cannot be told apart from an unset field, so it never overwrites a
      // different ResultCode already held here.
      if (other.ResultCode != global::Base.ResultCode.True) {
        ResultCode = other.ResultCode;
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
            // The cast keeps values this enum does not name as their raw integer instead of
            // rejecting them. A second tag 8 overwrites the first, so the last one wins.
            ResultCode = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class MoveChannelReq : pb::IMessage<MoveChannelReq> {
    /// <summary>
    /// Request naming a target ChannelId, with optional Payload messages.
    /// </summary>
    private static readonly pb::MessageParser<MoveChannelReq> _parser = new pb::MessageParser<MoveChannelReq>(() => new MoveChannelReq());
    public static pb::MessageParser<MoveChannelReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[27]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MoveChannelReq() {
      OnConstruction();
    }

    partial void OnConstruction();

    public MoveChannelReq(MoveChannelReq other) : this() {
      channelId_ = other.channelId_;
      payload_ = other.payload_.Clone();
    }

    public MoveChannelReq Clone() {
      return new MoveChannelReq(this);
    }

    /// <summary>Field number for the "channel_id" field.</summary>
    public const int ChannelIdFieldNumber = 1;
    private string channelId_ = "";
    public string ChannelId {
      get { return channelId_; }
      set {
        // A null value throws ArgumentNullException. The empty string is the unset value and is
        // never written.
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as MoveChannelReq);
    }

    public bool Equals(MoveChannelReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String == is ordinal, so channel IDs that differ only in letter case are unequal.
      if (ChannelId != other.ChannelId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ChannelId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ChannelId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ChannelId.Length != 0) {
        // Tag byte plus length prefix plus UTF-8 bytes. "ab" gives 1 + 1 + 2 = 4 bytes; a 200-byte
        // string gives 1 + 2 + 200 = 203, since a length of 128 or more needs two varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(MoveChannelReq other) {
      if (other == null) {
        return;
      }
      // An empty ChannelId in other never clears the value held here.
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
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
          case 10: {
            // A repeated tag 10 overwrites the earlier value; the last ChannelId read wins.
            ChannelId = input.ReadString();
            break;
          }
          case 18: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class MoveChannelRes : pb::IMessage<MoveChannelRes> {
    /// <summary>
    /// Response to a channel move: result, the channel id, and Payload messages.
    /// </summary>
    private static readonly pb::MessageParser<MoveChannelRes> _parser = new pb::MessageParser<MoveChannelRes>(() => new MoveChannelRes());
    public static pb::MessageParser<MoveChannelRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[28]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MoveChannelRes() {
      OnConstruction();
    }

    partial void OnConstruction();

    public MoveChannelRes(MoveChannelRes other) : this() {
      resultCode_ = other.resultCode_;
      channelId_ = other.channelId_;
      payload_ = other.payload_.Clone();
    }

    public MoveChannelRes Clone() {
      return new MoveChannelRes(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_ = global::Base.ResultCode.True;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "channel_id" field.</summary>
    public const int ChannelIdFieldNumber = 2;
    private string channelId_ = "";
    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 3;
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as MoveChannelRes);
    }

    public bool Equals(MoveChannelRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (ChannelId != other.ChannelId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != global::Base.ResultCode.True) hash ^= ResultCode.GetHashCode();
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != global::Base.ResultCode.True) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (ChannelId.Length != 0) {
        // Tag 18 is field 2 with wire type 2; the string follows as a length prefix and UTF-8
        // bytes.
        output.WriteRawTag(18);
        output.WriteString(ChannelId);
      }
      // Fields are written in field-number order (1, 2, 3), though a reader may accept them in any
      // order.
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != global::Base.ResultCode.True) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (ChannelId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(MoveChannelRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != global::Base.ResultCode.True) {
        ResultCode = other.ResultCode;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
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
            ResultCode = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            ChannelId = input.ReadString();
            break;
          }
          // Tag 26 is field 3, length-delimited; here it carries Payload, while in
          // GetChannelListRes tag 18 carries strings.
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Must stay equal to case 26 above; field 3 of this message uses tag 26, not the 18 used by
    /// MoveChannelReq.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class MoveChannelNoti : pb::IMessage<MoveChannelNoti> {
    /// <summary>
    /// Notification with the same wire layout as MoveChannelReq: ChannelId under tag 10, Payload
    /// under tag 18.
    /// </summary>
    private static readonly pb::MessageParser<MoveChannelNoti> _parser = new pb::MessageParser<MoveChannelNoti>(() => new MoveChannelNoti());
    public static pb::MessageParser<MoveChannelNoti> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[29]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MoveChannelNoti() {
      OnConstruction();
    }

    partial void OnConstruction();

    public MoveChannelNoti(MoveChannelNoti other) : this() {
      channelId_ = other.channelId_;
      payload_ = other.payload_.Clone();
    }

    public MoveChannelNoti Clone() {
      return new MoveChannelNoti(this);
    }

    /// <summary>Field number for the "channel_id" field.</summary>
    public const int ChannelIdFieldNumber = 1;
    private string channelId_ = "";
    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as MoveChannelNoti);
    }

    public bool Equals(MoveChannelNoti other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChannelId != other.ChannelId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ChannelId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ChannelId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ChannelId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(MoveChannelNoti other) {
      if (other == null) {
        return;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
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
          case 10: {
            ChannelId = input.ReadString();
            break;
          }
          case 18: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class GetChannelListReq : pb::IMessage<GetChannelListReq> {
    /// <summary>
    /// Request holding only ServiceId; an empty ServiceId serializes to zero bytes.
    /// </summary>
    private static readonly pb::MessageParser<GetChannelListReq> _parser = new pb::MessageParser<GetChannelListReq>(() => new GetChannelListReq());
    public static pb::MessageParser<GetChannelListReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[30]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetChannelListReq() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GetChannelListReq(GetChannelListReq other) : this() {
      serviceId_ = other.serviceId_;
    }

    public GetChannelListReq Clone() {
      return new GetChannelListReq(this);
    }

    /// <summary>Field number for the "service_id" field.</summary>
    public const int ServiceIdFieldNumber = 1;
    private string serviceId_ = "";
    public string ServiceId {
      get { return serviceId_; }
      set {
        serviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GetChannelListReq);
    }

    public bool Equals(GetChannelListReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ServiceId != other.ServiceId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ServiceId.Length != 0) hash ^= ServiceId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ServiceId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ServiceId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServiceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServiceId);
      }
      return size;
    }

    public void MergeFrom(GetChannelListReq other) {
      if (other == null) {
        return;
      }
      // ServiceId is copied only when non-empty; merging an empty request changes nothing.
      if (other.ServiceId.Length != 0) {
        ServiceId = other.ServiceId;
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
            ServiceId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class GetChannelListRes : pb::IMessage<GetChannelListRes> {
    /// <summary>
    /// Response listing channel identifiers as plain strings in the order received.
    /// </summary>
    private static readonly pb::MessageParser<GetChannelListRes> _parser = new pb::MessageParser<GetChannelListRes>(() => new GetChannelListRes());
    public static pb::MessageParser<GetChannelListRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[31]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetChannelListRes() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GetChannelListRes(GetChannelListRes other) : this() {
      resultCode_ = other.resultCode_;
      channelList_ = other.channelList_.Clone();
    }

    public GetChannelListRes Clone() {
      return new GetChannelListRes(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_ = global::Base.ResultCode.True;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "channel_list" field.</summary>
    public const int ChannelListFieldNumber = 2;
    private readonly pbc::RepeatedField<string> channelList_ = new pbc::RepeatedField<string>();
    public pbc::RepeatedField<string> ChannelList {
      get { return channelList_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetChannelListRes);
    }

    public bool Equals(GetChannelListRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if(!channelList_.Equals(other.channelList_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != global::Base.ResultCode.True) hash ^= ResultCode.GetHashCode();
      hash ^= channelList_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != global::Base.ResultCode.True) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      // Each channel name is its own tag-18 entry, since strings are never packed. An empty name
      // still costs two bytes: the tag and a zero length.
      channelList_.WriteTo(output, _repeated_channelList_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != global::Base.ResultCode.True) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      // Each entry costs a tag byte, a length varint and its UTF-8 bytes. ["a", "bc"] gives 3 + 4
      // = 7 bytes.
      size += channelList_.CalculateSize(_repeated_channelList_codec);
      return size;
    }

    public void MergeFrom(GetChannelListRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != global::Base.ResultCode.True) {
        ResultCode = other.ResultCode;
      }
      // Names are appended without removing duplicates.
      channelList_.Add(other.channelList_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ResultCode = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            channelList_.AddEntriesFrom(input, _repeated_channelList_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// The tag must stay equal to case 18 in MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_channelList_codec
        = pb::FieldCodec.ForString(18);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class GetChannelInfoReq : pb::IMessage<GetChannelInfoReq> {
    /// <summary>
    /// Request naming both a service and a channel, with optional Payload messages.
    /// </summary>
    private static readonly pb::MessageParser<GetChannelInfoReq> _parser = new pb::MessageParser<GetChannelInfoReq>(() => new GetChannelInfoReq());
    public static pb::MessageParser<GetChannelInfoReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[32]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetChannelInfoReq() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GetChannelInfoReq(GetChannelInfoReq other) : this() {
      serviceId_ = other.serviceId_;
      channelId_ = other.channelId_;
      payload_ = other.payload_.Clone();
    }

    public GetChannelInfoReq Clone() {
      return new GetChannelInfoReq(this);
    }

    /// <summary>Field number for the "service_id" field.</summary>
    public const int ServiceIdFieldNumber = 1;
    private string serviceId_ = "";
    public string ServiceId {
      get { return serviceId_; }
      set {
        serviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "channel_id" field.</summary>
    public const int ChannelIdFieldNumber = 2;
    private string channelId_ = "";
    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 3;
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetChannelInfoReq);
    }

    public bool Equals(GetChannelInfoReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ServiceId != other.ServiceId) return false;
      // Both ids must match; an empty id equals only another empty id.
      if (ChannelId != other.ChannelId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ServiceId.Length != 0) hash ^= ServiceId.GetHashCode();
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ServiceId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ServiceId);
      }
      if (ChannelId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ChannelId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ServiceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServiceId);
      }
      if (ChannelId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(GetChannelInfoReq other) {
      if (other == null) {
        return;
      }
      if (other.ServiceId.Length != 0) {
        ServiceId = other.ServiceId;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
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
          case 10: {
            // A repeated tag 10 or 18 overwrites the earlier string; the last value read wins.
            ServiceId = input.ReadString();
            break;
          }
          case 18: {
            ChannelId = input.ReadString();
            break;
          }
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
  }

}

#endregion Designer generated code
