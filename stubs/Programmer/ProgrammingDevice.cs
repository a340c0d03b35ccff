// Stand-in for the firmware programming device (the pump restarted in programming mode), which can't be had here.
// It keeps the bytes written to it, so a check can compare them with the firmware file.
using System;
using System.Threading;

namespace Programmer
{
    public class ProgrammingDevice
    {
        public const int PageSize = 256;
        static readonly ProgrammingDevice device = new ProgrammingDevice();

        byte[] flash = new byte[0];
        int length;

        /// <summary>
        /// Devices in programming mode; none when COMPACTPUMPE_NO_PROGRAMMER=1.
        /// </summary>
        public static ProgrammingDevice[] Find()
        {
            if (Environment.GetEnvironmentVariable("COMPACTPUMPE_NO_PROGRAMMER") == "1")
                return new ProgrammingDevice[0];
            return new ProgrammingDevice[] { device };
        }

        /// <summary>
        /// The bytes programmed since the last erase.
        /// </summary>
        public byte[] Memory
        {
            get
            {
                byte[] memory = new byte[length];
                Array.Copy(flash, memory, length);
                return memory;
            }
        }

        public void ErasePage(int page)
        {
            if (page == 0)
                length = 0;
            if (flash.Length < (page + 1) * PageSize)
                Array.Resize(ref flash, (page + 1) * PageSize);
            for (int i = page * PageSize; i < (page + 1) * PageSize; i++)
                flash[i] = 0xFF;
            Thread.Sleep(5);
        }

        public void Write(int address, byte[] data, int offset, int count)
        {
            if (address + count > flash.Length)
                throw new InvalidOperationException("Write outside the erased area");
            Array.Copy(data, offset, flash, address, count);
            length = Math.Max(length, address + count);
            Thread.Sleep(5);
        }
    }
}
