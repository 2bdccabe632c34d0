using System;
using System.IO;
using System.Xml;

namespace ReaderAPI
{
    /// <summary>
    /// 程序所在目录，without a trailing separator.
    /// </summary>
    public static class APIPath
    {
        public static string folderName = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
    }

    /// <summary>
    /// The XML settings file ReaderConfig.xml in APIPath.folderName. Each reader is a Client
    /// element keyed by Name, holding Protocol (a ProtocolVersion name), PortType (TcpClient,
    /// RS232 or RS485), ConnStr ("host:port" or "port,baud") and, on RS485, Address. A missing
    /// file reads as an empty Config element.
    /// </summary>
    public class ConfigFile
    {
        protected XmlDocument doc = new XmlDocument();
        protected XmlNode root;
        protected string fn = Path.Combine(APIPath.folderName, "ReaderConfig.xml");

        public ConfigFile()
        {
            if (File.Exists(fn))
            {
                doc.Load(fn);
            }
            else
            {
                doc.AppendChild(doc.CreateElement("Config"));
            }
            root = doc.DocumentElement;
        }

        /// <summary>
        /// An attribute of the named Client, or null when the Client or the attribute is missing.
        /// </summary>
        public string GetClientAttribute(string readerName, string attribute)
        {
            XmlNode client = findClient(readerName);
            if (client == null || client.Attributes[attribute] == null)
            {
                return null;
            }
            return client.Attributes[attribute].Value;
        }

        /// <summary>
        /// Sets an attribute of the named Client, adding the Client when there is none, and saves
        /// the file.
        /// </summary>
        public void SetClientAttribute(string readerName, string attribute, string value)
        {
            XmlElement client = (XmlElement)findClient(readerName);
            if (client == null)
            {
                client = doc.CreateElement("Client");
                client.SetAttribute("Name", readerName);
                root.AppendChild(client);
            }
            client.SetAttribute(attribute, value);
            doc.Save(fn);
        }

        /// <summary>
        /// The port the named Client describes, not yet open; null when it names none.
        /// </summary>
        public Core.IPort GetCommPort(string readerName)
        {
            string connStr = GetClientAttribute(readerName, "ConnStr");
            switch (GetClientAttribute(readerName, "PortType"))
            {
                case "TcpClient":
                    return new Communication.TcpClient() { ConnStr = connStr };
                case "RS232":
                    return new Rs232Port() { ConnStr = connStr };
                case "RS485":
                    return new Rs485Port(Convert.ToByte(GetClientAttribute(readerName, "Address"))) { ConnStr = connStr };
                default:
                    return null;
            }
        }

        private XmlNode findClient(string readerName)
        {
            foreach (XmlNode client in root.SelectNodes("//Client"))
            {
                if (client.Attributes["Name"] != null && client.Attributes["Name"].Value == readerName)
                {
                    return client;
                }
            }
            return null;
        }
    }
}
