/*
 * Defines a protocol-buffer schema of messages and enums, plus two message classes from it:
 * InternalConnect, which carries one bool result, and InternalSocketClose, which carries one
 * string reason. BaseReflection's static constructor turns an embedded Base64 schema into a
 * Protobuf FileDescriptor and binds each described message and enum to its CLR type and parser.
 * Each message class finds its own MessageDescriptor by its index in that descriptor's
 * MessageTypes list. The classes write, size, merge and parse themselves through the
 * Google.Protobuf stream types and follow proto3 rules: a field holding its default value (false
 * or an empty string) is not written, not counted in the size and not copied on merge. Reading any
 * Descriptor property runs the static constructor first, so no explicit setup call is needed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>Holder for reflection information generated from base.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BaseReflection {

    #region Descriptor
    /// <summary>File descriptor for base.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor if it has not run yet, so the value
      // returned is the descriptor built there.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor below; no other code shown writes to it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of any member of this class: it decodes the schema bytes,
    /// then registers the CLR types against them. If anything fails here, such as malformed bytes
    /// or a mismatch between the schema and the listed types, the exception comes back as a
    /// TypeInitializationException on every later access.
    /// </summary>
    static BaseReflection() {
      // The serialized schema is stored as Base64 text in chunks that are joined at run time.
      // Convert.FromBase64String throws FormatException if the text is not valid Base64. These
      // bytes must stay in step with the C# classes registered below, because the field names and
      // the message order both come from them.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgpiYXNlLnByb3RvEgRCYXNlIiEKD0ludGVybmFsQ29ubmVjdBIOCgZyZXN1",
            "bHQYASABKAgiJQoTSW50ZXJuYWxTb2NrZXRDbG9zZRIOCgZyZWFzb24YASAB",
            "KAkiqQEKBkhlYWRlchIRCglib2R5X3NpemUYASABKAUSEAoIbXNnX25hbWUY",
            "AiABKAkSDwoHc2VydmljZRgDIAEoCRINCgVzdWJpZBgEIAEoCRILCgNzZXEY",
            "BiABKAUSDwoHdGltZW91dBgHIAEoBRIXCg91bmNvbXByZXNzX3NpemUYCCAB",
            "KAUSIwoKZXJyb3JfY29kZRgJIAEoDjIPLkJhc2UuRXJyb3JDb2RlIjoKB1Bh",
            "eWxvYWQSDwoHY29tbWFuZBgBIAEoCRIMCgRkYXRhGAIgASgMEhAKCHByaW9y",
            "aXR5GAMgASgFIkwKDE11bHRpTWVzc2FnZRIeCgdwYXlsb2FkGAEgAygLMg0u",
            "QmFzZS5QYXlsb2FkEhwKBXJlcGx5GAIgASgLMg0uQmFzZS5QYXlsb2FkIgYK",
            "BFBpbmciBgoEUG9uZyJ5ChFBdXRoZW50aWNhdGlvblJlcRISCgphY2NvdW50",
            "X2lkGAEgASgJEhAKCHBhc3N3b3JkGAIgASgJEgsKA2NpZBgDIAEoCRIRCglk",
            "ZXZpY2VfaWQYBCABKAkSHgoHcGF5bG9hZBgFIAMoCzINLkJhc2UuUGF5bG9h",
            "ZCJuChFBdXRoZW50aWNhdGlvblJlcxIlCgtyZXN1bHRfY29kZRgBIAEoDjIQ",
            "LkJhc2UuUmVzdWx0Q29kZRISCgphY2NvdW50X2lkGAIgASgJEh4KB3BheWxv",
            "YWQYAyADKAsyDS5CYXNlLlBheWxvYWQiWwoITG9naW5SZXESCgoCaWQYASAB",
            "KAkSEgoKY2hhbm5lbF9pZBgCIAEoCRIPCgdub2RlX2lkGAMgASgJEh4KB3Bh",
            "eWxvYWQYBCADKAsyDS5CYXNlLlBheWxvYWQikgIKCExvZ2luUmVzEiUKC3Jl",
            "c3VsdF9jb2RlGAEgASgOMhAuQmFzZS5SZXN1bHRDb2RlEikKCmxvZ2luX2Nv",
            "ZGUYAiABKA4yFS5CYXNlLlJlc3VsdENvZGVMb2dpbhIKCgJpZBgDIAEoCRIe",
            "CgdwYXlsb2FkGAQgAygLMg0uQmFzZS5QYXlsb2FkEhQKDGlzX3JlbG9naW5l",
            "ZBgFIAEoCBIXCg9yZWpvaW5lZF9yb29tSWQYBiABKAkSFAoMcm9vbV9jb21t",
            "YW5kGAcgASgJEhsKE3Jvb21fcmVqb2luX3BheWxvYWQYCCABKAwSEgoKY2hh",
            "bm5lbF9pZBgJIAEoCRISCgpzZXJ2aWNlX2lkGAogASgJIhcKCUxvZ291dFJl",
            "cRIKCgJpZBgBIAEoCSI+CglMb2dvdXRSZXMSJQoLcmVzdWx0X2NvZGUYASAB",
            "KA4yEC5CYXNlLlJlc3VsdENvZGUSCgoCaWQYAiABKAkiSwoPRm9yY2VMb2dv",
            "dXROb3RpEhgKEGNvbm5lY3Rpb25fY2xvc2UYASABKAgSHgoHcGF5bG9hZBgC",
            "IAMoCzINLkJhc2UuUGF5bG9hZCJRCg1DcmVhdGVSb29tUmVxEg8KB3Jvb21f",
            "aWQYASABKAkSHgoHcGF5bG9hZBgCIAMoCzINLkJhc2UuUGF5bG9hZBIPCgdn",
            "YW1lX2lkGAMgASgJImcKDUNyZWF0ZVJvb21SZXMSJQoLcmVzdWx0X2NvZGUY",
            "ASABKA4yEC5CYXNlLlJlc3VsdENvZGUSDwoHcm9vbV9pZBgCIAEoCRIeCgdw",
            "YXlsb2FkGAMgAygLMg0uQmFzZS5QYXlsb2FkIk8KC0pvaW5Sb29tUmVxEg8K",
            "B3Jvb21faWQYASABKAkSHgoHcGF5bG9hZBgCIAMoCzINLkJhc2UuUGF5bG9h",
            "ZBIPCgdnYW1lX2lkGAMgASgJImUKC0pvaW5Sb29tUmVzEiUKC3Jlc3VsdF9j",
            "b2RlGAEgASgOMhAuQmFzZS5SZXN1bHRDb2RlEg8KB3Jvb21faWQYAiABKAkS",
            "HgoHcGF5bG9hZBgDIAMoCzINLkJhc2UuUGF5bG9hZCJiCg9BdXRvSm9pblJv",
            "b21SZXESDgoGcm9vbUlkGAEgASgJEg4KBmNyZWF0ZRgCIAEoCBIeCgdwYXls",
            "b2FkGAMgAygLMg0uQmFzZS5QYXlsb2FkEg8KB2dhbWVfaWQYBCABKAkilwEK",
            "D0F1dG9Kb2luUm9vbVJlcxIlCgtyZXN1bHRfY29kZRgBIAEoDjIQLkJhc2Uu",
            "UmVzdWx0Q29kZRIsCgpyZXN1bHRUeXBlGAIgASgOMhguQmFzZS5BdXRvSm9p",
            "blJlc3VsdFR5cGUSDwoHcm9vbV9pZBgDIAEoCRIeCgdwYXlsb2FkGAQgAygL",
            "Mg0uQmFzZS5QYXlsb2FkIlUKFE5hbWVkQXV0b0pvaW5Sb29tUmVxEgwKBG5h",
            "bWUYASABKAkSHgoHcGF5bG9hZBgCIAMoCzINLkJhc2UuUGF5bG9hZBIPCgdn",
            "YW1lX2lkGAMgASgJIpwBChROYW1lZEF1dG9Kb2luUm9vbVJlcxIlCgtyZXN1",
            "bHRfY29kZRgBIAEoDjIQLkJhc2UuUmVzdWx0Q29kZRIsCgpyZXN1bHRUeXBl",
            "GAIgASgOMhguQmFzZS5BdXRvSm9pblJlc3VsdFR5cGUSDwoHcm9vbV9pZBgD",
            "IAEoCRIeCgdwYXlsb2FkGAQgAygLMg0uQmFzZS5QYXlsb2FkIi4KDExlYXZl",
            "Um9vbVJlcRIeCgdwYXlsb2FkGAEgAygLMg0uQmFzZS5QYXlsb2FkImYKDExl",
            "YXZlUm9vbVJlcxIlCgtyZXN1bHRfY29kZRgBIAEoDjIQLkJhc2UuUmVzdWx0",
            "Q29kZRIPCgdyb29tX2lkGAIgASgJEh4KB3BheWxvYWQYAyADKAsyDS5CYXNl",
            "LlBheWxvYWQiRQoSRm9yY2VMZWF2ZVJvb21SZWN2Eg8KB3Jvb21faWQYASAB",
            "KAkSHgoHcGF5bG9hZBgCIAMoCzINLkJhc2UuUGF5bG9hZCItCgtTbmFwc2hv",
            "dFJlcRIeCgdwYXlsb2FkGAEgAygLMg0uQmFzZS5QYXlsb2FkIlQKC1NuYXBz",
            "aG90UmVzEiUKC3Jlc3VsdF9jb2RlGAEgASgOMhAuQmFzZS5SZXN1bHRDb2Rl",
            "Eh4KB3BheWxvYWQYAiADKAsyDS5CYXNlLlBheWxvYWQiQwoOTW92ZUNoYW5u",
            "ZWxSZXESEQoJY2hhbm5lbElkGAEgASgJEh4KB3BheWxvYWQYAiADKAsyDS5C",
            "YXNlLlBheWxvYWQiagoOTW92ZUNoYW5uZWxSZXMSJQoLcmVzdWx0X2NvZGUY",
            "ASABKA4yEC5CYXNlLlJlc3VsdENvZGUSEQoJY2hhbm5lbElkGAIgASgJEh4K",
            "B3BheWxvYWQYAyADKAsyDS5CYXNlLlBheWxvYWQiRAoPTW92ZUNoYW5uZWxO",
            "b3RpEhEKCWNoYW5uZWxJZBgBIAEoCRIeCgdwYXlsb2FkGAIgAygLMg0uQmFz",
            "ZS5QYXlsb2FkIicKEUdldENoYW5uZWxMaXN0UmVxEhIKCnNlcnZpY2VfaWQY",
            "ASABKAkiUAoRR2V0Q2hhbm5lbExpc3RSZXMSJQoLcmVzdWx0X2NvZGUYASAB",
            "KA4yEC5CYXNlLlJlc3VsdENvZGUSFAoMY2hhbm5lbF9saXN0GAIgAygJIlsK",
            "EUdldENoYW5uZWxJbmZvUmVxEhIKCnNlcnZpY2VfaWQYASABKAkSEgoKY2hh",
            "bm5lbF9pZBgCIAEoCRIeCgdwYXlsb2FkGAMgAygLMg0uQmFzZS5QYXlsb2Fk",
            "IloKEUdldENoYW5uZWxJbmZvUmVzEiUKC3Jlc3VsdF9jb2RlGAEgASgOMhAu",
            "QmFzZS5SZXN1bHRDb2RlEh4KB3BheWxvYWQYAiADKAsyDS5CYXNlLlBheWxv",
            "YWQqZQoJRXJyb3JDb2RlEgsKB1VOS05PV04QABIZChVMT0dJTkVEX09USEVS",
            "X1NFUlZJQ0UQARIXChNST09NX0RPRVNfTk9UX0VYSVNUEAISFwoTQUxSRUFE",
            "WV9KT0lORURfUk9PTRADKiwKClJlc3VsdENvZGUSCAoEVFJVRRAAEgkKBUZB",
            "TFNFEAESCQoFRVJST1IQAirwAQoPUmVzdWx0Q29kZUxvZ2luEhEKDUxPR0lO",
            "X1NVQ0NFU1MQABIWChJMT0dJTl9GQUlMX0NPTlRFTlQQARIkCiBMT0dJTl9G",
            "QUlMX0xPR0lORURfT1RIRVJfU0VSVklDRRACEiMKH0xPR0lOX0ZBSUxfTE9H",
            "SU5FRF9TQU1FX1NFUlZJQ0UQAxIgChxMT0dJTl9GQUlMX0lOVkFMSURfU0VS",
            "VklDRUlEEAQSHwobTE9HSU5fRkFJTF9JTlZBTElEX1VTRVJUWVBFEAUSJAog",
            "TE9HSU5fRkFJTF9MT0dJTkVEX09USEVSX0NIQU5ORUwQBio5ChJBdXRvSm9p",
            "blJlc3VsdFR5cGUSCgoGQ1JFQVRFEAASCAoESk9JThABEg0KCU5PVF9GT1VO",
            "RBACYgZwcm90bzM="));;;
      // The empty dependency array means the schema imports no other file. The first array lists
      // the top-level enum types. The second lists the message types, each with its parser and its
      // property names in field order. Positions must match the order in which the schema declares
      // them, because message classes look up their descriptor by that index: InternalConnect uses
      // 0 and InternalSocketClose uses 1. The three trailing nulls mean no oneof groups, nested
      // enums or nested messages, and a null name list (Ping, Pong) means the message has no
      // fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Base.ErrorCode), typeof(global::Base.ResultCode), typeof(global::Base.ResultCodeLogin), typeof(global::Base.AutoJoinResultType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.InternalConnect), global::Base.InternalConnect.Parser, new[]{ "Result" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.InternalSocketClose), global::Base.InternalSocketClose.Parser, new[]{ "Reason" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.Header), global::Base.Header.Parser, new[]{ "BodySize", "MsgName", "Service", "Subid", "Seq", "Timeout", "UncompressSize", "ErrorCode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.Payload), global::Base.Payload.Parser, new[]{ "Command", "Data", "Priority" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.MultiMessage), global::Base.MultiMessage.Parser, new[]{ "Payload", "Reply" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.Ping), global::Base.Ping.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.Pong), global::Base.Pong.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.AuthenticationReq), global::Base.AuthenticationReq.Parser, new[]{ "AccountId", "Password", "Cid", "DeviceId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.AuthenticationRes), global::Base.AuthenticationRes.Parser, new[]{ "ResultCode", "AccountId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LoginReq), global::Base.LoginReq.Parser, new[]{ "Id", "ChannelId", "NodeId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LoginRes), global::Base.LoginRes.Parser, new[]{ "ResultCode", "LoginCode", "Id", "Payload", "IsRelogined", "RejoinedRoomId", "RoomCommand", "RoomRejoinPayload", "ChannelId", "ServiceId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LogoutReq), global::Base.LogoutReq.Parser, new[]{ "Id" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LogoutRes), global::Base.LogoutRes.Parser, new[]{ "ResultCode", "Id" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.ForceLogoutNoti), global::Base.ForceLogoutNoti.Parser, new[]{ "ConnectionClose", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.CreateRoomReq), global::Base.CreateRoomReq.Parser, new[]{ "RoomId", "Payload", "GameId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.CreateRoomRes), global::Base.CreateRoomRes.Parser, new[]{ "ResultCode", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.JoinRoomReq), global::Base.JoinRoomReq.Parser, new[]{ "RoomId", "Payload", "GameId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.JoinRoomRes), global::Base.JoinRoomRes.Parser, new[]{ "ResultCode", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.AutoJoinRoomReq), global::Base.AutoJoinRoomReq.Parser, new[]{ "RoomId", "Create", "Payload", "GameId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.AutoJoinRoomRes), global::Base.AutoJoinRoomRes.Parser, new[]{ "ResultCode", "ResultType", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.NamedAutoJoinRoomReq), global::Base.NamedAutoJoinRoomReq.Parser, new[]{ "Name", "Payload", "GameId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.NamedAutoJoinRoomRes), global::Base.NamedAutoJoinRoomRes.Parser, new[]{ "ResultCode", "ResultType", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LeaveRoomReq), global::Base.LeaveRoomReq.Parser, new[]{ "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.LeaveRoomRes), global::Base.LeaveRoomRes.Parser, new[]{ "ResultCode", "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.ForceLeaveRoomRecv), global::Base.ForceLeaveRoomRecv.Parser, new[]{ "RoomId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.SnapshotReq), global::Base.SnapshotReq.Parser, new[]{ "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.SnapshotRes), global::Base.SnapshotRes.Parser, new[]{ "ResultCode", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.MoveChannelReq), global::Base.MoveChannelReq.Parser, new[]{ "ChannelId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.MoveChannelRes), global::Base.MoveChannelRes.Parser, new[]{ "ResultCode", "ChannelId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.MoveChannelNoti), global::Base.MoveChannelNoti.Parser, new[]{ "ChannelId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.GetChannelListReq), global::Base.GetChannelListReq.Parser, new[]{ "ServiceId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.GetChannelListRes), global::Base.GetChannelListRes.Parser, new[]{ "ResultCode", "ChannelList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.GetChannelInfoReq), global::Base.GetChannelInfoReq.Parser, new[]{ "ServiceId", "ChannelId", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Base.GetChannelInfoRes), global::Base.GetChannelInfoRes.Parser, new[]{ "ResultCode", "Payload" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// 연결 성공/실패 결과
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InternalConnect : pb::IMessage<InternalConnect> {
    /// <summary>
    /// One parser is shared by all uses of this type; its factory lambda supplies a fresh, empty
    /// instance to fill for each parse.
    /// </summary>
    private static readonly pb::MessageParser<InternalConnect> _parser = new pb::MessageParser<InternalConnect>(() => new InternalConnect());

    /// <summary>
    /// Entry point for reading this message, for example InternalConnect.Parser.ParseFrom(bytes),
    /// which fills a new instance through MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<InternalConnect> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message in the schema, and it must match that
      // message's position in BaseReflection's registration list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// This explicit IMessage implementation lets reflection-based code, such as the JSON
    /// formatter, reach the same static descriptor through an instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InternalConnect() {
    }

    /// <summary>
    /// Copy constructor used by Clone. The only field is a bool value, so the copy shares nothing
    /// with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InternalConnect(InternalConnect other) : this() {
      result_ = other.result_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InternalConnect Clone() {
      return new InternalConnect(this);
    }

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 1;
    /// <summary>
    /// Defaults to false, which proto3 treats as unset, so false is skipped on write, in the size
    /// count and on merge.
    /// </summary>
    private bool result_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as-cast turns any argument that is not an InternalConnect into null, which the typed
      // overload reports as not equal.
      return Equals(other as InternalConnect);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(InternalConnect other) {
      // Checks run in order: null first, then the same-reference shortcut, then the field
      // comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Result != other.Result) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // A non-default value is the only thing mixed in, so two messages holding false both hash to
      // 1, in line with Equals. With true, Boolean.GetHashCode gives 1, and 1 XOR 1 yields 0.
      if (Result != false) hash ^= Result.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces a JSON rendering for logging and debugging; with the default formatter settings,
      // default-valued fields are left out, so Result false prints as {}.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Result != false) {
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): (1 << 3) | 0
        // = 8. Changing the field number means changing this tag, the size count and the parse
        // case together.
        output.WriteRawTag(8);
        output.WriteBool(Result);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Result != false) {
        // One byte for tag 8 plus one byte for the bool varint, so a true result serializes to
        // exactly 2 bytes and a false one to 0 bytes.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(InternalConnect other) {
      // A null source is ignored instead of raising an exception.
      if (other == null) {
        return;
      }
      // A false source cannot clear a true target, because merging copies only non-default fields.
      // For example, merging {Result=false} into {Result=true} leaves true.
      if (other.Result != false) {
        Result = other.Result;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Fields are handled in the
      // order they arrive, and if field 1 appears more than once, each occurrence overwrites the
      // last, so the final value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not handled below is skipped rather than rejected, so input containing extra
            // fields still parses. This includes field 1 sent with a different wire type, whose
            // tag then differs from 8.
            input.SkipLastField();
            break;
          case 8: {
            Result = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 연결 끊김 이벤트
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InternalSocketClose : pb::IMessage<InternalSocketClose> {
    /// <summary>
    /// Same parser pattern as InternalConnect: each parse starts from a new, empty instance.
    /// </summary>
    private static readonly pb::MessageParser<InternalSocketClose> _parser = new pb::MessageParser<InternalSocketClose>(() => new InternalSocketClose());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<InternalSocketClose> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is the second message in the schema and must match its position in
      // BaseReflection's registration list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InternalSocketClose() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InternalSocketClose(InternalSocketClose other) : this() {
      // Strings are immutable in .NET, so sharing the reference still gives an independent copy.
      reason_ = other.reason_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InternalSocketClose Clone() {
      return new InternalSocketClose(this);
    }

    /// <summary>Field number for the "reason" field.</summary>
    public const int ReasonFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string rather than null, so the Length checks below never dereference
    /// null, and the setter keeps it non-null.
    /// </summary>
    private string reason_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Reason {
      get { return reason_; }
      set {
        // CheckNotNull throws ArgumentNullException when given null, so to clear the reason,
        // assign "" instead.
        reason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as InternalSocketClose);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(InternalSocketClose other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The string == operator compares ordinally and is case-sensitive, so "Timeout" and
      // "timeout" are not equal.
      if (Reason != other.Reason) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // An empty reason leaves the hash at 1, matching Equals, which treats any two empty reasons
      // as equal.
      if (Reason.Length != 0) hash ^= Reason.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Reason.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10. WriteString
        // then emits a varint byte length followed by the UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(Reason);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Reason.Length != 0) {
        // One tag byte plus ComputeStringSize, which counts both the varint length prefix and the
        // UTF-8 bytes. For "bye" that is 1 + (1 + 3) = 5 bytes. A string of 128 or more UTF-8
        // bytes needs a two-byte prefix, and ComputeStringSize accounts for that.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Reason);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(InternalSocketClose other) {
      if (other == null) {
        return;
      }
      // An empty source reason leaves the current one unchanged, so a merge cannot blank out an
      // existing reason.
      if (other.Reason.Length != 0) {
        Reason = other.Reason;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input; if the reason arrives more than once,
      // the last value is kept.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // ReadString decodes the length-delimited bytes as UTF-8, and the result goes through
            // the Reason setter like any other assignment.
            Reason = input.ReadString();
            break;
          }
        }
      }
    }
  }

}
#endregion

#endregion Designer generated code
