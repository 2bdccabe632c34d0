/*
 * Reads back the EPC baseband parameters from a fixed four-byte layout and exposes them as a
 * dictionary keyed by EpcBasebandParam. The class declares no constructor or StatusCode override
 * of its own and relies on BaseMessage for both.
 */
using System.Collections.Generic;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// ///EPC基带参数查询消息，发送消息体为空
    /// </summary>
    public class MsgEpcBasebandParameterQuery : BaseMessage
    {
        /// <summary>
        /// 解析后的响应消息体, 若为空则表示无响应消息体或指令执行失败
        /// </summary>
        public MsgEpcBasebandParameterQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                // Builds a new ReceivedInfo on each access, so each ParamList read also builds a
                // new dictionary.
                return new MsgEpcBasebandParameterQuery.ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 已接收的消息信息类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 解析
            /// </summary>
            /// <param name="buff">要解析的字节数组</param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {

            }

            /// <summary>
            /// 参数列表
            /// </summary>
            public Dictionary<EpcBasebandParam, byte> ParamList
            {
                get
                {
                    Dictionary<EpcBasebandParam, byte> ret = new Dictionary<EpcBasebandParam, byte>();
                    // Positions are fixed: byte 0 is the baseband rate, byte 1 is Q, byte 2 is the
                    // session and byte 3 is the flag. With fewer than four bytes the dictionary
                    // comes back empty rather than partly filled, and bytes past index 3 are
                    // ignored.
                    if (buff.Length >= 4)
                    {
                        ret.Add(EpcBasebandParam.BasebandRate, buff[0]);
                        ret.Add(EpcBasebandParam.Q, buff[1]);
                        ret.Add(EpcBasebandParam.Session, buff[2]);
                        ret.Add(EpcBasebandParam.Flag, buff[3]);
                    }
                    return ret;
                }
            }
        }
    }
}
