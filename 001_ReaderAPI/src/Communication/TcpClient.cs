/*
 * Gives the TCP socket port a second name, TcpClient, adding nothing.
 */
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace ReaderAPI.Communication
{
    public class TcpClient : NetSocket
    {
        public TcpClient() : base() 
        {
        }
    }
}
