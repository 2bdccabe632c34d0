// Stand-in for a reader device (see Program.cs): the device state that every protocol's session
// reads and changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ReaderStandIn
{
    /// <summary>
    /// Why a tag operation failed.
    /// </summary>
    public enum TagError
    {
        None,
        NoTag,
        Password,
        Memory,
    }

    /// <summary>
    /// One tag: its four memory banks as Gen2 has them (reserved: kill and access passwords;
    /// EPC: CRC, PC, EPC; TID; user), the antennas it is seen on, lock states and RSSI.
    /// </summary>
    public class Tag
    {
        public byte[][] Banks = new byte[4][];

        /// <summary>
        /// Bit 0 is antenna 1.
        /// </summary>
        public uint Antennas;

        /// <summary>
        /// Per area (kill password, access password, EPC, TID, user): 0 unlocked, 1 locked,
        /// 2 permanently unlocked, 3 permanently locked.
        /// </summary>
        public byte[] LockStates = new byte[5];

        public bool Killed;

        public int Rssi;

        public Tag(uint antennas, byte[] epc, byte[] tid, byte[] user, byte[] killPassword, byte[] accessPassword, int rssi)
        {
            Antennas = antennas;
            Banks[0] = killPassword.Concat(accessPassword).ToArray();
            // EPC memory holds at least 128 bits, whatever the EPC's length.
            Banks[1] = new byte[] { 0, 0, (byte)(epc.Length / 2 << 3), 0 }.Concat(epc).Concat(new byte[Math.Max(0, 16 - epc.Length)]).ToArray();
            Banks[2] = tid;
            Banks[3] = user;
            Rssi = rssi;
        }

        public byte[] Pc
        {
            get { return Banks[1].Skip(2).Take(2).ToArray(); }
        }

        public byte[] Epc
        {
            get { return Banks[1].Skip(4).Take((Banks[1][2] >> 3) * 2).ToArray(); }
        }

        public byte[] Tid
        {
            get { return Banks[2]; }
        }

        public byte[] User
        {
            get { return Banks[3]; }
        }

        public byte[] KillPassword
        {
            get { return Banks[0].Take(4).ToArray(); }
        }

        public byte[] AccessPassword
        {
            get { return Banks[0].Skip(4).ToArray(); }
        }

        /// <summary>
        /// The tag is in the secured state when its access password is zero or is given.
        /// </summary>
        public bool Secured(byte[] password)
        {
            return AccessPassword.All(b => b == 0) || (password != null && password.SequenceEqual(AccessPassword));
        }

        private static int area(int bank, int wordPtr)
        {
            return bank == 0 ? (wordPtr < 2 ? 0 : 1) : bank + 1;
        }

        public byte[] Read(int bank, int wordPtr, int words, byte[] password, out TagError error)
        {
            error = TagError.None;
            if (bank > 3 || (wordPtr + words) * 2 > Banks[bank].Length)
            {
                error = TagError.Memory;
                return null;
            }
            if (bank == 0 && LockStates[area(bank, wordPtr)] % 2 == 1 && !Secured(password))
            {
                error = TagError.Password;
                return null;
            }
            return Banks[bank].Skip(wordPtr * 2).Take(words * 2).ToArray();
        }

        /// <summary>
        /// Writes whole words; the TID bank and permanently locked areas are read-only, locked
        /// areas need the secured state.
        /// </summary>
        public TagError Write(int bank, int wordPtr, byte[] data, byte[] password)
        {
            if (bank > 3 || bank == 2 || data.Length % 2 != 0)
            {
                return TagError.Memory;
            }
            byte state = LockStates[area(bank, wordPtr)];
            if (state == 3)
            {
                return TagError.Memory;
            }
            if (state == 1 && !Secured(password))
            {
                return TagError.Password;
            }
            int end = wordPtr * 2 + data.Length;
            if (end > Banks[bank].Length)
            {
                if (bank == 0)
                {
                    return TagError.Memory;
                }
                Array.Resize(ref Banks[bank], end);
            }
            Array.Copy(data, 0, Banks[bank], wordPtr * 2, data.Length);
            return TagError.None;
        }

        /// <summary>
        /// Sets an area's lock state; needs the secured state, and a permanent state stays.
        /// </summary>
        public TagError Lock(int memory, int lockType, byte[] password)
        {
            if (memory > 4 || lockType > 3)
            {
                return TagError.Memory;
            }
            if (!Secured(password))
            {
                return TagError.Password;
            }
            if (LockStates[memory] >= 2 && LockStates[memory] != lockType)
            {
                return TagError.Memory;
            }
            LockStates[memory] = (byte)lockType;
            return TagError.None;
        }

        public TagError Kill(byte[] killPassword)
        {
            if (KillPassword.All(b => b == 0) || killPassword == null || !killPassword.SequenceEqual(KillPassword))
            {
                return TagError.Password;
            }
            Killed = true;
            return TagError.None;
        }

        /// <summary>
        /// Select parameter: bank, bit pointer (2 bytes), bit length, mask. Null or empty
        /// selects every tag.
        /// </summary>
        public bool Matches(byte[] select)
        {
            if (select == null || select.Length < 4)
            {
                return true;
            }
            byte[] memory = Banks[select[0] & 3];
            int pointer = (select[1] << 8) + select[2];
            for (int bit = 0; bit < select[3]; bit++)
            {
                int at = pointer + bit;
                if (at / 8 >= memory.Length || 4 + bit / 8 >= select.Length)
                {
                    return false;
                }
                if (((memory[at / 8] >> (7 - at % 8)) & 1) != ((select[4 + bit / 8] >> (7 - bit % 8)) & 1))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// The device: its tags and the settings last set, which queries return. Protocols keep
    /// settings of their own in their own part of this class.
    /// </summary>
    public partial class Device
    {
        public List<Tag> Tags = new List<Tag>();

        public byte Address = 1;
        public byte BaudRate;
        public byte Group;

        /// <summary>
        /// Antenna (from 1) to power in dBm.
        /// </summary>
        public Dictionary<int, byte> Power = Enumerable.Range(1, 16).ToDictionary(a => a, a => (byte)30);

        public byte FrequencyRegion = 1;
        public byte[] FrequencyChannels = { 7, 59 };

        public byte[] Ip = { 192, 168, 1, 116 };
        public byte[] Mask = { 255, 255, 255, 0 };
        public byte[] Gateway = { 192, 168, 1, 1 };

        public byte[] Gpi = { 0, 1, 0, 1 };
        public byte[] Gpo = new byte[4];

        /// <summary>
        /// EPC that tag access keeps to when no select parameter is given; null for none.
        /// </summary>
        public byte[] EpcMatch;

        /// <summary>
        /// Loads tags from a file as tags.txt describes.
        /// </summary>
        public static Device FromFile(string path)
        {
            Device device = new Device();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 7 || f[0].StartsWith("#"))
                {
                    continue;
                }
                uint antennas = 0;
                foreach (string a in f[0].Split(','))
                {
                    antennas |= 1u << (int.Parse(a) - 1);
                }
                device.Tags.Add(new Tag(antennas, Hex(f[1]), Hex(f[2]), Hex(f[3]), Hex(f[4]), Hex(f[5]), int.Parse(f[6])));
            }
            return device;
        }

        public static byte[] Hex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>
        /// The live tags on an antenna (from 1).
        /// </summary>
        public List<Tag> TagsOn(int antenna)
        {
            return Tags.Where(t => !t.Killed && antenna >= 1 && antenna <= 32 && (t.Antennas >> (antenna - 1) & 1) != 0).ToList();
        }

        /// <summary>
        /// The live tags on an antenna that an access command addresses: those the select
        /// parameter matches, or without one those with the EPC match set.
        /// </summary>
        public List<Tag> Addressed(int antenna, byte[] select)
        {
            return TagsOn(antenna).Where(t => select != null && select.Length >= 4 ? t.Matches(select) : EpcMatch == null || t.Epc.SequenceEqual(EpcMatch)).ToList();
        }
    }
}
