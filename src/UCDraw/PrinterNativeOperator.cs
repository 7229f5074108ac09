/*
 * Shows the printer driver's own properties dialog for a PrinterSettings object. When the user
 * confirms, it stores the edited DEVMODE in the settings and in their default page settings. It
 * calls DocumentProperties through winspool twice: first to learn the buffer size, then to prompt.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace UCDraw
{
    class PrinterNativeOperator
    {
        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter, [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName, IntPtr pDevModeOutput, ref IntPtr pDevModeInput, int fMode);

        [DllImport("kernel32.dll")]
        static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        static extern bool GlobalFree(IntPtr hMem);

        public void OpenPrinterPropertiesDialog(PrinterSettings printerSettings,
            IntPtr handle)
        {
            IntPtr hDevMode = printerSettings.GetHdevmode(printerSettings.DefaultPageSettings);
            IntPtr pDevMode = GlobalLock(hDevMode);
            // With mode 0, DocumentProperties returns the size in bytes of the DEVMODE the driver
            // needs, and that size sets the output buffer.
            int sizeNeeded = DocumentProperties(handle, IntPtr.Zero, printerSettings.PrinterName, pDevMode, ref pDevMode, 0);
            IntPtr devModeData = Marshal.AllocHGlobal(sizeNeeded);
            // Shows the driver dialog seeded from pDevMode and writes the result into devModeData,
            // which is applied back to printerSettings when the user confirms and then freed.
            int result = DocumentProperties(handle, IntPtr.Zero,
                printerSettings.PrinterName, devModeData, ref pDevMode, 14); // 14 = DM_IN_BUFFER(8) + DM_IN_PROMPT(4) + DM_OUT_BUFFER(2)
            if (result == 1) // IDOK
            {
                printerSettings.SetHdevmode(devModeData);
                printerSettings.DefaultPageSettings.SetHdevmode(devModeData);
            }
            // GetHdevmode hands out a global memory handle that the caller must unlock and free;
            // the output buffer came from AllocHGlobal and is freed on its own.
            GlobalUnlock(hDevMode);
            GlobalFree(hDevMode);
            Marshal.FreeHGlobal(devModeData);
        }
    }
}
