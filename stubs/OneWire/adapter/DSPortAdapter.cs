// Stand-in for the 1-Wire API for .NET (OneWireAPI.dll): com.dalsemi.onewire.adapter.DSPortAdapter,
// a simulated port adapter whose bus holds the loggers of the device file (see DeviceFile.cs).
// Only the members the callers use.
using System.Collections;
using System.Collections.Generic;
using com.dalsemi.onewire.container;

namespace com.dalsemi.onewire.adapter
{
    public class DSPortAdapter
    {
        public const int SPEED_REGULAR = 0;

        internal readonly Bus Bus;

        private int targetFamily_ = -1;
        private List<OneWireContainer> search_;
        private int searchIndex_;
        private long? selected_;

        internal DSPortAdapter(Bus bus)
        {
            Bus = bus;
        }

        /// <summary>
        /// Exclusive use of the port. Every call on the simulated bus runs under one lock, so use
        /// is always granted at once and a hold never released cannot block a later caller.
        /// </summary>
        public bool beginExclusive(bool blocking)
        {
            return true;
        }

        public void endExclusive()
        {
        }

        public void freePort()
        {
            endExclusive();
        }

        /// <summary>
        /// Searches return every device, alarming or not (the only search the stand-in offers).
        /// </summary>
        public void setSearchAllDevices()
        {
        }

        public void targetAllFamilies()
        {
            targetFamily_ = -1;
        }

        /// <summary>
        /// Later searches return only devices of this family code (for example 0x21).
        /// </summary>
        public void targetFamily(int family)
        {
            targetFamily_ = family & 0xFF;
        }

        public int Speed { get; set; }

        /// <summary>
        /// A new container for every device found on the bus, in device-file order.
        /// </summary>
        public IEnumerator AllDeviceContainers
        {
            get { return Search().GetEnumerator(); }
        }

        /// <summary>
        /// Starts a search; null when no device is found.
        /// </summary>
        public OneWireContainer FirstDeviceContainer
        {
            get
            {
                search_ = Search();
                searchIndex_ = 0;
                return NextDeviceContainer;
            }
        }

        /// <summary>
        /// The next device of the search; null at the end.
        /// </summary>
        public OneWireContainer NextDeviceContainer
        {
            get
            {
                if (search_ == null)
                {
                    search_ = Search();
                    searchIndex_ = 0;
                }
                if (searchIndex_ >= search_.Count)
                {
                    return null;
                }
                return search_[searchIndex_++];
            }
        }

        /// <summary>
        /// 1-Wire reset: deselects the device; 1 (presence) when any device is on the bus, else 0.
        /// </summary>
        public int reset()
        {
            lock (Bus.Sync)
            {
                selected_ = null;
                return Bus.Loggers.Count > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// Selects the device with this ROM id (8 bytes, family code first) for dataBlock.
        /// </summary>
        public void assertSelect(byte[] address)
        {
            lock (Bus.Sync)
            {
                long id = OneWireContainer.ToLong(address);
                Bus.Find(id);
                selected_ = id;
            }
        }

        /// <summary>
        /// Sends len bytes to the selected device; the buffer keeps the bytes (they echo back).
        /// The one command a device answers is the DS1922/DS1923 stop frame
        /// [STOP_MISSION_PW_COMMAND, 8 password bytes, 0xFF], which stops its mission.
        /// </summary>
        public void dataBlock(byte[] buffer, int off, int len)
        {
            lock (Bus.Sync)
            {
                if (selected_ == null)
                {
                    return;
                }
                Logger device = Bus.Find(selected_.Value);
                if (device.Family == 0x41 && len >= 10 && buffer[off] == OneWireContainer41.STOP_MISSION_PW_COMMAND)
                {
                    device.StopMission();
                    Bus.Save();
                }
            }
        }

        private List<OneWireContainer> Search()
        {
            lock (Bus.Sync)
            {
                List<OneWireContainer> found = new List<OneWireContainer>();
                foreach (Logger logger in Bus.Loggers)
                {
                    if (targetFamily_ >= 0 && logger.Family != targetFamily_)
                    {
                        continue;
                    }
                    if (logger.Family == 0x21)
                    {
                        found.Add(new OneWireContainer21(this, logger.Address));
                    }
                    else if (logger.Family == 0x41)
                    {
                        found.Add(new OneWireContainer41(this, logger.Address));
                    }
                    else
                    {
                        found.Add(new OneWireContainer(this, logger.Address));
                    }
                }
                return found;
            }
        }
    }
}
