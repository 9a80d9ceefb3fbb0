// Stand-in for the 1-Wire API for .NET (OneWireAPI.dll): com.dalsemi.onewire.container.OneWireContainer
// (base of the device containers) and the MemoryBank interface, only the members the callers use.
// A container names a device on the simulated bus by its ROM id; every call looks the device up
// again, so a device removed from the device file answers with a OneWireException.
using System.Collections;
using System.Collections.Generic;
using com.dalsemi.onewire.adapter;

namespace com.dalsemi.onewire.container
{
    public interface MemoryBank
    {
        string BankDescription { get; }

        void read(int startAddress, bool readContinue, byte[] readBuf, int offset, int len);

        void write(int startAddress, byte[] writeBuf, int offset, int len);
    }

    public class OneWireContainer
    {
        private DSPortAdapter adapter_;
        private long address_;

        internal OneWireContainer(DSPortAdapter adapter, long address)
        {
            setupContainer(adapter, address);
        }

        /// <summary>
        /// Points the container at the device with this ROM id on this adapter's bus.
        /// </summary>
        public virtual void setupContainer(DSPortAdapter adapter, long address)
        {
            adapter_ = adapter;
            address_ = address;
        }

        internal Bus Bus
        {
            get { return adapter_.Bus; }
        }

        /// <summary>
        /// The device, looked up on the bus (call under Bus.Sync).
        /// </summary>
        internal Logger Device
        {
            get { return adapter_.Bus.Find(address_); }
        }

        public virtual string Name
        {
            get { return "Family " + (address_ & 0xFF).ToString("X2"); }
        }

        public virtual string AlternateNames
        {
            get { return ""; }
        }

        public virtual string Description
        {
            get { return "1-Wire device of family 0x" + (address_ & 0xFF).ToString("X2") + "."; }
        }

        /// <summary>
        /// ROM id as 8 bytes: family code first, CRC last.
        /// </summary>
        public byte[] Address
        {
            get
            {
                byte[] bytes = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    bytes[i] = (byte)(address_ >> (8 * i));
                }
                return bytes;
            }
        }

        /// <summary>
        /// ROM id as 16 hex digits, CRC first and family code last (for example "7A0000001C2D4E21").
        /// </summary>
        public string AddressAsString
        {
            get { return address_.ToString("X16"); }
        }

        public long AddressAsLong
        {
            get { return address_; }
        }

        public IEnumerator MemoryBanks
        {
            get { return Banks().GetEnumerator(); }
        }

        internal virtual List<MemoryBank> Banks()
        {
            return new List<MemoryBank>();
        }

        /// <summary>
        /// "&lt;AddressAsString&gt; &lt;Name&gt;", for example "7A0000001C2D4E21 DS1921".
        /// </summary>
        public override string ToString()
        {
            return AddressAsString + " " + Name;
        }

        internal static long ToLong(byte[] address)
        {
            long id = 0;
            for (int i = 7; i >= 0; i--)
            {
                id = (id << 8) | address[i];
            }
            return id;
        }
    }

    /// <summary>
    /// The logger's 512-byte user memory (where the callers keep their notes), kept in the
    /// device file.
    /// </summary>
    internal class UserMemoryBank : MemoryBank
    {
        private readonly OneWireContainer owner_;
        private readonly string description_;

        public UserMemoryBank(OneWireContainer owner, string description)
        {
            owner_ = owner;
            description_ = description;
        }

        public string BankDescription
        {
            get { return description_; }
        }

        public void read(int startAddress, bool readContinue, byte[] readBuf, int offset, int len)
        {
            lock (Bus.Sync)
            {
                Check(startAddress, len);
                System.Array.Copy(owner_.Device.Memory, startAddress, readBuf, offset, len);
            }
        }

        public void write(int startAddress, byte[] writeBuf, int offset, int len)
        {
            lock (Bus.Sync)
            {
                Check(startAddress, len);
                System.Array.Copy(writeBuf, offset, owner_.Device.Memory, startAddress, len);
                owner_.Bus.Save();
            }
        }

        private static void Check(int startAddress, int len)
        {
            if (startAddress < 0 || len < 0 || startAddress + len > Logger.MemorySize)
            {
                throw new OneWireException("Access beyond the end of the " + Logger.MemorySize + "-byte memory bank.");
            }
        }
    }
}
