// Stand-in for a reader device. No RFID reader is on the build machines, so this small program
// plays one: it keeps a device's state (tags with their memory, passwords and lock state, and the
// settings last set) and answers a protocol's frames from it, with its own framing code.
using System;
using System.IO;
using System.Threading;

namespace ReaderStandIn
{
    /// <summary>
    /// ReaderStandIn protocol port|device,baud [tags file]
    ///   protocol  LRP, ZALTAZO, TORRARIO, VALLEZO, GRP
    ///   port      TCP port on 127.0.0.1, or a serial device and baud rate such as /dev/pts/3,115200
    ///   tags file tags.txt beside the program when not given
    /// Lines typed at the console go to the sessions (the gate's notifications).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ReaderStandIn protocol port|device,baud [tags file]");
                return 2;
            }
            string tags = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tags.txt");
            StandIn standIn = new StandIn(args[0], Device.FromFile(tags));
            string[] serial = args[1].Split(',');
            if (serial.Length == 2)
            {
                standIn.StartSerial(serial[0], int.Parse(serial[1]));
                Console.WriteLine(args[0] + " stand-in on " + serial[0]);
            }
            else
            {
                Console.WriteLine(args[0] + " stand-in on 127.0.0.1:" + standIn.Start(int.Parse(args[1])));
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                standIn.Command(line);
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
