namespace ReaderAPI.EntityClass
{
    /// <summary>
    /// 获取模块指定的内存数据
    /// </summary>
    public enum MemoryBank
    {
        /// <summary>
        /// The implicit values 0 to 3 match the bank codes listed for ScanTagParameter: Reserved,
        /// EPC, TID, User.
        /// </summary>
        ReservedMemory,
        EPCMemory,
        TIDMemory,
        UserMemory
    };

    public enum InventoryMode
    {
        /// <summary>
        /// RealTimeInventoryMode is value 0 and so the default.
        /// </summary>
        RealTimeInventoryMode,
        FastInventoryMode,
        CustomizedInventoryMode
    }

    /// <summary>
    /// The enum default is S0, but InventoryParam starts at S1.
    /// </summary>
    public enum SessionMode
    {
        S0,
        S1,
        S2
    }

    public enum TargetSide
    {
        A,
        B
    }

    /// <summary>
    /// 锁定、解锁状态
    /// </summary>
    public enum LockType
    {
        /// <summary>
        /// Explicit values; keep them identical to the ZALTAZO and TORRARIO copies so casts keep their
        /// meaning.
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
        KillPassword = 0x00,
        AccessPassword = 0x01,
        EPC = 0x02,
        TID = 0x03,
        User = 0x04,
    }

    /// <summary>
    /// 网络工作模式
    /// </summary>
    public enum NetWorkMode
    {
        /// <summary>
        /// UDP is 0x00, so an unset mode reads as UDP.
        /// </summary>
        UDP = 0x00,
        TcpClient = 0x01,
        UdpServer = 0x02,
        TcpServer = 0x03,
    }
}
