// Stand-in for the 1-Wire API for .NET (OneWireAPI.dll, namespaces com.dalsemi.onewire.*):
// the access provider and the library's exception. The default adapter is a simulated one whose
// bus holds the loggers of the device file named by the environment variable ONEWIRE_DEVICES.
using System;
using com.dalsemi.onewire.adapter;

namespace com.dalsemi.onewire
{
    /// <summary>
    /// Error of the 1-Wire library: no adapter, a device gone from the bus, a request the device
    /// refuses.
    /// </summary>
    public class OneWireException : Exception
    {
        public OneWireException()
        {
        }

        public OneWireException(string message)
            : base(message)
        {
        }
    }

    public class OneWireAccessProvider
    {
        /// <summary>
        /// A new adapter on the bus of the device file. Without ONEWIRE_DEVICES, or when the file
        /// does not exist, there is no adapter and a OneWireException is thrown.
        /// </summary>
        public static DSPortAdapter DefaultAdapter
        {
            get { return new DSPortAdapter(Bus.Open()); }
        }
    }
}
