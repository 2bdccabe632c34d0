namespace ReaderAPI.Protocol.ZALTAZO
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
        /// Same values as EntityClass.LockType. A numeric cast between the two keeps its meaning
        /// only while both lists match.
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
        /// Same values as EntityClass.LockMemory. KillPassword at 0x00 is the default for an unset
        /// field.
        /// </summary>
        KillPassword = 0x00,
        AccessPassword = 0x01,
        EPC = 0x02,
        TID = 0x03,
        User = 0x04,
    }

    /// <summary>
    /// 盘点参数: the fields and defaults of EntityClass.ScanTagParameter, under this protocol's
    /// name.
    /// </summary>
    public class ScanTagParameter : EntityClass.ScanTagParameter
    {
    }

    /// <summary>
    /// 写标签参数: the fields and defaults of EntityClass.WriteTagParameter, under this
    /// protocol's name.
    /// </summary>
    public class WriteTagParameter : EntityClass.WriteTagParameter
    {
    }

    /// <summary>
    /// 通用输入输出端口参数. The port is counted from 0 here and from 1 on the wire.
    /// </summary>
    public class GpioParameter
    {
        public enum GpioPort
        {
            Port1 = 0,
            Port2 = 1,
            Port3 = 2,
            Port4 = 3,
        }

        public enum GpioLevel
        {
            Low = 0,
            High = 1,
        }

        public GpioPort Port;
        public GpioLevel Level;
    }
}
