using System;
using System.Collections.Generic;
using ReaderAPI.Core;

namespace ReaderAPI
{
    /// <summary>
    /// Raised once for each buffered record, separately from live tag reports.
    /// </summary>
    public delegate void GateRxdBuffDataReceivedHandle(string gateName, EntityClass.Gate_RxdBuffData tagData);

    /// <summary>
    /// Reports a GPI event. The configured trigger lives in Gate_GpiTriggerParameter instead.
    /// </summary>
    public delegate void RxdGpiTriggerStateHandle(string gateName, EntityClass.Gate_GpiTriggerStateParameter gpiState);

    /// <summary>
    /// The state carries the In, Out and Inter counters together with the State byte.
    /// </summary>
    public delegate void RxdInOutStateHandle(string gateName, EntityClass.Gate_InOutStateParameter state);

    /// <summary>
    /// The only event here that passes a plain dictionary instead of an EntityClass payload.
    /// Handlers receive a byte-to-bool map.
    /// </summary>
    public delegate void RxdIrTriggerStateHandle(string gateName, Dictionary<byte, bool> irState);

    /// <summary>
    /// The payload holds a channel byte and an IsStart flag.
    /// </summary>
    public delegate void TriggerRxdDataStateHandle(string gateName, EntityClass.Gate_TriggerRxdDataStateParameter state);

    /// <summary>
    /// Gate controller contract. Calls report failure text through errStr, next to the return
    /// value. Gate_GetIrDelay returns 0 on failure, a value outside the 1 to 30 second range
    /// Gate_SetIrDelay accepts, so 0 alone marks a failed read. The gate GetPowerList and
    /// SetPowerList nest a second dictionary under each outer byte key, unlike the flat
    /// antenna-to-power map of IReader. Gate_CtrbVersionQuery returns the version as a string.
    /// Gate_Ctrb_UpdataApp takes the same package type as the reader upgrade calls.
    /// </summary>
    public interface IGate
    {
        bool IsConnected { get; }

        string GateName { get; set; }

        IPort CommPort { get; set; }

        /// <summary>
        /// ReaderProtocolVer is a separate setting from this one. Gate_PassingMessages also takes
        /// its own version argument.
        /// </summary>
        ProtocolVersion ProtocolVer { get; set; }

        ProtocolVersion ReaderProtocolVer { get; set; }

        bool Reader1Enable { get; set; }

        bool Reader2Enable { get; set; }

        /// <summary>
        /// Uses the reader delegate, so handlers receive RxdTagData, not Gate_RxdBuffData.
        /// </summary>
        event TagDataReceivedHandle OnTagDataReceived;

        event RxdIrTriggerStateHandle OnRxdIrTriggerState;

        event RxdInOutStateHandle OnRxdInOutState;

        event RxdGpiTriggerStateHandle OnRxdGpiTriggerState;

        /// <summary>
        /// Buffered records arrive here, apart from OnTagDataReceived.
        /// </summary>
        event GateRxdBuffDataReceivedHandle OnGateBuffTagDataReceived;

        event TriggerRxdDataStateHandle OnTriggerRxdDataState;

        /// <summary>
        /// Returns only a flag; unlike IReader.Connect, it gives no error text.
        /// </summary>
        bool Connect();

        /// <summary>
        /// Takes no errStr, so a failed disconnect is not reported through this call.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// 透传指定读写器协议消息
        /// </summary>
        /// <param name="pVer">要透传的协议版本</param>
        /// <param name="msg">要透传的消息</param>
        /// <param name="address">读写器地址</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_PassingMessages(ProtocolVersion pVer, Byte address, Core.IMessage msg, out string errStr);

        /// <summary>
        /// 通道盒工作读写器
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        bool Gate_SetWorkReader(byte[] param, out string errStr);

        /// <summary>
        /// Getter paired with Gate_SetWorkReader, returning raw bytes. Failure text goes to errStr.
        /// </summary>
        byte[] Gate_GetWorkReader(out string errStr);

        /// <summary>
        /// 设置EAS参数
        /// </summary>
        /// <param name="param">设置的EAS标签</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetEas(EntityClass.EasParameter param, out string errStr);

        /// <summary>
        /// 得到EAS参数
        /// </summary>
        /// <param name="errStr">调用失败返回的异常信息</param>
        /// <returns>EAS参数</returns>
        EntityClass.EasParameter Gate_GetEas(out string errStr);

        /// <summary>
        /// 设置红外盘点延时参数
        /// </summary>
        /// <param name="sec">延时时间医秒为单位，范围1-30秒</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetIrDelay(byte sec, out string errStr);

        /// <summary>
        /// 得到红外盘点延时时间
        /// </summary>
        /// <param name="errStr">调用失败返回的异常信息</param>
        /// <returns>延时时间，以秒为单位；失败返回0。</returns>
        byte Gate_GetIrDelay(out string errStr);

        /// <summary>
        /// 手动盘点
        /// </summary>
        /// <param name="isStart">是否启动盘点</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_ManualInventory(bool isStart, out string errStr);

        /// <summary>
        /// 设置盘点模式
        /// </summary>
        /// <param name="param">盘点参数</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetInventoryMode(EntityClass.GateInventoryModeParameter param, out string errStr);

        /// <summary>
        /// 得到盘点参数
        /// </summary>
        /// <param name="address">要查询的读写器地址</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>盘点参数</returns>
        EntityClass.GateInventoryModeParameter Gate_GetInventoryMode(byte address, out string errStr);

        /// <summary>
        /// 设置出入口人数统计参数
        /// </summary>
        /// <param name="param">设置参数指定的参数</param>
        /// <param name="errStr">获取失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetPeopleCount(ReaderAPI.EntityClass.Gate_PeopleCountParameter param, out string errStr);

        /// <summary>
        /// 得到出入口人数统计参数
        /// </summary>
        /// <param name="errStr">获取失败返回的异常信息</param>
        /// <returns>获取的出入口人数统计参数</returns>
        EntityClass.Gate_PeopleCountParameter Gate_GetPeopleCount(out string errStr);

        /// <summary>
        /// 设置缓存模式
        /// </summary>
        /// <param name="bufMode">设置参数</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetBufMode(EntityClass.Gate_BufModeInfo bufMode, out string errStr);

        /// <summary>
        /// 获取缓存模式
        /// </summary>
        /// <param name="errStr">调用失败返回的异常信息</param>
        /// <returns>得到缓存模式及缓存容量</returns>
        EntityClass.Gate_BufModeInfo Gate_GetBufMode(out string errStr);

        /// <summary>
        /// 设置接受者
        /// </summary>
        /// <param name="param">设置的参数</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetReaderClient(ReaderAPI.EntityClass.Gate_ReaderClientParameter param, out string errStr);

        /// <summary>
        /// 得到接受者参数
        /// </summary>
        /// <param name="errStr">得到失败返回的异常信息</param>
        /// <returns>得到接受者参数</returns>
        EntityClass.Gate_ReaderClientParameter Gate_GetReaderClient(out string errStr);

        /// <summary>
        /// 设置继电器输出状态
        /// </summary>
        /// <param name="port">继电器编号 1-4</param>
        /// <param name="level">继电器输出状态 1：为常开 0：闭合</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetGpo(byte port, byte level, out string errStr);

        /// <summary>
        /// 获取GPIO电平状态
        /// </summary>
        /// <param name="port">GPIO端口 0-Reverse 1-GPI1 2-GPI2 3-GPI3</param>
        /// <param name="errStr">获取失败返回的异常信息</param>
        /// <returns>
        /// key: GPIO端口 0-Reverse 1-GPI1 2-GPI2 3-GPI3 4-GPI1高低电平 5-GPI2高低电平 6-GPI2高低电平
        /// Value:  0x00=低电平 0x01=高电平 
        /// </returns>
        Dictionary<byte, byte> Gate_GetGpi(byte port, out string errStr);

        /// <summary>
        /// 设置GPI触发参数
        /// </summary>
        /// <param name="param">GPI触发参数</param>
        /// <param name="errStr">设置失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetGpiTrigger(EntityClass.Gate_GpiTriggerParameter param, out string errStr);

        /// <summary>
        /// 获取GPI触发参数
        /// </summary>
        /// <param name="port">GPIO端口</param>
        /// <param name="errStr">失败返回异常信息</param>
        /// <returns>GPI触发参数</returns>
        EntityClass.Gate_GpiTriggerParameter Gate_GetGpiTrigger(byte port, out string errStr);

        /// <summary>
        /// 设置读写器交界面协议命令
        /// </summary>
        /// <param name="param">协议参数</param>
        /// <param name="errStr">失败返回异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_SetTriggerFrame(EntityClass.Gate_TriggerFrameParameter param, out string errStr);

        /// <summary>
        /// 获取读写器接交界面协议命令
        /// </summary>
        /// <param name="protocol">协议版本</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>协议命令</returns>
        EntityClass.Gate_TriggerFrameParameter Gate_GetTriggerFrame(byte protocol, out string errStr);


        /// <summary>
        /// 链路保持（建议30s内发一帧保持链路，否则通讯中断）
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>是否成功</returns>
        bool Gate_Ctrb_LinkConfirm(out string errStr);

        /// <summary>
        /// 通道盒复位
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>是否成功</returns>
        bool Gate_Ctrb_Restart(out string errStr);

        /// <summary>
        /// 设置通道盒UTC时间
        /// </summary>
        /// <param name="utc">UTC标准时间</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>是否成功</returns>
        bool Gate_Ctrb_SetUtcTime(DateTime utc, out string errStr);

        /// <summary>
        /// 获取通道盒UTC时间
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>UTC时间</returns>
        DateTime Gate_Ctrb_GetUtcTime(out string errStr);

        /// <summary>
        /// 设置物理地址
        /// </summary>
        /// <param name="mac">物理地址</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_Ctrb_SetMac(byte[] mac, out string errStr);

        /// <summary>
        /// 获取通道盒mac物理地址
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>物理地址</returns>
        byte[] Gate_Ctrb_GetMac(out string errStr);

        /// <summary>
        /// 设置通道盒IP参数
        /// </summary>
        /// <param name="ipParam">设置的IP参数</param>
        /// <param name="errStr">设置失败返回异常信息</param>
        /// <returns>设置是否成功</returns>
        bool Gate_Ctrb_SetIP(EntityClass.Gate_IpParameter ipParam, out string errStr);

        /// <summary>
        /// 获取通道盒IP参数
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>IP参数</returns>
        EntityClass.Gate_IpParameter Gate_Ctrb_GetIP(out string errStr);

        /// <summary>
        /// 恢复出场设置
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>是否成功</returns>
        bool Gate_Ctrb_DefaultParam(out string errStr);

        /// <summary>
        /// 设置模块类型
        /// </summary>
        /// <param name="protocol">要配置的模块类型</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>是否成功</returns>
        bool Gate_Ctrb_SetModuleType(ProtocolVersion protocol, out string errStr);

        /// <summary>
        /// 获取模块类型
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>模块类型</returns>
        ProtocolVersion Gate_Ctrb_GetModuleType(out string errStr);

        /// <summary>
        /// 通道盒固件升级
        /// </summary>
        /// <param name="package">升级包</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>是否成功</returns>
        bool Gate_Ctrb_UpdataApp(EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr);

        /// <summary>
        /// 通路盒固件版本查询
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        string Gate_CtrbVersionQuery(out string errStr);

        /// <summary>
        /// 获取阅读器功率参数
        /// </summary>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>功率列表</returns>
        Dictionary<Byte, Dictionary<Byte, byte>> GetPowerList(out string errStr);

        /// <summary>
        /// 设置阅读器功率
        /// </summary>
        /// <param name="powerList">功率列表</param>
        /// <param name="errStr">失败返回的异常信息</param>
        /// <returns>设置是否成功</returns>
        bool SetPowerList(Dictionary<Byte, Dictionary<Byte, byte>> powerList, out string errStr);
    }
}
