/*
 * Builds the body for setting EPC baseband parameters and reads the reader's replies for setting
 * and querying them. The config message writes one id/value byte pair per dictionary entry. Its
 * StatusCode turns the reply's first byte into Success or Failed, and reports Timeout when nothing
 * was received. The query message sends an empty body and reads four positional bytes back into a
 * dictionary keyed by parameter. Both ReceivedMessage getters wrap whatever msgBody holds when
 * they are called, and return null while it is unset.
 */
using System.Collections.Generic;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// 设置EPC基带参数
    /// </summary>
    public class MsgEpcBasebandParameterConfig : BaseMessage
    {
        /// <summary>
        /// 设置EPC基带参数
        /// </summary>
        /// <param name="paramList"></param>
        public MsgEpcBasebandParameterConfig(Dictionary<EpcBasebandParam, byte> paramList)
        {
            // Each entry takes two bytes, so an empty dictionary gives an empty body; entries
            // appear in the dictionary's enumeration order. Example: {Q: 4, Session: 1} gives [id
            // of Q, 4, id of Session, 1].
            msgBody = new byte[paramList.Count * 2];
            int index = 0;
            foreach (EpcBasebandParam param in paramList.Keys)
            {
                byte paramId = (byte)param;
                msgBody[index] = paramId;
                index++;
                // Casting the id back yields the same key, so this is the value stored for param.
                msgBody[index] = paramList[(EpcBasebandParam)paramId];
                index++;
            }
        }
        /// <summary>
        /// 错误类型
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Timeout is returned without touching statusCode; the other outcomes are
                // recomputed and cached in statusCode on every read.
                if (rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                // A zero result byte means success; an empty reply also reads as zero here.
                if (ReceivedMessage.ConfigResult == 0)
                {
                    statusCode = MsgStatusCode.Success;
                }
                else
                {
                    statusCode = MsgStatusCode.Failed;
                }
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }
        /// <summary>
        /// 接收到的信息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 接收数据详情
        /// </summary>
        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 接收数据详情
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            /// <summary>
            /// 设置结果
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty buffer yields 0, which StatusCode treats as success.
                    if (buff.Length >= 1)
                    {
                        result = buff[0];
                    }
                    return result;
                }
            }
        }
    }
    /// <summary>
    /// 查询EPC基带参数
    /// </summary>
    public class MsgEpcBasebandParameterQuery : BaseMessage
    {
        /// <summary>
        /// 查询EPC基带参数
        /// </summary>
        public MsgEpcBasebandParameterQuery()
        {
        }
        /// <summary>
        /// 接收到的信息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 接收数据详情
        /// </summary>
        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 接收数据详情
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            /// <summary>
            /// EPC基带参数列表、
            /// </summary>
            public Dictionary<EpcBasebandParam, byte> ParamList
            {
                get
                {
                    Dictionary<EpcBasebandParam, byte> paramList = new Dictionary<EpcBasebandParam, byte>();
                    // Unlike the config body, the reply has no ids: bytes 0–3 are rate, Q, session
                    // and flag in that order. Fewer than four bytes give an empty dictionary, and
                    // bytes past the fourth are ignored.
                    if (buff.Length >= 4)
                    {
                        paramList.Add(EpcBasebandParam.BasebandRate, buff[0]);
                        paramList.Add(EpcBasebandParam.Q, buff[1]);
                        paramList.Add(EpcBasebandParam.Session, buff[2]);
                        paramList.Add(EpcBasebandParam.Flag, buff[3]);
                    }
                    return paramList;
                }
            }
        }
    }
}
