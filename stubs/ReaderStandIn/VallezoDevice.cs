// Stand-in for a reader device (see Program.cs): the module settings that VALLEZO reads.
namespace ReaderStandIn
{
    /// <summary>
    /// A VALLEZO module: its port count, the texts it names itself with and its radio settings.
    /// The power level of a port is the Power of the antenna of that number.
    /// </summary>
    public partial class Device
    {
        public byte ModulePorts = 4;
        public string ProductModel = "UHF-M4";
        public string SerialNumber = "M4000001";
        public string HardVersion = "H1.2";
        public string SoftVersion = "S2.05";

        /// <summary>
        /// Frequency point in kHz, sent in three bytes.
        /// </summary>
        public int FreqPoint = 915250;
        public string FreqChannel = "CH07";

        /// <summary>
        /// Factory settings: full power on each port.
        /// </summary>
        public void ModuleFactoryReset()
        {
            for (int port = 1; port <= ModulePorts; port++)
            {
                Power[port] = 30;
            }
        }
    }
}
