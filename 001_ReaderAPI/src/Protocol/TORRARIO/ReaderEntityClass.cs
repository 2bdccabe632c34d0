namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// EPC基带速率参数
    /// </summary>
    public enum EpcBasebandParam
    {
        /// <summary>
        /// EPC基带速率
        /// </summary>
        BasebandRate = 0x01,

        /// <summary>
        /// Q值（0-15）
        /// </summary>
        Q = 0x02,

        /// <summary>
        /// Session值(0-3)
        /// </summary>
        Session = 0x03,

        /// <summary>
        /// Flag值(0-2)
        /// 标签盘点标志值
        /// </summary>
        Flag = 0x04,
    }

    /// <summary>
    /// 锁定、解锁状态
    /// </summary>
    public enum LockType
    {
        /// <summary>
        /// Same values as EntityClass.LockType and the ZALTAZO copy. Change all three together.
        /// </summary>
        UnLock = 0x00,
        Lock = 0x01,
        PermanentUnLock = 0x02,
        PermanentLock = 0x03
    }

    /// <summary>
    /// 锁定存储区参数
    /// </summary>
    public enum LockMemory
    {
        /// <summary>
        /// Same values as EntityClass.LockMemory and the ZALTAZO copy. Change all three together.
        /// </summary>
        KillPassword = 0x00,
        AccessPassword = 0x01,
        EPC = 0x02,
        TID = 0x03,
        User = 0x04,
    }

    /// <summary>
    /// 通用输入输出端口参数, as ZALTAZO's: the port is counted from 0 here and from 1 on the
    /// wire.
    /// </summary>
    public class GpioParameter : ZALTAZO.GpioParameter
    {
    }
}
