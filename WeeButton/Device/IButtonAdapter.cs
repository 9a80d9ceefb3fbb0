using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using com.dalsemi.onewire;
using com.dalsemi.onewire.adapter;
using com.dalsemi.onewire.container;

namespace WeeButton.Device
{
    /// <summary>
    /// Single shared access point to the 1-Wire port adapter. It keeps the last searched device
    /// list and, in the same order, each device's memory bank enumerator.
    /// </summary>
    class IButtonAdapter
    {
        /// <summary>
        /// Private, so instances come only from Instance_.
        /// </summary>
        private IButtonAdapter()
        {
            owd_list_ = new List<OneWireContainer>();
            memoryBanks_ = new List<System.Collections.IEnumerator>();
        }

        private bool listChanged_;

        /// <summary>
        /// Get and Set methods on listChanged value
        /// </summary>
        public bool ListChanged_
        {
            get { return listChanged_; }
            set { listChanged_ = value; }
        }

        private static IButtonAdapter instance_;
        private com.dalsemi.onewire.adapter.DSPortAdapter adapter_;
        private System.Collections.IEnumerator owd_enum_;
        private List<com.dalsemi.onewire.container.OneWireContainer> owd_list_;
        private List<System.Collections.IEnumerator> memoryBanks_;

        /// <summary>
        /// Get and Set methods on Adapter object which controls
        /// the USB - OWD bridge
        /// </summary>
        public com.dalsemi.onewire.adapter.DSPortAdapter Adapter_
        {
            get { return adapter_; }
            set { adapter_ = value; }
        }
        /// <summary>
        /// Get method for list of devices on OWD network
        /// </summary>
        public List<OneWireContainer> GetDevices
        {
            get { return owd_list_; }
        }

        /// <summary>
        /// this method is used as a Get method for memory banks on OWD network
        /// </summary>
        /// <returns>
        /// returns a list of collection of each memory banks on OWD known devices
        /// </returns>
        public List<System.Collections.IEnumerator> GetMemoryBanks()
        {
            List<System.Collections.IEnumerator> list = new List<System.Collections.IEnumerator>();
            foreach (System.Collections.IEnumerator enumerator in memoryBanks_)
            {
                if (enumerator.ToString() != "")
                {
                    list.Add(enumerator);
                }
            }
            return (list);
        }

        /// <summary>
        /// Method to create IButtonAdater class if it doesn't exist
        /// </summary>
        /// <returns>
        /// a unique instance_ value of IButtonAdater class
        /// </returns>
        public static IButtonAdapter Instance_
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new IButtonAdapter();
                }

                return instance_;
            }
        }

        /// <summary>
        /// method used to set instance_ value to 0
        /// </summary>
        public void InstanceNull()
        {
            // The next Instance_ builds a fresh object with empty lists and no adapter; references
            // already held keep the old one.
            instance_ = null;
        }

        /// <summary>
        /// method used to preload adapter in some case
        /// </summary>
        public void SetAdapter(DSPortAdapter adapter)
        {
            this.adapter_ = adapter;
        }

        /// <summary>
        /// 
        /// Method used to find the OWD bridge
        /// </summary>
        /// <returns>
        /// returns true if DSPort is find and set it to 'adapter_' value,
        /// returns false otherwise
        /// </returns>
        public bool FindAdapter()
        {
            try
            {
                // Uses the library's default adapter. On OneWireException, adapter_ keeps its old
                // value and false is returned.
                adapter_ = com.dalsemi.onewire.OneWireAccessProvider.DefaultAdapter;
                return (true);
            }
            catch (com.dalsemi.onewire.OneWireException)
            {
                return (false);
            }
        }

        /// <summary>
        /// 
        /// Method to find all connected OWD devices
        /// </summary>
        /// <returns>
        /// returns a true value if owd_list_ != a search on all 1wire devices found on network
        /// otherwise, returns false
        /// </returns>
        public bool FindConnectedDevices()
        {
            List<com.dalsemi.onewire.container.OneWireContainer> owd_list = new List<OneWireContainer>();
            List<System.Collections.IEnumerator> memoryBanks = new List<System.Collections.IEnumerator>();
            owd_enum_ = null;

            try
            {
                // Without an adapter, the fresh list stays empty.
                if (adapter_ != null)
                {
                    // Exclusive use of the port is taken, waiting if needed, before the search
                    // settings change and enumeration starts.
                    adapter_.beginExclusive(true);
                    adapter_.setSearchAllDevices();
                    adapter_.targetAllFamilies();
                    adapter_.Speed = DSPortAdapter.SPEED_REGULAR;

                    owd_enum_ = adapter_.AllDeviceContainers;

                    while (owd_enum_.MoveNext())
                    {
                        OneWireContainer owdLoop = (OneWireContainer)owd_enum_.Current;

                        // Exact type checks, so a subclass falls to the last branch. Every branch
                        // adds to memoryBanks and owd_list together, so both keep the same index
                        // for each device.
                        if (owdLoop.GetType() == typeof(OneWireContainer41))
                        {
                            OneWireContainer41 owd41 = (OneWireContainer41)owdLoop;

                            memoryBanks.Add(owd41.MemoryBanks);
                            owd41.setupContainer(instance_.adapter_, owd41.AddressAsLong);
                            owd_list.Add(owd41);
                        }
                        else if (owdLoop.GetType() == typeof(OneWireContainer21))
                        {
                            OneWireContainer21 owd21 = (OneWireContainer21)owdLoop;

                            memoryBanks.Add(owd21.MemoryBanks);
                            owd21.setupContainer(instance_.adapter_, owd21.AddressAsLong);
                            owd_list.Add(owd21);
                        }
                        else
                        {
                            memoryBanks.Add(owdLoop.MemoryBanks);
                            owdLoop.setupContainer(instance_.adapter_, owdLoop.AddressAsLong);
                            owd_list.Add(owdLoop);
                        }

                    }
                }
            }
            catch (OneWireException ex)
            {
                // On error, the stored lists stay untouched and false comes back, just as when
                // nothing changed.
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                if (adapter_ != null)
                {
                    adapter_.endExclusive();
                }
            }

            //Search for new device if list devices is different than owd_list
            if (owd_list_.Count != owd_list.Count
                || !owd_list_.Select(d => d.AddressAsLong).SequenceEqual(owd_list.Select(d => d.AddressAsLong)))
            {
                memoryBanks_.Clear();
                owd_list_.Clear();

                owd_list_ = owd_list;
                memoryBanks_ = memoryBanks;
                return true;

            }
            else
            {
                owd_list_ = owd_list;
                memoryBanks_ = memoryBanks;
                return false;
            };

        }

        /// <summary>
        /// 
        /// Method to find only iButton devices on owd network
        /// </summary>
        /// <returns>
        /// a OWD list with ib21 and ib41 devices
        /// </returns>
        public List<OneWireContainer> GetIButtonList()
        {
            List<OneWireContainer> ib_list = new List<OneWireContainer>();

            foreach (OneWireContainer ib in owd_list_)
            {
                // Keeps only containers whose type is exactly OneWireContainer21 or
                // OneWireContainer41.
                if ((ib.GetType() == typeof(OneWireContainer21)) || (ib.GetType() == typeof(OneWireContainer41)))
                {
                    ib_list.Add(ib);
                }
            }

            return (ib_list);
        }
    }
}
