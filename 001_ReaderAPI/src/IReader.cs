using System;
using System.Collections.Generic;
using ReaderAPI.Core;

namespace ReaderAPI
{
    /// <summary>
    /// Declared here but also used by IGate, so the first argument is named gateName even for
    /// readers.
    /// </summary>
    public delegate void TagDataReceivedHandle(string gateName, EntityClass.RxdTagData tagData);

    /// <summary>
    /// Reader contract. Failure text comes back through errStr next to the return value, and
    /// Disconnect reports its outcome only through errStr. GetModuleGroup returns an int while
    /// Group and SwitchModuleGroup use a byte, so a result outside 0 to 255 is not a group number.
    /// ReadTag returns RxdTagData, the same type scan reports carry. SetTagReportParamter uses the
    /// same types as the TagReportParameter fields that GetTagReportParamter returns. The
    /// power-list and GPIO maps are keyed by byte and carry byte values. KeepAlive takes a signed
    /// int serial number.
    /// </summary>
    public interface IReader
    {
        /// <summary>
        /// 连接状态
        /// </summary>
        bool IsConnected { get; }

        string ReaderName { get; set; }

        /// <summary>
        /// 通信原型
        /// </summary>
        IPort CommPort { get; set; }

        /// <summary>
        /// 通信使用协议
        /// </summary>
        ProtocolVersion ProtocolVer { get; set; }

        /// <summary>
        /// 盘点参数
        /// </summary>
        EntityClass.InventoryParam inventoryParam { get; set; }

        /// <summary>
        /// 当前所在模块组
        /// </summary>
        byte Group { get; set; }

        /// <summary>
        /// 标签数据接收委托
        /// </summary>
        event TagDataReceivedHandle OnTagDataReceived;

        /// <summary>
        /// 连接读写器
        /// </summary>
        /// <param name="errStr">失败原因</param>
        /// <returns>连接是否成功</returns>
        bool Connect(out string errStr);

        /// <summary>
        /// 断开与读写器的连接
        /// </summary>
        void Disconnect(out string errStr);

        /// <summary>
        /// 读写器复位
        /// </summary>
        /// <returns>复位命令是否发送成功</returns>
        bool ResetReader(out string errStr);

        /// <summary>
        /// 查询读写器信息
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>读写器信息</returns>
        EntityClass.ReaderInfo ReaderInfoQuery(out string errStr);

        /// <summary>
        /// 查询IP参数
        /// </summary>
        /// <returns>IP参数类型对象</returns>
        EntityClass.IpParameter GetIpParameter(out string errStr);
        /// <summary>
        /// 设置IP参数
        /// </summary>
        /// <param name="ipParam">IP参数类型对象</param>
        /// <returns>命令是否发送成功</returns>
        bool SetIpParameter(EntityClass.IpParameter ipParam, out string errStr);
        /// <summary>
        /// 查询串口参数
        /// </summary>
        /// <returns>BaudRate类型的值</returns>
        BaudRate GetComParameter(out string errStr);

        /// <summary>
        /// 设置串口参数
        /// </summary>
        /// <param name="baudRate">BaudRate类型值</param>
        /// <returns>命令是否发送成功</returns>
        bool SetComParameter(BaudRate baudRate, out string errStr);

        /// <summary>
        /// 读取rs485参数
        /// </summary>
        /// <returns></returns>
        EntityClass.RS485Parameter GetRS485Parameter(out string errStr);

        /// <summary>
        /// 设置RS485参数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        bool SetRS485Parameter(EntityClass.RS485Parameter param, out string errStr);

        /// <summary>
        /// 修改读写器地址
        /// </summary>
        /// <param name="address">新设备地址</param>
        /// <returns>命令是否发送成功</returns>
        bool SetReaderAddress(byte address, out string errStr);

        /// <summary>
        /// 获取读写器的射频输出功率列表
        /// 大于等于2.3版本功能
        /// Key:  天线号
        /// Value: 对应天线的功率
        /// </summary>
        /// <param name="errStr">错误时附带的异常信息</param>
        /// <returns>天线功率</returns>
        Dictionary<byte, byte> GetPowerList(out string errStr);

        /// <summary>
        /// 设置读写器的各天线的射频输出功率
        /// 大于等于2.3版本功能
        /// Key:  天线号
        /// Value: 对应天线的功率
        /// </summary>
        /// <param name="powerList">功率列表</param>
        /// <param name="errStr">错误原因异常</param>
        /// <returns>设置是否成功</returns>
        bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr);

        /// <summary>
        /// 查询读写器当前的工作频率
        /// 大于等于2.5版本功能
        /// </summary>
        /// <param name="errStr">错误原因</param>
        /// <returns></returns>
        EntityClass.FrequencyParameter GetFrequency(out string errStr);

        /// <summary>
        /// 修改读写器的工作频率
        /// 大于等于2.5版本功能
        /// </summary>
        /// <param name="freqParam">频率参数</param>
        /// <param name="errStr">错误原因异常</param>
        /// <returns>读写器响应成功|失败</returns>
        bool SetFrequency(EntityClass.FrequencyParameter freqParam, out string errStr);

        /// <summary>
        /// 绝对保持命令，用于通讯机保持与阅读器通讯保持链路
        /// </summary>
        /// <param name="msgSerialNumber">消息序列号</param>
        /// <param name="errStr">错误原因异常</param>
        /// <returns>设置读写器响应是否成功</returns>
        bool KeepAlive(int msgSerialNumber, out string errStr);

        /// <summary>
        /// 查询读写器射频能力查询
        /// </summary>
        /// <param name="errStr">错误原因异常</param>
        /// <returns>射频能力查询信息</returns>
        EntityClass.RfidCapabilityQueryResponse GetRfidCapability(out string errStr);

        /// <summary>
        /// 标签盘点，获取EPC信息
        /// </summary>
        /// <param name="errStr">错误原因异常</param>
        /// <returns>盘点命令响应状态值</returns>
        bool ScanEPC(UInt32 antenna, bool isLoop, out string errStr);

        /// <summary>
        /// 标签盘点，获取EPC信息以及指定数量的TID内存数据
        /// </summary>
        /// <param name="maxLenght">TID数据长度</param>
        /// <param name="errStr">错误原因异常</param>
        /// <returns>盘点命令响应状态值</returns>
        bool ScanTID(UInt32 antenna, bool isLoop, Byte maxLenght, out string errStr);

        /// <summary>
        /// 标签盘点
        /// </summary>
        /// <param name="param">盘点参数</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>返回是否盘点成功</returns>
        bool TagInventory(EntityClass.ScanTagParameter param, out string errStr);

        /// <summary>
        /// 写入标签
        /// </summary>
        /// <param name="param">写标签参数</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>命令是否成功发送</returns>
        bool WriteTag(EntityClass.WriteTagParameter param, out string errStr);
        /// <summary>
        /// 锁定标签
        /// </summary>
        /// <param name="param">锁标签参数</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>命令是否成功发送</returns>
        bool LockTag(EntityClass.LockTagParameter param, out string errStr);
        /// <summary>
        /// 销毁标签数据
        /// </summary>
        /// <param name="param">销毁标签参数</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>命令是否成功发送</returns>
        bool KillTag(EntityClass.KillTagParameter param, out string errStr);

        /// <summary>
        /// 设置EPC基带协议参数
        /// (大于等于2.4采用此协议)
        /// </summary>
        /// <param name="paramList">EPC基带参数表</param>
        /// <param name="errStr">失败具体异常原因</param>
        /// <returns>设置EPC基带参数是否成功</returns>
        bool SetEpcBasebandParameter(Dictionary<EntityClass.EpcBasebandParam, byte> paramList, out string errStr);

        /// <summary>
        /// 获取EPC基带协议参数
        /// (大于等于2.4采用此协议)
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        Dictionary<EntityClass.EpcBasebandParam, byte> GetEpcBasebandParameter(out string errStr);

        /// <summary>
        /// 停止标签盘点
        /// </summary>
        /// <param name="errStr">失败具体异常原因</param>
        /// <returns>命令是否成功发送</returns>
        bool Stop(out string errStr);

        /// <summary>
        /// 读取通用输入状态
        /// (只大于等于2.31版本有效)
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>
        /// key: GPIO端口 0-Reverse 1-GPI1 2-GPI2 3-GPI3 4-GPI1高低电平 5-GPI2高低电平 6-GPI2高低电平
        /// Value:  0x00=低电平 0x01=高电平 
        /// </returns>
        Dictionary<byte, byte> GetGpiLevel(out string errStr);


        /// <summary>
        /// 设置通用输出状态
        /// (只大于等于2.31版本有效)
        /// </summary>
        /// <param name="gpoLevel">通用输出口电平列表</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr);

        /// <summary>
        /// 读取标签内存（标准ReadCommand）
        /// </summary>
        /// <param name="param">读指令参数</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>读到的标签数据</returns>
        EntityClass.RxdTagData ReadTag(EntityClass.ReadTagParameter param, out string errStr);

        /// <summary>
        /// 固件升级
        /// (大于等于2.3)
        /// </summary>
        /// <param name="package">升级包</param>
        /// <param name="errStr">失败异常信息</param>
        /// <returns></returns>
        bool FirmwareUpgrade(EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr);

        /// <summary>
        /// 射频模块升级
        /// (大于等于2.3)
        /// </summary>
        /// <param name="package">升级包</param>
        /// <param name="errStr">失败异常信息</param>
        /// <returns></returns>
        bool BasebandUpgrade(EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr);

        /// <summary>
        /// EPC匹配
        /// (大于等于2.9)
        /// </summary>
        /// <param name="epc">EPC数据</param>
        /// <param name="errStr">失败异常信息</param>
        /// <returns></returns>
        bool EpcMatch(Byte[] epc, out string errStr);

        /// <summary>
        /// 韦根格式
        /// (大于等于2.11)
        /// </summary>
        /// <param name="param">写韦根参数</param>
        /// <param name="errStr">失败异常信息</param>
        /// <returns></returns>
        bool SetWGParameter(EntityClass.Gate_WGParameter param, out string errStr);

        /// <summary>
        /// 韦根格式
        /// (大于等于2.11)
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        EntityClass.Gate_WGParameter GetWGParameter(out string errStr);

        /// <summary>
        /// 设置标签上报参数
        /// </summary>
        /// <param name="repeatTime"></param>
        /// <param name="rssi"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        bool SetTagReportParamter(ushort repeatTime, byte rssi, out string errStr);

        /// <summary>
        /// 获取标签上报参数
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        EntityClass.TagReportParameter GetTagReportParamter(out string errStr);

        /// <summary>
        /// 切换模块组
        /// </summary>
        /// <param name="group"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        bool SwitchModuleGroup(Byte group, out string errStr);

        /// <summary>
        /// 获取读写器模块组
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        int GetModuleGroup(out string errStr);
    }
}
