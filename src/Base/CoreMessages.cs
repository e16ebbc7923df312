/*
 * Defines protobuf message classes for one protocol: a Header of routing and size fields, a
 * Payload holding a command string, raw bytes and a priority, a MultiMessage that batches Payloads
 * with an optional reply, empty Ping and Pong, and request/response pairs for authentication,
 * login and logout. Every class follows the same cycle. Its static Parser builds an empty instance
 * and fills it through MergeFrom(CodedInputStream). WriteTo emits only fields that differ from
 * their default, and CalculateSize must add up exactly the bytes WriteTo produces. Payload is
 * embedded as a repeated field in five of the other classes and as the single Reply of
 * MultiMessage. Scalar fields signal absence by their default value (0, false, empty), while Reply
 * signals absence by null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class Header : pb::IMessage<Header> {
    /// <summary>
    /// Shared by every parse: the factory yields a blank Header, which the parser then fills
    /// through MergeFrom(CodedInputStream), so any field absent from the input keeps its default.
    /// </summary>
    private static readonly pb::MessageParser<Header> _parser = new pb::MessageParser<Header>(() => new Header());
    public static pb::MessageParser<Header> Parser { get { return _parser; } }

    /// <summary>
    /// Read on each access from the file-level descriptor that BaseReflection exposes;
    /// JsonFormatter in ToString depends on it to name the fields.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[2]; }
    }

    /// <summary>
    /// Explicit interface implementation, so code holding only an IMessage gets the same descriptor
    /// as the static property.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Field numbers fix the wire tags as (number &lt;&lt; 3) | wire type. BodySize (1, varint type
    /// 0) is written as tag 8, and MsgName (2, length-delimited type 2) as tag 18. Changing a
    /// number breaks compatibility with data already encoded.
    /// </summary>
    public const int BodySizeFieldNumber = 1;
    private int bodySize_;

    public const int MsgNameFieldNumber = 2;
    private string msgName_ = "";

    public const int ServiceFieldNumber = 3;
    private string service_ = "";

    public const int SubidFieldNumber = 4;
    private string subid_ = "";

    /// <summary>
    /// Numbering jumps from 4 to 6, so an incoming field 5 matches no case in
    /// MergeFrom(CodedInputStream) and is skipped. Seq's tag is (6 &lt;&lt; 3) | 0 = 48.
    /// </summary>
    public const int SeqFieldNumber = 6;
    private int seq_;

    public const int TimeoutFieldNumber = 7;
    private int timeout_;

    public const int UncompressSizeFieldNumber = 8;
    private int uncompressSize_;

    public const int ErrorCodeFieldNumber = 9;
    /// <summary>
    /// Holds the enum's zero value until set; every serialization method below treats zero as
    /// unset.
    /// </summary>
    private global::Base.ErrorCode errorCode_;

    public Header() {
    }

    /// <summary>
    /// Copies each field by assignment. Ints and the enum are values and strings are immutable, so
    /// the copy shares nothing that can change under the original.
    /// </summary>
    public Header(Header other) : this() {
      bodySize_ = other.bodySize_;
      msgName_ = other.msgName_;
      service_ = other.service_;
      subid_ = other.subid_;
      seq_ = other.seq_;
      timeout_ = other.timeout_;
      uncompressSize_ = other.uncompressSize_;
      errorCode_ = other.errorCode_;
    }

    /// <summary>
    /// Public route to the copy constructor; the result can be modified without affecting this
    /// instance.
    /// </summary>
    public Header Clone() {
      return new Header(this);
    }

    public int BodySize {
      get { return bodySize_; }
      set {
        bodySize_ = value;
      }
    }

    public string MsgName {
      get { return msgName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. This keeps every string field
        // non-null, so the Length checks elsewhere need no null test.
        msgName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string Service {
      get { return service_; }
      set {
        service_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string Subid {
      get { return subid_; }
      set {
        subid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int Seq {
      get { return seq_; }
      set {
        seq_ = value;
      }
    }

    public int Timeout {
      get { return timeout_; }
      set {
        timeout_ = value;
      }
    }

    public int UncompressSize {
      get { return uncompressSize_; }
      set {
        uncompressSize_ = value;
      }
    }

    public global::Base.ErrorCode ErrorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    /// <summary>
    /// The 'as' cast turns any non-Header argument into null, which then compares unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as Header);
    }

    /// <summary>
    /// Reference checks short-circuit null and self. Otherwise every field must match by value,
    /// with strings compared by ordinal content through the overloaded operator.
    /// </summary>
    public bool Equals(Header other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BodySize != other.BodySize) return false;
      if (MsgName != other.MsgName) return false;
      if (Service != other.Service) return false;
      if (Subid != other.Subid) return false;
      if (Seq != other.Seq) return false;
      if (Timeout != other.Timeout) return false;
      if (UncompressSize != other.UncompressSize) return false;
      if (ErrorCode != other.ErrorCode) return false;
      return true;
    }

    /// <summary>
    /// XORs the hash of each non-default field into a seed of 1, so an all-default Header hashes to
    /// 1. An Int32 hash is the value itself, so Seq = 5 and Timeout = 5 cancel out and hash like
    /// neither being set. Such collisions are allowed, because Equals still decides equality.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (BodySize != 0) hash ^= BodySize.GetHashCode();
      if (MsgName.Length != 0) hash ^= MsgName.GetHashCode();
      if (Service.Length != 0) hash ^= Service.GetHashCode();
      if (Subid.Length != 0) hash ^= Subid.GetHashCode();
      if (Seq != 0) hash ^= Seq.GetHashCode();
      if (Timeout != 0) hash ^= Timeout.GetHashCode();
      if (UncompressSize != 0) hash ^= UncompressSize.GetHashCode();
      if (ErrorCode != 0) hash ^= ErrorCode.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Produces JSON text for diagnostics; the wire encoding comes only from WriteTo.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order and skips any field equal to its default, so
    /// an all-default Header encodes to zero bytes. Every condition here must mirror CalculateSize,
    /// or the declared size and the written bytes will disagree.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (BodySize != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BodySize);
      }
      if (MsgName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(MsgName);
      }
      if (Service.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Service);
      }
      if (Subid.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Subid);
      }
      if (Seq != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Seq);
      }
      if (Timeout != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Timeout);
      }
      if (UncompressSize != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(UncompressSize);
      }
      // Enums are written as their int value in varint form; tag 72 is (9 << 3) | 0.
      if (ErrorCode != 0) {
        output.WriteRawTag(72);
        output.WriteEnum((int) ErrorCode);
      }
    }

    /// <summary>
    /// Each present field costs one tag byte, since every tag here is below 128, plus its encoded
    /// value. Seq = 300 needs a two-byte varint, so 3 bytes; MsgName "abc" needs one length byte
    /// plus 3, so 5 bytes. A negative int32 is sign-extended to a 10-byte varint, so Seq = -1 costs
    /// 11 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BodySize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BodySize);
      }
      if (MsgName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MsgName);
      }
      if (Service.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Service);
      }
      if (Subid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Subid);
      }
      if (Seq != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seq);
      }
      if (Timeout != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Timeout);
      }
      if (UncompressSize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UncompressSize);
      }
      if (ErrorCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCode);
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields that are non-default in other, so a merge can overwrite a value but
    /// never reset one to 0 or empty. A null other is a no-op.
    /// </summary>
    public void MergeFrom(Header other) {
      if (other == null) {
        return;
      }
      if (other.BodySize != 0) {
        BodySize = other.BodySize;
      }
      if (other.MsgName.Length != 0) {
        MsgName = other.MsgName;
      }
      if (other.Service.Length != 0) {
        Service = other.Service;
      }
      if (other.Subid.Length != 0) {
        Subid = other.Subid;
      }
      if (other.Seq != 0) {
        Seq = other.Seq;
      }
      if (other.Timeout != 0) {
        Timeout = other.Timeout;
      }
      if (other.UncompressSize != 0) {
        UncompressSize = other.UncompressSize;
      }
      if (other.ErrorCode != 0) {
        ErrorCode = other.ErrorCode;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input and dispatches on the full tag value.
    /// A known field number arriving with an unexpected wire type therefore falls to default and is
    /// skipped, and a field that repeats overwrites the earlier value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown fields are consumed and discarded rather than stored, so re-encoding this
          // Header drops them.
          default:
            input.SkipLastField();
            break;
          case 8: {
            BodySize = input.ReadInt32();
            break;
          }
          case 18: {
            MsgName = input.ReadString();
            break;
          }
          case 26: {
            Service = input.ReadString();
            break;
          }
          case 34: {
            Subid = input.ReadString();
            break;
          }
          case 48: {
            Seq = input.ReadInt32();
            break;
          }
          case 56: {
            Timeout = input.ReadInt32();
            break;
          }
          case 64: {
            UncompressSize = input.ReadInt32();
            break;
          }
          case 72: {
            // Assigns the field directly. Any int read is cast to the enum without a range check,
            // so values outside the declared members survive as raw numbers.
            errorCode_ = (global::Base.ErrorCode) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class Payload : pb::IMessage<Payload> {
    /// <summary>
    /// Used directly and by the repeated-field codecs of the other messages to decode each embedded
    /// Payload.
    /// </summary>
    private static readonly pb::MessageParser<Payload> _parser = new pb::MessageParser<Payload>(() => new Payload());
    public static pb::MessageParser<Payload> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 3 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Command (1) and Data (2) are length-delimited, giving tags 10 and 18; Priority (3) is a
    /// varint, giving tag 24.
    /// </summary>
    public const int CommandFieldNumber = 1;
    private string command_ = "";

    public const int DataFieldNumber = 2;
    /// <summary>
    /// ByteString is immutable. Starting from Empty keeps Data non-null and lets Length checks
    /// stand in for presence.
    /// </summary>
    private pb::ByteString data_ = pb::ByteString.Empty;

    public const int PriorityFieldNumber = 3;
    private int priority_;

    public Payload() {
    }

    /// <summary>
    /// Data is copied by reference, and since a ByteString cannot be modified, the clone and the
    /// original still behave independently.
    /// </summary>
    public Payload(Payload other) : this() {
      command_ = other.command_;
      data_ = other.data_;
      priority_ = other.priority_;
    }

    public Payload Clone() {
      return new Payload(this);
    }

    public string Command {
      get { return command_; }
      set {
        command_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Rejects null like the string setters. To clear Data, assign ByteString.Empty, which WriteTo
    /// then omits.
    /// </summary>
    public pb::ByteString Data {
      get { return data_; }
      set {
        data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int Priority {
      get { return priority_; }
      set {
        priority_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Payload);
    }

    /// <summary>
    /// Data is compared with ByteString's == operator, which compares byte content, not identity.
    /// </summary>
    public bool Equals(Payload other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Command != other.Command) return false;
      if (Data != other.Data) return false;
      if (Priority != other.Priority) return false;
      return true;
    }

    /// <summary>
    /// Same XOR scheme as Header. ByteString's hash is computed from its bytes, so equal contents
    /// hash equally.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Command.Length != 0) hash ^= Command.GetHashCode();
      if (Data.Length != 0) hash ^= Data.GetHashCode();
      if (Priority != 0) hash ^= Priority.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Empty Command, empty Data and zero Priority are not written, so an all-default Payload is
    /// zero bytes long. Inside a MultiMessage it still appears as a tag plus a zero length.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Command.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Command);
      }
      if (Data.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(Data);
      }
      if (Priority != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Priority);
      }
    }

    /// <summary>
    /// ComputeBytesSize includes the length prefix. Data of 200 bytes needs a two-byte length, so
    /// the field costs 1 + 2 + 200 = 203 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Command.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Command);
      }
      if (Data.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      if (Priority != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Priority);
      }
      return size;
    }

    /// <summary>
    /// A non-empty Command or Data in other replaces this one wholesale; bytes are never
    /// concatenated.
    /// </summary>
    public void MergeFrom(Payload other) {
      if (other == null) {
        return;
      }
      if (other.Command.Length != 0) {
        Command = other.Command;
      }
      if (other.Data.Length != 0) {
        Data = other.Data;
      }
      if (other.Priority != 0) {
        Priority = other.Priority;
      }
    }

    /// <summary>
    /// Same tag loop as Header; a repeated Data field keeps only the last value read.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Command = input.ReadString();
            break;
          }
          case 18: {
            Data = input.ReadBytes();
            break;
          }
          case 24: {
            Priority = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class MultiMessage : pb::IMessage<MultiMessage> {
    private static readonly pb::MessageParser<MultiMessage> _parser = new pb::MessageParser<MultiMessage>(() => new MultiMessage());
    public static pb::MessageParser<MultiMessage> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int PayloadFieldNumber = 1;
    /// <summary>
    /// Codec for field 1 with tag 10 ((1 &lt;&lt; 3) | 2). Each element is written as its own tag
    /// plus a length-prefixed Payload, and the same codec decodes them back through Payload.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(10, global::Base.Payload.Parser);
    /// <summary>
    /// Readonly and created up front, so the list is never null; callers change its contents
    /// through the Payload property and cannot replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();

    public const int ReplyFieldNumber = 2;
    /// <summary>
    /// Unlike the scalar fields, presence is tracked by reference: null means no reply, and nothing
    /// is written for it.
    /// </summary>
    private global::Base.Payload reply_;

    public MultiMessage() {
    }

    /// <summary>
    /// The list is copied through RepeatedField.Clone into a new container, and Reply through
    /// Payload.Clone when present. Adding or removing entries on the copy leaves the original's
    /// list unchanged.
    /// </summary>
    public MultiMessage(MultiMessage other) : this() {
      payload_ = other.payload_.Clone();
      Reply = other.reply_ != null ? other.Reply.Clone() : null;
    }

    public MultiMessage Clone() {
      return new MultiMessage(this);
    }

    /// <summary>
    /// Getter only; the list object stays the same for the life of the message.
    /// </summary>
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public global::Base.Payload Reply {
      get { return reply_; }
      set {
        reply_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as MultiMessage);
    }

    /// <summary>
    /// The lists must match in length and element order. object.Equals treats two null replies as
    /// equal, and one null and one set as unequal.
    /// </summary>
    public bool Equals(MultiMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!payload_.Equals(other.payload_)) return false;
      if (!object.Equals(Reply, other.Reply)) return false;
      return true;
    }

    /// <summary>
    /// The list's hash is always mixed in, even when the list is empty, while Reply contributes
    /// only when present.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      hash ^= payload_.GetHashCode();
      if (reply_ != null) hash ^= Reply.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Repeated entries go first as field 1, then Reply under tag 18. WriteMessage prefixes the
    /// Payload with its length, so an empty but non-null Reply still writes two bytes: the tag and
    /// a zero length.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      payload_.WriteTo(output, _repeated_payload_codec);
      if (reply_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Reply);
      }
    }

    /// <summary>
    /// ComputeMessageSize counts the Payload's own CalculateSize plus its length prefix. A Reply
    /// with Command "go" costs 1 + 1 + (1 + 1 + 2) = 6 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (reply_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reply);
      }
      return size;
    }

    /// <summary>
    /// Entries from other are appended after this message's own and are not deduplicated. Reply is
    /// merged field by field into the existing Payload, or into a new one, so fields set here but
    /// default in other survive.
    /// </summary>
    public void MergeFrom(MultiMessage other) {
      if (other == null) {
        return;
      }
      payload_.Add(other.payload_);
      if (other.reply_ != null) {
        if (reply_ == null) {
          reply_ = new global::Base.Payload();
        }
        Reply.MergeFrom(other.Reply);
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
            // Each tag-10 occurrence adds one decoded Payload, so the order on the wire becomes
            // the list order.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          // A second Reply on the wire merges into the first instead of replacing it, matching
          // MergeFrom(MultiMessage).
          case 18: {
            if (reply_ == null) {
              reply_ = new global::Base.Payload();
            }
            input.ReadMessage(reply_);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class Ping : pb::IMessage<Ping> {
    /// <summary>
    /// Ping carries no fields. It encodes to zero bytes, each instance equals every other Ping, and
    /// every instance hashes to 1.
    /// </summary>
    private static readonly pb::MessageParser<Ping> _parser = new pb::MessageParser<Ping>(() => new Ping());
    public static pb::MessageParser<Ping> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Ping() {
    }

    /// <summary>
    /// Nothing to copy; Clone still returns a distinct instance.
    /// </summary>
    public Ping(Ping other) : this() {
    }

    public Ping Clone() {
      return new Ping(this);
    }

    public override bool Equals(object other) {
      return Equals(other as Ping);
    }

    public bool Equals(Ping other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes nothing, matching the 0 returned by CalculateSize.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(Ping other) {
      if (other == null) {
        return;
      }
    }

    /// <summary>
    /// Any field present in the input is skipped, so parsing data with extra fields still succeeds
    /// and keeps nothing.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class Pong : pb::IMessage<Pong> {
    /// <summary>
    /// Same shape as Ping: no fields, a zero-byte encoding, and all instances equal with hash 1.
    /// The bytes alone therefore cannot tell a Pong from a Ping.
    /// </summary>
    private static readonly pb::MessageParser<Pong> _parser = new pb::MessageParser<Pong>(() => new Pong());
    public static pb::MessageParser<Pong> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 6 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Pong() {
    }

    public Pong(Pong other) : this() {
    }

    public Pong Clone() {
      return new Pong(this);
    }

    public override bool Equals(object other) {
      return Equals(other as Pong);
    }

    /// <summary>
    /// Any non-null Pong equals this one, since there are no fields to compare.
    /// </summary>
    public bool Equals(Pong other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(Pong other) {
      if (other == null) {
        return;
      }
    }

    /// <summary>
    /// Reads and discards every field until the end of input.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class AuthenticationReq : pb::IMessage<AuthenticationReq> {
    /// <summary>
    /// Decodes an authentication request: four strings followed by any number of Payload entries.
    /// </summary>
    private static readonly pb::MessageParser<AuthenticationReq> _parser = new pb::MessageParser<AuthenticationReq>(() => new AuthenticationReq());
    public static pb::MessageParser<AuthenticationReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[7]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// String fields 1 to 4 use tags 10, 18, 26 and 34; the repeated Payload field 5 uses tag 42.
    /// </summary>
    public const int AccountIdFieldNumber = 1;
    private string accountId_ = "";

    public const int PasswordFieldNumber = 2;
    private string password_ = "";

    public const int CidFieldNumber = 3;
    private string cid_ = "";

    public const int DeviceIdFieldNumber = 4;
    private string deviceId_ = "";

    public const int PayloadFieldNumber = 5;
    /// <summary>
    /// Tag 42 must equal the case label in MergeFrom(CodedInputStream). Otherwise entries would be
    /// written under one tag and skipped as unknown on read.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(42, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();

    public AuthenticationReq() {
    }

    /// <summary>
    /// Strings are shared immutable references; only the Payload list gets a new container through
    /// Clone.
    /// </summary>
    public AuthenticationReq(AuthenticationReq other) : this() {
      accountId_ = other.accountId_;
      password_ = other.password_;
      cid_ = other.cid_;
      deviceId_ = other.deviceId_;
      payload_ = other.payload_.Clone();
    }

    public AuthenticationReq Clone() {
      return new AuthenticationReq(this);
    }

    public string AccountId {
      get { return accountId_; }
      set {
        accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Rejects null like the other strings; an empty value counts as unset and is not written.
    /// </summary>
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string Cid {
      get { return cid_; }
      set {
        cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as AuthenticationReq);
    }

    /// <summary>
    /// All four strings must match exactly (ordinal, case-sensitive), and the Payload lists must
    /// match element by element in order.
    /// </summary>
    public bool Equals(AuthenticationReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AccountId != other.AccountId) return false;
      if (Password != other.Password) return false;
      if (Cid != other.Cid) return false;
      if (DeviceId != other.DeviceId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    /// <summary>
    /// The list hash is always included; each string only when non-empty.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (AccountId.Length != 0) hash ^= AccountId.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (Cid.Length != 0) hash ^= Cid.GetHashCode();
      if (DeviceId.Length != 0) hash ^= DeviceId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the strings in field order, then every Payload entry; entries are written even when
    /// all strings are empty.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (AccountId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(AccountId);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Password);
      }
      if (Cid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Cid);
      }
      if (DeviceId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(DeviceId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    /// <summary>
    /// The repeated field's size sums, over the entries, the tag byte, the length prefix and the
    /// Payload size; an empty list adds 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (AccountId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountId);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (Cid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Cid);
      }
      if (DeviceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// Non-empty strings overwrite, and Payload entries are appended, so merging the same request
    /// twice doubles the list.
    /// </summary>
    public void MergeFrom(AuthenticationReq other) {
      if (other == null) {
        return;
      }
      if (other.AccountId.Length != 0) {
        AccountId = other.AccountId;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
      }
      if (other.Cid.Length != 0) {
        Cid = other.Cid;
      }
      if (other.DeviceId.Length != 0) {
        DeviceId = other.DeviceId;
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
            AccountId = input.ReadString();
            break;
          }
          case 18: {
            Password = input.ReadString();
            break;
          }
          case 26: {
            Cid = input.ReadString();
            break;
          }
          case 34: {
            DeviceId = input.ReadString();
            break;
          }
          // Each occurrence of tag 42 appends one Payload.
          case 42: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class AuthenticationRes : pb::IMessage<AuthenticationRes> {
    /// <summary>
    /// Decodes a result code, an account id string and repeated Payload entries.
    /// </summary>
    private static readonly pb::MessageParser<AuthenticationRes> _parser = new pb::MessageParser<AuthenticationRes>(() => new AuthenticationRes());
    public static pb::MessageParser<AuthenticationRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 8 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[8]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// ResultCode (1) is a varint enum with tag 8; AccountId (2) uses tag 18 and Payload (3) uses
    /// tag 26.
    /// </summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_;

    public const int AccountIdFieldNumber = 2;
    private string accountId_ = "";

    public const int PayloadFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();

    public AuthenticationRes() {
    }

    /// <summary>
    /// Value fields are assigned and the list is cloned into a new container, as in
    /// AuthenticationReq.
    /// </summary>
    public AuthenticationRes(AuthenticationRes other) : this() {
      resultCode_ = other.resultCode_;
      accountId_ = other.accountId_;
      payload_ = other.payload_.Clone();
    }

    public AuthenticationRes Clone() {
      return new AuthenticationRes(this);
    }

    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    public string AccountId {
      get { return accountId_; }
      set {
        accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as AuthenticationRes);
    }

    public bool Equals(AuthenticationRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (AccountId != other.AccountId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (AccountId.Length != 0) hash ^= AccountId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// A zero ResultCode is omitted, so a receiver that reads no field 1 sees the enum's zero
    /// member.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (AccountId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AccountId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    /// <summary>
    /// Enum size follows the int32 rule: small non-negative values take one byte, negative ones
    /// take ten.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (AccountId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// A ResultCode of zero in other cannot overwrite a non-zero one here.
    /// </summary>
    public void MergeFrom(AuthenticationRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.AccountId.Length != 0) {
        AccountId = other.AccountId;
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
          // Sets the field directly, bypassing the setter; the cast keeps unrecognised numbers as
          // they are.
          case 8: {
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            AccountId = input.ReadString();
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

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class LoginReq : pb::IMessage<LoginReq> {
    /// <summary>
    /// Decodes a login request: three identifier strings and repeated Payload entries.
    /// </summary>
    private static readonly pb::MessageParser<LoginReq> _parser = new pb::MessageParser<LoginReq>(() => new LoginReq());
    public static pb::MessageParser<LoginReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[9]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Id, ChannelId and NodeId (fields 1 to 3) use tags 10, 18 and 26; Payload (4) uses tag 34.
    /// </summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";

    public const int ChannelIdFieldNumber = 2;
    private string channelId_ = "";

    public const int NodeIdFieldNumber = 3;
    private string nodeId_ = "";

    public const int PayloadFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(34, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();

    public LoginReq() {
    }

    /// <summary>
    /// Value fields are assigned and the list gets a fresh container through Clone.
    /// </summary>
    public LoginReq(LoginReq other) : this() {
      id_ = other.id_;
      channelId_ = other.channelId_;
      nodeId_ = other.nodeId_;
      payload_ = other.payload_.Clone();
    }

    public LoginReq Clone() {
      return new LoginReq(this);
    }

    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string NodeId {
      get { return nodeId_; }
      set {
        nodeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as LoginReq);
    }

    /// <summary>
    /// The strings are compared by ordinal content and the lists element by element in order.
    /// </summary>
    public bool Equals(LoginReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (ChannelId != other.ChannelId) return false;
      if (NodeId != other.NodeId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      if (NodeId.Length != 0) hash ^= NodeId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Empty identifiers are left off the wire, so a receiver cannot tell an empty Id from one
    /// never set.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (ChannelId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ChannelId);
      }
      if (NodeId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(NodeId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    /// <summary>
    /// Id "u1" with no other fields gives 1 + 1 + 2 = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (ChannelId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      if (NodeId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NodeId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// Payload entries accumulate across merges, while each identifier takes the last non-empty
    /// value.
    /// </summary>
    public void MergeFrom(LoginReq other) {
      if (other == null) {
        return;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
      }
      if (other.NodeId.Length != 0) {
        NodeId = other.NodeId;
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
            Id = input.ReadString();
            break;
          }
          case 18: {
            ChannelId = input.ReadString();
            break;
          }
          case 26: {
            NodeId = input.ReadString();
            break;
          }
          // Appends one entry for each tag-34 field read.
          case 34: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class LoginRes : pb::IMessage<LoginRes> {
    /// <summary>
    /// Decodes a login response: two enum codes, identifiers, a relogin flag, rejoin details with
    /// raw bytes, and repeated Payload entries.
    /// </summary>
    private static readonly pb::MessageParser<LoginRes> _parser = new pb::MessageParser<LoginRes>(() => new LoginRes());
    public static pb::MessageParser<LoginRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 10 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Tags in field order: 8 and 16 for the two enums, 26 for Id, 34 for Payload, 40 for the bool,
    /// then 50, 58, 66, 74 and 82 for the length-delimited fields 6 to 10.
    /// </summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_;

    public const int LoginCodeFieldNumber = 2;
    private global::Base.ResultCodeLogin loginCode_;

    public const int IdFieldNumber = 3;
    private string id_ = "";

    public const int PayloadFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(34, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();

    public const int IsReloginedFieldNumber = 5;
    /// <summary>
    /// False means unset; only true is ever written.
    /// </summary>
    private bool isRelogined_;

    public const int RejoinedRoomIdFieldNumber = 6;
    private string rejoinedRoomId_ = "";

    public const int RoomCommandFieldNumber = 7;
    private string roomCommand_ = "";

    public const int RoomRejoinPayloadFieldNumber = 8;
    /// <summary>
    /// Raw bytes that this class never interprets; empty means absent.
    /// </summary>
    private pb::ByteString roomRejoinPayload_ = pb::ByteString.Empty;

    public const int ChannelIdFieldNumber = 9;
    private string channelId_ = "";

    public const int ServiceIdFieldNumber = 10;
    private string serviceId_ = "";

    public LoginRes() {
    }

    /// <summary>
    /// Copies ten fields. The strings, enums, bool and ByteString are values or immutable, and the
    /// list is cloned into a new container.
    /// </summary>
    public LoginRes(LoginRes other) : this() {
      resultCode_ = other.resultCode_;
      loginCode_ = other.loginCode_;
      id_ = other.id_;
      payload_ = other.payload_.Clone();
      isRelogined_ = other.isRelogined_;
      rejoinedRoomId_ = other.rejoinedRoomId_;
      roomCommand_ = other.roomCommand_;
      roomRejoinPayload_ = other.roomRejoinPayload_;
      channelId_ = other.channelId_;
      serviceId_ = other.serviceId_;
    }

    public LoginRes Clone() {
      return new LoginRes(this);
    }

    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    public global::Base.ResultCodeLogin LoginCode {
      get { return loginCode_; }
      set {
        loginCode_ = value;
      }
    }

    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public bool IsRelogined {
      get { return isRelogined_; }
      set {
        isRelogined_ = value;
      }
    }

    public string RejoinedRoomId {
      get { return rejoinedRoomId_; }
      set {
        rejoinedRoomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string RoomCommand {
      get { return roomCommand_; }
      set {
        roomCommand_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public pb::ByteString RoomRejoinPayload {
      get { return roomRejoinPayload_; }
      set {
        roomRejoinPayload_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string ServiceId {
      get { return serviceId_; }
      set {
        serviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LoginRes);
    }

    /// <summary>
    /// RoomRejoinPayload is compared by byte content, and the Payload lists must match in order.
    /// </summary>
    public bool Equals(LoginRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (LoginCode != other.LoginCode) return false;
      if (Id != other.Id) return false;
      if(!payload_.Equals(other.payload_)) return false;
      if (IsRelogined != other.IsRelogined) return false;
      if (RejoinedRoomId != other.RejoinedRoomId) return false;
      if (RoomCommand != other.RoomCommand) return false;
      if (RoomRejoinPayload != other.RoomRejoinPayload) return false;
      if (ChannelId != other.ChannelId) return false;
      if (ServiceId != other.ServiceId) return false;
      return true;
    }

    /// <summary>
    /// The bool is mixed in only when true, so a false IsRelogined hashes like an absent one,
    /// consistent with WriteTo never writing false.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (LoginCode != 0) hash ^= LoginCode.GetHashCode();
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (IsRelogined != false) hash ^= IsRelogined.GetHashCode();
      if (RejoinedRoomId.Length != 0) hash ^= RejoinedRoomId.GetHashCode();
      if (RoomCommand.Length != 0) hash ^= RoomCommand.GetHashCode();
      if (RoomRejoinPayload.Length != 0) hash ^= RoomRejoinPayload.GetHashCode();
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      if (ServiceId.Length != 0) hash ^= ServiceId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// The repeated Payload field is written between Id (3) and IsRelogined (5) so the output stays
    /// in ascending field order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (LoginCode != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) LoginCode);
      }
      if (Id.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Id);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
      // Only true is encoded: tag 40, then a one-byte varint 1.
      if (IsRelogined != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsRelogined);
      }
      if (RejoinedRoomId.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(RejoinedRoomId);
      }
      if (RoomCommand.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(RoomCommand);
      }
      if (RoomRejoinPayload.Length != 0) {
        output.WriteRawTag(66);
        output.WriteBytes(RoomRejoinPayload);
      }
      if (ChannelId.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(ChannelId);
      }
      if (ServiceId.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(ServiceId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (LoginCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LoginCode);
      }
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      // A bool varint is always one byte, so with its tag the field costs a fixed 2 bytes.
      if (IsRelogined != false) {
        size += 1 + 1;
      }
      if (RejoinedRoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RejoinedRoomId);
      }
      if (RoomCommand.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomCommand);
      }
      if (RoomRejoinPayload.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(RoomRejoinPayload);
      }
      if (ChannelId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      if (ServiceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServiceId);
      }
      return size;
    }

    /// <summary>
    /// A merge cannot clear IsRelogined back to false or any string back to empty; only non-default
    /// values in other take effect.
    /// </summary>
    public void MergeFrom(LoginRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.LoginCode != 0) {
        LoginCode = other.LoginCode;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      payload_.Add(other.payload_);
      if (other.IsRelogined != false) {
        IsRelogined = other.IsRelogined;
      }
      if (other.RejoinedRoomId.Length != 0) {
        RejoinedRoomId = other.RejoinedRoomId;
      }
      if (other.RoomCommand.Length != 0) {
        RoomCommand = other.RoomCommand;
      }
      if (other.RoomRejoinPayload.Length != 0) {
        RoomRejoinPayload = other.RoomRejoinPayload;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
      }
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
          case 8: {
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          // LoginCode is an enum type separate from ResultCode; both are read as raw ints and
          // cast.
          case 16: {
            loginCode_ = (global::Base.ResultCodeLogin) input.ReadEnum();
            break;
          }
          case 26: {
            Id = input.ReadString();
            break;
          }
          case 34: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          case 40: {
            IsRelogined = input.ReadBool();
            break;
          }
          case 50: {
            RejoinedRoomId = input.ReadString();
            break;
          }
          case 58: {
            RoomCommand = input.ReadString();
            break;
          }
          // A repeated field 8 keeps only the last bytes read, with no concatenation.
          case 66: {
            RoomRejoinPayload = input.ReadBytes();
            break;
          }
          case 74: {
            ChannelId = input.ReadString();
            break;
          }
          case 82: {
            ServiceId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class LogoutReq : pb::IMessage<LogoutReq> {
    /// <summary>
    /// Decodes a logout request that holds a single Id string.
    /// </summary>
    private static readonly pb::MessageParser<LogoutReq> _parser = new pb::MessageParser<LogoutReq>(() => new LogoutReq());
    public static pb::MessageParser<LogoutReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 11 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int IdFieldNumber = 1;
    private string id_ = "";

    public LogoutReq() {
    }

    /// <summary>
    /// There is only one immutable string to copy.
    /// </summary>
    public LogoutReq(LogoutReq other) : this() {
      id_ = other.id_;
    }

    public LogoutReq Clone() {
      return new LogoutReq(this);
    }

    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LogoutReq);
    }

    public bool Equals(LogoutReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// An empty Id yields a zero-byte message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
    }

    /// <summary>
    /// Id "abc" costs 1 + 1 + 3 = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      return size;
    }

    public void MergeFrom(LogoutReq other) {
      if (other == null) {
        return;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
    }

    /// <summary>
    /// Any field other than tag 10 is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class LogoutRes : pb::IMessage<LogoutRes> {
    /// <summary>
    /// Decodes a logout response: a ResultCode and an Id string.
    /// </summary>
    private static readonly pb::MessageParser<LogoutRes> _parser = new pb::MessageParser<LogoutRes>(() => new LogoutRes());
    public static pb::MessageParser<LogoutRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 12 in the schema file's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[12]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// ResultCode (1) uses tag 8; Id (2) uses tag 18.
    /// </summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_;

    public const int IdFieldNumber = 2;
    private string id_ = "";

    public LogoutRes() {
    }

    public LogoutRes(LogoutRes other) : this() {
      resultCode_ = other.resultCode_;
      id_ = other.id_;
    }

    public LogoutRes Clone() {
      return new LogoutRes(this);
    }

    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LogoutRes);
    }

    public bool Equals(LogoutRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (Id != other.Id) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Both fields are omitted at their defaults, so a zero ResultCode with an empty Id encodes to
    /// nothing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (Id.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Id);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      return size;
    }

    /// <summary>
    /// Same merge rule as the other messages: only non-default values in other overwrite this
    /// message's fields.
    /// </summary>
    public void MergeFrom(LogoutRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Writes the field directly with an unchecked cast, as in the other enum cases.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            Id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
