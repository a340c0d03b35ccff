using System;

namespace CompactPumpe
{
    /// <summary>
    /// Bitfunktionen für die Flags von Form1.
    /// </summary>
    public class Functions
    {
        private Form1 form;

        public Functions(Form1 form)
        {
            this.form = form;
        }

        public bool CheckBitSetUInt16(int value, ushort mask)
        {
            return (value & mask) == mask;
        }

        public ushort BitSetUInt16(ushort value, ushort mask)
        {
            return (ushort)(value | mask);
        }
    }
}
