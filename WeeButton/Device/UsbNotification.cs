/*
 * Registers the given window for USB device notifications. It fills a device-interface filter
 * naming the USB device class, copies it into unmanaged memory, passes that to
 * RegisterDeviceNotification and keeps the returned handle in a static field. The unmanaged buffer
 * lives only for the call.
 */
using System;
using System.Runtime.InteropServices;

namespace WeeButton.Device
{
    /// <summary>
    /// Asks Windows (user32 RegisterDeviceNotification) to send the window WM_DEVICECHANGE
    /// (0x0219) when a USB device is plugged in (DBT_DEVICEARRIVAL 0x8000) or removed
    /// (DBT_DEVICEREMOVECOMPLETE 0x8004); LorneTix.WndProc handles them.
    /// </summary>
    static class UsbNotification
    {
        /// <summary>
        /// Filter type that makes Windows match devices by ClassGuid.
        /// </summary>
        const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        /// <summary>
        /// The recipient is a window handle, so events arrive as window messages.
        /// </summary>
        const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;
        /// <summary>
        /// GUID_DEVINTERFACE_USB_DEVICE: every USB device.
        /// </summary>
        static readonly Guid GuidDevinterfaceUSBDevice = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");

        static IntPtr notificationHandle;

        [StructLayout(LayoutKind.Sequential)]
        struct DEV_BROADCAST_DEVICEINTERFACE
        {
            internal int Size;
            internal int DeviceType;
            internal int Reserved;
            internal Guid ClassGuid;
            /// <summary>
            /// First character of the name field; a filter leaves it 0.
            /// </summary>
            internal short Name;
        }

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);

        public static void RegisterUsbDeviceNotification(IntPtr windowHandle)
        {
            DEV_BROADCAST_DEVICEINTERFACE filter = new DEV_BROADCAST_DEVICEINTERFACE();
            filter.DeviceType = DBT_DEVTYP_DEVICEINTERFACE;
            filter.Reserved = 0;
            filter.ClassGuid = GuidDevinterfaceUSBDevice;
            filter.Name = 0;
            // Set last, from the marshalled size of the whole struct.
            filter.Size = Marshal.SizeOf(filter);

            IntPtr buffer = Marshal.AllocHGlobal(filter.Size);
            try
            {
                Marshal.StructureToPtr(filter, buffer, false);
                notificationHandle = RegisterDeviceNotification(windowHandle, buffer, DEVICE_NOTIFY_WINDOW_HANDLE);
            }
            finally
            {
                // Runs even if marshalling or registration throws.
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
