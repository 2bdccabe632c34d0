using System;

namespace ReaderAPI.EntityClass
{
    /// <summary>
    /// Both enums have explicit values starting at 0x00. An untouched instance therefore means
    /// UnLock on the KillPassword area, and antenna 1.
    /// </summary>
    public class LockTagParameter
    {
        /// <summary>
        /// 天线编号
        /// </summary>
        public UInt32 Antenna = 1;

        /// <summary>
        /// 指定读写器定位目标标签，为空则不执行指定
        /// |<br/> [0-1] 位数
        /// |<br/> [2-n] 数据
        /// </summary>
        public byte[] SelectTagParameter;

        /// <summary>
        /// 锁类型
        /// </summary>
        public LockType LockType;

        /// <summary>
        /// 锁访问密码块
        /// 4字节
        /// </summary>
        public byte[] AccessPassword;

        /// <summary>
        /// 被锁存储区
        /// </summary>
        public LockMemory LockMemory;

        public LockTagParameter() { }

    }
}
