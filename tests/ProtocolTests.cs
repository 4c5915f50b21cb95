/*
 * Checks that frames round-trip: MessageCreate builds a request frame from a MessageObject, the
 * helpers split it into its length, command and body, and MessageParsing reads a body under a
 * negative command id back into a response object. The static constructor registers both message
 * tables before any test parses or frames.
 */
using System;
using systemset;
using Xunit;

// The game's frames: 2-byte length, 2-byte command id, protobuf body (MessageCreate writes, MessageParsing reads).
public class ProtocolTests
{
    static ProtocolTests()
    {
        ClientMessageInit.InitializeClientNetProtoBuf();
        ServerMessageInit.InitializeServerNetProtoBuf();
    }

    /// <summary>
    /// Both header fields are read high byte first: bytes 0x00,0x71 give 113.
    /// </summary>
    static short Cmd(byte[] frame) { return (short)((frame[2] << 8) | frame[3]); }
    static int Length(byte[] frame) { return (frame[0] << 8) | frame[1]; }
    static byte[] Body(byte[] frame) { byte[] b = new byte[frame.Length - 4]; Array.Copy(frame, 4, b, 0, b.Length); return b; }

    [Fact]
    public void RequestFramedByMessageCreateIsReadBackByMessageParsing()
    {
        MessageObject req = MessageObject.GetMessageObject();
        req.CmdID = T.T0113_ROLE_MODIFY_NAME_REQ;
        req.Obj = new C0113_RoleModifyNameReqMessage { roleName = "Arthas" };

        byte[] frame = MessageCreate.INSTANCE.OnSenderProtocol(req);

        Assert.Equal(113, Cmd(frame));
        // The length field counts everything after its own two bytes, so a 10-byte frame holds 8.
        Assert.Equal(frame.Length - 2, Length(frame));
        // the reply to 113 comes back as -113, read into the type ServerMessageInit registers for it
        MessageObject reply = MessageParsing.INSTANCE.OnCommand(-113, Body(frame));
        C0113_RoleModifyNameRespMessage resp = Assert.IsType<C0113_RoleModifyNameRespMessage>(reply.Obj);
        Assert.Equal(-113, reply.CmdID);
        Assert.Equal("Arthas", resp.info);
    }

    [Fact]
    public void UnregisteredCommandIsNotParsed()
    {
        Assert.Null(MessageParsing.INSTANCE.OnCommand(-32000, new byte[0]));
    }
}
