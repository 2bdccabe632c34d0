/*
 * Runs a VALLEZO module through BaseReader against an in-process StandIn, then tests the
 * protocol's Decode on its own. Unlike the other reader tests, the constructor does not connect,
 * so each device test calls Connect itself and then sends messages whose replies land in
 * ReceivedMessage or arrive through OnMessageNotificationReceived. The Decode tests build the
 * non-public decoder by reflection and feed it chunks by hand. Frames for both kinds of test come
 * from VallezoSession.Frame, so they match what the device sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReaderAPI.Core;
using ReaderAPI.Protocol.VALLEZO;
using ReaderStandIn;
using Xunit;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// A VALLEZO module run through BaseReader as a caller uses it, over TCP against the
    /// stand-in; then the framing rules of its Decode.
    /// </summary>
    public class VallezoTests : IDisposable
    {
        private readonly StandIn standIn;
        private readonly BaseReader reader;

        public VallezoTests()
        {
            string connStr;
            standIn = StandIns.Start("VALLEZO", out connStr);
            // ProtocolVer chooses the VALLEZO framing and messages for this BaseReader.
            reader = new BaseReader("VALLEZO1", StandIns.Port(connStr)) { ProtocolVer = ProtocolVersion.VALLEZO };
        }

        public void Dispose()
        {
            reader.Disconnect();
            standIn.Dispose();
        }

        [Fact]
        public void ConnectGivesThePortCountAndDisconnectCloses()
        {
            GetPortNumber connectReply = null;
            // Connecting brings a GetPortNumber reply; the ?? keeps the first one and ignores
            // later notifications.
            reader.OnMessageNotificationReceived += (r, n) => connectReply = connectReply ?? n as GetPortNumber;
            Assert.True(reader.Connect());
            Assert.True(StandIns.WaitFor(() => connectReply != null));
            Assert.Equal(standIn.Device.ModulePorts, connectReply.ReceivedMessage.portNumber);
            reader.Disconnect();
            Assert.False(reader.IsConnected);
            Assert.True(StandIns.WaitFor(() => standIn.Sessions.Count == 0));
        }

        [Fact]
        public void EachMessageReadsItsReply()
        {
            Device module = standIn.Device;
            // Port 3's power (index 2) is set to 12, so GetPowerLevel reads {30, 12, 30, 30}, and
            // FactoryReset must bring it back to 30.
            module.Power[2] = 12;
            Assert.True(reader.Connect());
            // Asserts the send succeeded, naming the message type and its error on failure, and
            // returns the same message so its reply can be read inline.
            T send<T>(T msg) where T : IMessage
            {
                Assert.True(reader.Send(msg), msg.GetMessageType() + " " + msg.ErrInfo);
                return msg;
            }
            // SearchModule succeeds but leaves ReceivedMessage null.
            Assert.Null(send(new SearchModule()).ReceivedMessage);
            Assert.Equal(module.ModulePorts, send(new GetPortNumber()).ReceivedMessage.portNumber);
            Assert.Equal(module.ProductModel, send(new GetProductModel()).ReceivedMessage.productModel);
            Assert.Equal(module.SerialNumber, send(new GetSerialNumber()).ReceivedMessage.comStr);
            Assert.Equal(module.HardVersion, send(new GetHardVersion()).ReceivedMessage.hardVersion);
            Assert.Equal(module.SoftVersion, send(new GetSoftVersion()).ReceivedMessage.softVersion);
            Assert.Equal(new byte[] { 30, 12, 30, 30 }, send(new GetPowerLevel()).ReceivedMessage.powerLevel);
            Assert.Equal(new byte[] { 0x0D, 0xF7, 0x32 }, send(new GetFreqPoint()).ReceivedMessage.freqPoint);
            Assert.Equal(module.FreqChannel, send(new GetFreqChannel()).ReceivedMessage.channel);
            Assert.Equal(0, send(new StopRead()).ReceivedMessage.ConfigResult);
            Assert.Equal(0, send(new ReStart()).ReceivedMessage.ConfigResult);
            Assert.Equal(0, send(new FactoryReset()).ReceivedMessage.ConfigResult);
            Assert.Equal(30, module.Power[2]);
        }

        /// <summary>
        /// Replies that arrive in one chunk: one whose result byte is an error code, and two in
        /// the short layout, too short to hold a body, read as failed.
        /// </summary>
        [Fact]
        public void FailedRepliesReadAsFailed()
        {
            List<BaseMessage> replies = new List<BaseMessage>();
            reader.OnMessageNotificationReceived += (r, n) => replies.Add(n as BaseMessage);
            Assert.True(reader.Connect());
            standIn.Sessions[0].Send(VallezoSession.Frame(0x0C, new byte[] { 5 }).Concat(VallezoSession.Frame(0x0A, new byte[0], true)).Concat(VallezoSession.Frame(0x0B, new byte[0], true)).ToArray());
            Assert.True(StandIns.WaitFor(() => replies.Count == 4));
            // The first notification is the connect's GetPortNumber reply, so it is skipped;
            // message IDs 0x0C, 0x0A and 0x0B map to StopRead, FactoryReset and ReStart.
            Assert.Equal(new[] { "StopRead", "FactoryReset", "ReStart" }, replies.Skip(1).Select(m => m.GetType().Name));
            Assert.All(replies.Skip(1), m => Assert.Equal(MsgStatusCode.Failed, m.StatusCode));
            // Result byte 5 gives "VALLEZO05"; the short-layout replies have no result byte and
            // give the bare "VALLEZO".
            Assert.Equal(new[] { "VALLEZO05", "VALLEZO", "VALLEZO" }, replies.Skip(1).Select(m => m.ErrInfo));
        }

        private static IProcess decode()
        {
            // The decoder type is not public, so it is found by name and built with nonPublic set
            // to true.
            return (IProcess)Activator.CreateInstance(typeof(BaseMessage).Assembly.GetType("ReaderAPI.Protocol.VALLEZO.Decode"), true);
        }

        private static List<byte[]> parse(IProcess process, IEnumerable<byte> chunk)
        {
            List<byte[]> frames;
            // Parse returns only the complete frames found so far; the decoder must keep any
            // partial frame for the next call.
            process.Parse(chunk.ToArray(), out frames);
            return frames;
        }

        /// <summary>
        /// Three frames (a body of 81 bytes 0x55, which also makes the length 0x0055, and the
        /// search reply with no type and version) cut into chunks of every size.
        /// </summary>
        [Fact]
        public void FramesAreReassembledAcrossChunks()
        {
            byte[][] sent = { VallezoSession.Frame(2, new byte[] { 0, 4 }), VallezoSession.Frame(3, Enumerable.Repeat((byte)0x55, 81).ToArray()), VallezoSession.Frame(1, new byte[0], true) };
            byte[] stream = sent.SelectMany(f => f).ToArray();
            // Every chunk size from 1 byte to the whole stream is tried, with a fresh decoder for
            // each size so no leftover bytes carry over.
            for (int size = 1; size <= stream.Length; size++)
            {
                IProcess process = decode();
                List<byte[]> frames = new List<byte[]>();
                for (int at = 0; at < stream.Length; at += size)
                {
                    frames.AddRange(parse(process, stream.Skip(at).Take(size)));
                }
                Assert.Equal(sent, frames);
                // GetMessageID must give each frame's type code: 2, 3 and 1.
                Assert.Equal(new uint[] { 2, 3, 1 }, frames.Select(process.GetMessageID));
            }
        }

        [Fact]
        public void FrameWithAWrongCrcIsDropped()
        {
            byte[] bad = VallezoSession.Frame(4, new byte[] { 0, 0x31 });
            // Flipping the low bit of the last byte spoils the checksum.
            bad[bad.Length - 1] ^= 1;
            byte[] good = VallezoSession.Frame(5, new byte[] { 0, 0x32 });
            // Only the good frame comes out, so the decoder drops the bad one and still finds the
            // frame that follows it.
            Assert.Equal(new[] { good }, parse(decode(), bad.Concat(good)));
        }
    }
}
