using System;

namespace CompactPumpe
{
    /// <summary>
    /// Byte 2 eines Rahmens: 0 Lesen, 1 Schreiben; WRITE_SUCCESS meldet die Pumpe nach einem gespeicherten Schreibbefehl.
    /// </summary>
    public enum CommandMode
    {
        READ = 0,
        WRITE = 1,
        WRITE_SUCCESS = 2
    }

    /// <summary>
    /// Ein empfangener Rahmen: Befehl, Modus, Wert, die ersten sechs Nutzbytes und die gemeldete Länge.
    /// </summary>
    public class Packet
    {
        public CommandSet command;
        public CommandMode mode;
        public long data;
        public byte[] byteData;
        public UInt16 DataLength;

        public Packet(CommandSet command, CommandMode mode, long data, byte[] byteData, UInt16 DataLength)
        {
            this.command = command;
            this.mode = mode;
            this.data = data;
            this.byteData = byteData;
            this.DataLength = DataLength;
        }
    }

    /// <summary>
    /// Ein Eintrag der WriteQueue: Befehl, Wert und ob geschrieben wird.
    /// </summary>
    public class WriteValue
    {
        public CommandSet set;
        public object value;
        public bool write;

        public WriteValue(CommandSet set, object value, bool write)
        {
            this.set = set;
            this.value = value;
            this.write = write;
        }
    }
}
