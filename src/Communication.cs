/*
 * Builds and parses the fixed-layout HID reports exchanged with the pump. An outgoing frame
 * carries the command in byte 1, the write flag in byte 2, a 16-bit payload length in bytes 3–4
 * and the payload from byte 5 on, zero-padded to the device's output report length. Every
 * SendFrame overload turns its argument into bytes and ends in the byte-array overload, which also
 * updates shared Form1 state before sending. ReceiveFrame reads the same layout back into a
 * Packet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using UsbLibrary;

namespace CompactPumpe
{
	class Communication
	{
		UsbHidPort port;

		public Communication(UsbHidPort port)
		{
			this.port = port;
		}

		public void SendFrame(CommandSet command, bool write)
		{
			SendFrame(command, write, new byte[0]);
		}

		public void SendFrame(CommandSet command, bool write, object o)
		{
			// Matches the exact runtime type, so a boxed long or float throws. A boxed byte is
			// widened to short and goes out as two bytes: byte 5 becomes payload 05-00 with length
			// 2.
			if (o.GetType () == typeof(byte))
				SendFrame (command, write, BitConverter.GetBytes((short)((byte)o)));
			else if (o.GetType () == typeof(ushort))
				SendFrame (command, write, BitConverter.GetBytes((ushort)o));
			else if (o.GetType () == typeof(uint))
				SendFrame (command, write, BitConverter.GetBytes((uint)o));
			else if (o.GetType () == typeof(int))
				SendFrame (command, write, BitConverter.GetBytes((int)o));
			else if (o.GetType () == typeof(short))
				SendFrame (command, write, BitConverter.GetBytes((short)o));
			else if (o.GetType () == typeof (byte[]))
				SendFrame (command, write, (byte[])o);
			else
				throw new ArgumentException ("Type '" + o.GetType ().FullName + "' not supported");
		}

		public void SendFrame(CommandSet command, bool write, int data)
		{
			SendFrame(command, write, BitConverter.GetBytes(data));
		}

		public void SendFrame(CommandSet command, bool write, short data)
		{
			SendFrame(command, write, BitConverter.GetBytes(data));
		}

		public void SendFrame(CommandSet command, bool write, byte data)
		{
			// Widening to short makes the length field 2, not 1.
			SendFrame(command, write, BitConverter.GetBytes((short)data));
		}

		public void SendFrame(CommandSet command, bool write, byte[] data)
		{
			byte[] length = BitConverter.GetBytes((UInt16)data.Length);
			// Byte 0 is left zero. A payload longer than the report length minus 5 makes the
			// CopyTo below throw.
			byte[] bytes = new byte[port.SpecifiedDevice.OutputReportLength];

            //abfrage um die Inbetriebnahme bei Wechselbetrieb und Differenzdruckregelung zu unterbinden
            Form1.DataPolling = false;

            //abfrage um bei der Datenanzeige des Betriebkennfelder Daya,Month,Betriebskennfeld die Schreibfunktion auszuschalten und die Read-Blöcke auf 64 zu halten
            if((command ==CommandSet.OperatingCurveMonth) || (command ==CommandSet.OperatingCurveDay) || (command == CommandSet.OperatingCurve))
            {
                // Only the first curve request seeds both counters with 64; later requests keep
                // the running counters.
                if (Form1.CalDataRequest == false)
                {
                    Form1.CalDataRequest = true;
                    Form1.CalDataRequestInitCount = 64;
                    Form1.CalDataRequestCount = 64;
                }
                // Curve commands are always sent as reads, whatever the caller passed.
                write = false;
            }

			bytes [1] = (byte)command;
			bytes [2] = (byte)(write ? 1 : 0);
			// BitConverter uses machine byte order, so on little-endian hosts a 4-byte payload
			// gives length bytes 04-00.
			length.CopyTo(bytes, 3);
			data.CopyTo(bytes, 5);

			// The log shows only the first 11 bytes: the header plus six payload bytes.
			Console.WriteLine ("OUT=>: " + DateTime.Now.TimeOfDay.ToString () + "  " + command.ToString () + " -> " +
				String.Format ("{0:x2}-{1:x2}-{2:x2}-{3:x2}-{4:x2}-{5:x2}-{6:x2}-{7:x2}-{8:x2}-{9:x2}-{10:x2}", bytes[0], bytes[1], bytes[2], bytes[3], bytes[4], bytes[5], bytes[6], bytes[7], bytes[8], bytes[9], bytes[10]));

			send(bytes);
		}

		public Packet ReceiveFrame(byte[] data)
		{
			CommandSet command = (CommandSet)data[1];
			CommandMode mode = (CommandMode)data[2];
			UInt16 length = BitConverter.ToUInt16(data, 3);
			byte[] _data = new byte[port.SpecifiedDevice.InputReportLength];
			// Only six payload bytes are copied, whatever the length says; the rest of _data stays
			// zero.
			Array.Copy(data, 5, _data, 0, 6);

			long value = 0;			

			#region Switch Command
			// The goto chain sends the temperature and factor commands to signed decoding. Bytes
			// FF-FF with length 2 give -1 there and 65535 otherwise. Any length other than 1, 2 or
			// 4 leaves value at 0.
			switch (command)
			{
				case CommandSet.BoardTemperature:
					goto case CommandSet.TemperatureLimitMax;
				case CommandSet.CorrelationFactor1:
					goto case CommandSet.TemperatureLimitMax;
				case CommandSet.TemperatureLimitMax:
					goto case CommandSet.TemperatureLimitMin;
				case CommandSet.TemperatureLimitMin:
					#region Switch Length
					if (length == 1) value = data [5];
					if (length == 2) value = BitConverter.ToInt16 (data, 5);
					if (length == 4) value = BitConverter.ToInt32 (data, 5);
					#endregion
					break;
				default:
					#region Switch Length
					if (length == 1) value = data [5];
					if (length == 2) value = BitConverter.ToUInt16 (data, 5);
					if (length == 4) value = BitConverter.ToUInt32 (data, 5);
					#endregion
					break;
			}
			#endregion

			return new Packet(command, mode, value, _data, length);
		}

		public void ErrorFrame(CommandSet command)
		{
			// Only logs the error; nothing is resent.
			Console.WriteLine ("ERR<=: " + DateTime.Now.TimeOfDay.ToString () + "  " + command.ToString () + " -> error answer");
		}

		void send(byte[] data)
		{
			port.SpecifiedDevice.SendData(data);
		}
	}
}
