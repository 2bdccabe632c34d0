/*
 * Declares the callback that receives a reader and one parsed notification.
 */
namespace ReaderAPI.Core
{
    public delegate void MessageNotificationReceivedHandle(BaseReader reader, IMessageNotification msg);

}
