using ReaderAPI.Core;
namespace ReaderAPI.Protocol.LRP
{
    //===================configuration start ==============================
    /// <summary>
    /// reset the reader,to make reader restart
    /// </summary>
    public partial class ResetReader : BaseMessageNotification
    {  
    }

    /// <summary>
    /// configure the serial communication baud rate
    /// </summary>
    public partial class ComBaudrateConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// configure the reader's IP parameter(IP address,mask,gateway IP address,IP port)
    /// </summary>
    public partial class IPConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// querry the reader's IP configuration parameter
    /// </summary>
    public partial class IPQuery : BaseMessageNotification 
    {
    }

    /// <summary>
    /// configure the reader's GPO output port state(high or low)
    /// </summary>
    public partial class GpoConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// querry the reader's GPI input port current state
    /// </summary>
    public partial class GpiQuery : BaseMessageNotification
    {
    }

    /// <summary>
    /// configure the reader's communication link type
    /// </summary>
    public partial class RfLinkProfileConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// query the reader's communication link type
    /// </summary>
    public partial class RfLinkProfileQuery : BaseMessageNotification
    {
    }

    /// <summary>
    /// config the reader grouping size
    /// </summary>
    public partial class GroupConfig : BaseMessageNotification 
    {
    }

    /// <summary>
    /// Query the reader grouping size
    /// </summary>
    public partial class GroupQuery : BaseMessageNotification
    {
    }

    /// <summary>
    /// config the reader address
    /// </summary>
    public partial class ReaderAddressConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// config the reader's working antenna
    /// </summary>
    public partial class WorkAntennaConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// query the reader's current working antenna
    /// </summary>
    public partial class WorkAntennaQuery : BaseMessageNotification
    {
    }

    /// <summary>
    /// config the reader's antenna indexed by m (default is m = 1)'s output power
    /// </summary>
    public partial class PowerConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// query the reader's antenna indexed by m (default is m = 1)'s power information that has been set(same with the param passed to command PowerConfig)
    /// </summary>
    public partial class PowerQuery : BaseMessageNotification
    {
    }
    /// <summary>
    /// config the reader's 8 antenna's output power
    /// </summary>
    public partial class PowerQuery8Ant : BaseMessageNotification
    {
    }
    /// <summary>
    /// config the reader working frequency range
    /// </summary>
    public partial class FrequencyConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// query the reader's current configured working frequency range
    /// </summary>
    public partial class FrequencyQuery : BaseMessageNotification
    {
    }
    //===================configuration end ================================

    //===================card operation start ==============================
    /// <summary>
    /// Read tag
    /// </summary>
    public partial class ReadTag : BaseMessageNotification
    { 
    }

    /// <summary>
    /// write tag
    /// </summary>
    public partial class WriteTag : BaseMessageNotification
    {
    }

    /// <summary>
    /// lock tag
    /// </summary>
    public partial class LockTag : BaseMessageNotification
    {
    }

    /// <summary>
    /// kill tag
    /// </summary>
    public partial class KillTag : BaseMessageNotification
    {
        
    }

    /// <summary>
    /// config the selected epc matching parameter
    /// </summary>
    public partial class EpcMatchConfig : BaseMessageNotification
    {
    }

    /// <summary>
    /// query the selected epc matching condition
    /// </summary>
    public partial class EpcMatchQuery : BaseMessageNotification
    {
    }
    //===================card operation end ================================

    //===================inventory start ==============================
    /// <summary>
    /// real time inventory start
    /// </summary>
    public partial class RealTimeInventory : BaseMessageNotification
    {
    }

    /// <summary>
    /// receive real time inventory tag data
    /// </summary>
    public partial class RxdRealTimeInventory : BaseMessageNotification 
    {
    }
    

    /// <summary>
    /// receive real time inventory error
    /// </summary>
    public partial class RxdRealTimeInventoryError : BaseMessageNotification
    {
        
    }
    

    /// <summary>
    /// fast inventory start inventory
    /// </summary>
    public partial class FastInventory : BaseMessageNotification 
    {
    }
    

    /// <summary>
    /// customized session state target inventory
    /// </summary>
    public partial class CustomizedSessionTargetInventory : BaseMessageNotification
    {
    }

    //===================inventory end ================================

    //===================fast tid start ==============================
    /// <summary>
    /// config parameters in fast tid mode,C_SINGAL-singel tag,C_MUTIL2.mutil tag
    /// </summary>
    public partial class FastTidConfig : BaseMessageNotification
    {
    }
    /// <summary>
    /// saving the fasttid and session target and config them
    /// </summary>
    public partial class FastTidSaveAndConfig : BaseMessageNotification
    {
    }
    /// <summary>
    /// query reader for fast tid parameters
    /// </summary>
    public partial class FastTidQuery : BaseMessageNotification
    {
    }
    //===================fast tid end ================================

    //===================tag operation cont'd start ==============================
    /// <summary>
    /// write tag block command
    /// </summary>
    public partial class WriteTagBlock : BaseMessageNotification
    {
    }
    //===================tag operation cont'd end ================================

    //===================device firmware upgrade start ==============================
    /// <summary>
    /// the start upgrade command over ethernet
    /// </summary>
    public partial class UpdateStartByNet : BaseMessageNotification 
    {
    }

    /// <summary>
    /// receive data from reader by serial port
    /// 
    /// </summary>
    public partial class UpdateStartByCom : BaseMessageNotification
    {
    }
    
    /// <summary>
    /// begin transfer application code file
    /// </summary>
    public partial class UpdateComData : BaseMessageNotification 
    {
    }
    /// <summary>
    /// transfer of application code files completed
    /// </summary>
    public partial class UpdateGetCtrlBoardVer : BaseMessageNotification
    {
    }
    //===================device firmware upgrade end ================================

}
