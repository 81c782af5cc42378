using System;
using System.Runtime.InteropServices;
using System.Text;

namespace OTProgramTool
{
    /// <summary>
    /// Sends raw printer data (ZPL label text) straight to a named printer through the Windows
    /// print spooler, bypassing the printer driver.
    /// </summary>
    static class RawPrinterHelper
    {
        #region Spooler API

        /// <summary>
        /// DOC_INFO_1: document name, output file (null = the printer) and data type ("RAW").
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);

        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        #endregion

        #region Send

        /// <summary>
        /// Sends the string (e.g. a ZPL label from Print_Label_Layout) to the printer as one RAW
        /// document with one page, in the system's default text encoding.
        /// </summary>
        /// <returns>True when every byte was written.</returns>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            IntPtr hPrinter;
            int dwWritten = 0;
            bool bSuccess = false;
            byte[] bytes = Encoding.Default.GetBytes(szString);
            DOCINFOA di = new DOCINFOA();
            di.pDocName = "OT Program Tool Label";
            di.pDataType = "RAW";

            if (OpenPrinter(szPrinterName, out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di) != 0)
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        bSuccess = WritePrinter(hPrinter, bytes, bytes.Length, out dwWritten) && dwWritten == bytes.Length;
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            return bSuccess;
        }

        #endregion
    }
}
