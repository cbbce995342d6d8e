/*
 * Declares P/Invoke bindings to two native card-encoder libraries, one for USB and one for serial.
 * Both expose the same entry points, aliased with _usb and _com suffixes, so callers pick a
 * variant by port. Each call returns an Int32 status, and BWDoorLock treats 0 as success.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace PMS.Client.DoorLock.BW {
    public class BWDoorLockDllImpl {

        //USB
        [DllImport("bwusbapi.dll", EntryPoint = "dev_openbuzz")]
        public static extern Int32 dev_openbuzz_usb(Int32 cardtype);
        [DllImport("bwusbapi.dll", EntryPoint = "st_wrkeycard")]
        public static extern Int32 st_wrkeycard_usb(Int32 cardtype, string buffer);
        [DllImport("bwusbapi.dll", EntryPoint = "st_rdkeycard")]
        public static extern Int32 st_rdkeycard_usb(Int32 cardtype, StringBuilder buffer);
        [DllImport("bwusbapi.dll", EntryPoint = "st_cancelkey")]
        public static extern Int32 st_cancelkey_usb(Int32 cardtype);

        //COM
        [DllImport("bwcomapi.dll", EntryPoint = "dev_opencom")]
        public static extern Int32 dev_opencom(Int32 port, Int32 baud);
        [DllImport("bwcomapi.dll", EntryPoint = "dev_closecom")]
        public static extern Int32 dev_closecom();
        [DllImport("bwcomapi.dll", EntryPoint = "dev_openbuzz")]
        public static extern Int32 dev_openbuzz_com(Int32 cardtype);
        [DllImport("bwcomapi.dll", EntryPoint = "st_wrkeycard")]
        public static extern Int32 st_wrkeycard_com(Int32 cardtype, string buffer);
        [DllImport("bwcomapi.dll", EntryPoint = "st_rdkeycard")]
        public static extern Int32 st_rdkeycard_com(Int32 cardtype, StringBuilder buffer);
        [DllImport("bwcomapi.dll", EntryPoint = "st_cancelkey")]
        public static extern Int32 st_cancelkey_com(Int32 cardtype);

    }
}
