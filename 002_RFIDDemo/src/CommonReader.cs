using System;
using System.Collections.Generic;
using System.Threading;
using ReaderAPI;
using ReaderAPI.Core;
using ReaderAPI.EntityClass;
using ReaderAPI.Protocol.VALLEZO;

namespace RFIDDemo
{
    /// <summary>
    /// 读写器: one Client of the settings file, by name. Connect creates the reader class of the
    /// Client's protocol, ReaderAPI.Protocol.&lt;Protocol&gt;.Reader, which takes its port from
    /// the file, so a connection edited in FormConn counts from the next Connect. Every other call
    /// goes to that reader; err is set only when the call fails. A VALLEZO module has no reader
    /// class: it is connected through BaseReader, its GPI list is empty, and the calls it has no
    /// message for fail.
    /// </summary>
    public class CommonReader
    {
        private const string unsupported = "不支持的指令";

        private IReader reader;
        private BaseReader module;

        public CommonReader(string readerName)
        {
            ReaderName = readerName;
        }

        /// <summary>
        /// The Client's name, which the reader also reports with each tag.
        /// </summary>
        public string ReaderName { get; private set; }

        /// <summary>
        /// 通信协议, as read at the last Connect.
        /// </summary>
        public ProtocolVersion Protocol { get; private set; }

        /// <summary>
        /// 子协议: the protocol of the readers behind a GRP gate; otherwise Protocol.
        /// </summary>
        public ProtocolVersion SubProtocol { get; private set; }

        /// <summary>
        /// 端口数量 that a VALLEZO reader reports.
        /// </summary>
        public int PortNum { get; private set; }

        public bool IsConnected
        {
            get { return (reader != null && reader.IsConnected) || (module != null && module.IsConnected); }
        }

        /// <summary>
        /// The reader's tags, raised on a thread of the reader.
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived;

        /// <summary>
        /// A GRP gate is then set to the Client's SubProtocol (LRP when none); a VALLEZO module
        /// reports its port count.
        /// </summary>
        public bool Connect(ref string err)
        {
            if (!IsConnected)
            {
                reader = createReader(ref err);
                if (reader == null && module == null)
                {
                    return false;
                }
            }
            string e;
            if (module != null)
            {
                // Connect sends GetPortNumber; its reply also comes, from another thread, as a
                // notification.
                GetPortNumber ports = null;
                MessageNotificationReceivedHandle count = (r, n) => ports = ports ?? n as GetPortNumber;
                module.OnMessageNotificationReceived += count;
                try
                {
                    module.Connect();
                    SpinWait.SpinUntil(() => ports != null, 5000);
                    PortNum = ports.ReceivedMessage.portNumber;
                    return true;
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                    return false;
                }
                finally
                {
                    module.OnMessageNotificationReceived -= count;
                }
            }
            if (!done(reader.Connect(out e), e, ref err))
            {
                return false;
            }
            if (Protocol == ProtocolVersion.GRP)
            {
                return done(((ReaderAPI.Protocol.GRP.Reader)reader).SetProtocol(SubProtocol, out e), e, ref err);
            }
            return true;
        }

        public void Disconnect(ref string err)
        {
            if (module != null)
            {
                module.Disconnect();
            }
            if (reader != null)
            {
                string e;
                reader.Disconnect(out e);
                if (!string.IsNullOrEmpty(e))
                {
                    err = e;
                }
            }
        }

        /// <summary>
        /// null when the query fails; empty for a VALLEZO module, which has no GPI.
        /// </summary>
        public Dictionary<byte, byte> GetGpiLevel(ref string err)
        {
            string e = unsupported;
            return module != null ? new Dictionary<byte, byte>() : done(reader == null ? null : reader.GetGpiLevel(out e), e, ref err);
        }

        /// <summary>
        /// null when the query fails.
        /// </summary>
        public RfidCapabilityQueryResponse GetRfidCapability(ref string err)
        {
            string e = unsupported;
            return done(reader == null ? null : reader.GetRfidCapability(out e), e, ref err);
        }

        public bool ScanEPC(uint antenna, bool isLoop, ref string err)
        {
            string e = unsupported;
            return done(reader != null && reader.ScanEPC(antenna, isLoop, out e), e, ref err);
        }

        public bool ScanTID(uint antenna, bool isLoop, byte maxLength, ref string err)
        {
            string e = unsupported;
            return done(reader != null && reader.ScanTID(antenna, isLoop, maxLength, out e), e, ref err);
        }

        public bool TagInventory(ScanTagParameter param, ref string err)
        {
            string e = unsupported;
            return done(reader != null && reader.TagInventory(param, out e), e, ref err);
        }

        public bool Stop(ref string err)
        {
            string e = unsupported;
            return done(reader != null && reader.Stop(out e), e, ref err);
        }

        public bool ReaderReset(ref string err)
        {
            string e = unsupported;
            return done(reader != null && reader.ResetReader(out e), e, ref err);
        }

        public bool WriteTag(WriteTagParameter param, ref string err)
        {
            string e = unsupported;
            return done(reader != null && reader.WriteTag(param, out e), e, ref err);
        }

        /// <summary>
        /// null when the read fails.
        /// </summary>
        public RxdTagData ReadTag(ReadTagParameter param, ref string err)
        {
            string e = unsupported;
            return done(reader == null ? null : reader.ReadTag(param, out e), e, ref err);
        }

        public bool LockTag(LockTagParameter param, ref string err)
        {
            string e = unsupported;
            return done(reader != null && reader.LockTag(param, out e), e, ref err);
        }

        public bool KillTag(KillTagParameter param, ref string err)
        {
            string e = unsupported;
            return done(reader != null && reader.KillTag(param, out e), e, ref err);
        }

        /// <summary>
        /// The reader of the Client's protocol, or null with the reason in err.
        /// </summary>
        private IReader createReader(ref string err)
        {
            try
            {
                ProtocolVersion protocol;
                ConfigFile config = new ConfigFile();
                Enum.TryParse(config.GetClientAttribute(ReaderName, "Protocol"), out protocol);
                Protocol = SubProtocol = protocol;
                module = null;
                if (protocol == ProtocolVersion.VALLEZO)
                {
                    module = new BaseReader(ReaderName);
                    return null;
                }
                if (protocol == ProtocolVersion.GRP)
                {
                    ProtocolVersion subProtocol;
                    Enum.TryParse(config.GetClientAttribute(ReaderName, "SubProtocol"), out subProtocol);
                    SubProtocol = subProtocol == ProtocolVersion.Unknown ? ProtocolVersion.LRP : subProtocol;
                }
                Type type = typeof(IReader).Assembly.GetType("ReaderAPI.Protocol." + protocol + ".Reader");
                if (type == null)
                {
                    err = "不支持的协议：" + protocol;
                    return null;
                }
                IReader created = (IReader)Activator.CreateInstance(type, ReaderName);
                created.OnTagDataReceived += (name, tag) =>
                {
                    TagDataReceivedHandle handler = OnTagDataReceived;
                    if (handler != null)
                    {
                        handler(name, tag);
                    }
                };
                return created;
            }
            catch (Exception ex)
            {
                err = (ex.InnerException ?? ex).Message;
                return null;
            }
        }

        private static bool done(bool result, string e, ref string err)
        {
            if (!result)
            {
                err = e;
            }
            return result;
        }

        private static T done<T>(T result, string e, ref string err) where T : class
        {
            if (result == null)
            {
                err = e;
            }
            return result;
        }

        /// <summary>
        /// The reader of the last Connect, for the configuration dialogs; null before it.
        /// </summary>
        public IReader Reader
        {
            get { return reader; }
        }
    }
}
