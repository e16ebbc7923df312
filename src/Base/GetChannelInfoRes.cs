/*
 * Holds a response message with a result code and a list of Payload entries, and serializes,
 * sizes, compares, copies and merges it in the protobuf binary format. WriteTo and CalculateSize
 * must skip the same fields so that the computed size matches the bytes written; both leave out a
 * ResultCode of True and write every payload. MergeFrom(CodedInputStream) reads the same two tags
 * back and appends payloads, so parsing into an existing instance adds to its list instead of
 * replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  ///クライアント間情報取得レスポンス
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class GetChannelInfoRes : pb::IMessage<GetChannelInfoRes> {
    private static readonly pb::MessageParser<GetChannelInfoRes> _parser = new pb::MessageParser<GetChannelInfoRes>(() => new GetChannelInfoRes());
    public static pb::MessageParser<GetChannelInfoRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in the generated reflection data for this proto
      // file, so it follows the message order there.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[33]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    ///クエリーリザルト(正常終了ならOK)
    /// </summary>
    public const int ResultCodeFieldNumber = 1;
    /// <summary>
    /// True is the proto3 default. It is never written to the wire, so an absent field reads back as
    /// True.
    /// </summary>
    private global::Base.ResultCode resultCode_ = global::Base.ResultCode.True;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>
    ///以下チャンネル、クライアント毎に送信する情報
    ///配列長がチャンネル、クライアントの数になる
    /// </summary>
    public const int PayloadFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public GetChannelInfoRes() {
    }

    public GetChannelInfoRes(GetChannelInfoRes other) : this() {
      resultCode_ = other.resultCode_;
      // The copy gets its own list, so adding or removing payloads on one instance leaves the
      // other's list unchanged.
      payload_ = other.payload_.Clone();
    }

    public GetChannelInfoRes Clone() {
      return new GetChannelInfoRes(this);
    }

    public override bool Equals(object other) {
      return Equals(other as GetChannelInfoRes);
    }

    public bool Equals(GetChannelInfoRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      // RepeatedField equality compares the count and then the elements in order, so the same
      // payloads in a different order are unequal.
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // True is left out of the hash so that it matches WriteTo, which also skips the default.
      if (ResultCode != global::Base.ResultCode.True) hash ^= ResultCode.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != global::Base.ResultCode.True) {
        // Tag 8 is field 1 with the varint wire type: (1 << 3) | 0 = 8.
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != global::Base.ResultCode.True) {
        // One byte for tag 8 plus the varint length of the enum value; a value of 3 gives 1 + 1 =
        // 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(GetChannelInfoRes other) {
      if (other == null) {
        return;
      }
      // A default True in other never overwrites a result already set here. Payloads are appended,
      // not replaced.
      if (other.ResultCode != global::Base.ResultCode.True) {
        ResultCode = other.ResultCode;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Tags for fields this class
      // does not know are skipped rather than failing the parse.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
