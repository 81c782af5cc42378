using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;

namespace OTProgramTool
{
	public class ComPort
	{
		public enum OTStatus
		{
			Waiting = -3,
			ComboxNotFound = -2,
			OTNotFound = -1
		}
		#region Attributes

		public SerialPort Port;

		private delegate Tuple<int, int> DelegateOTStatus ();
		private DelegateOTStatus dgGetOTStatus;
		private IAsyncResult iAR;
		// set to true at the end of HandShake
		public bool isComboxReady;

		// get OT Id from fixed location (use it for version 4.x)
		public int OTIDAddress;

		/*
		 * For build OT.
		 * An ordinary map saves addresses which are received a write command.
		 */
		public Dictionary<int, int> memory_map;

		#endregion

		private Tuple<int, int> _GetOTStatus()
		{
			if (isComboxReady) {
				int ot = GetOTID (OTIDAddress);
				// OTID found, not-in minimal-mode (return [ID, 0])
				if (ot >= 0) {
					byte mode = 0;
					int MODE_ADDR = 10;
					// The mode register at address 10 is read only for ID 4098; every other ID
					// reports mode 0.
					if (ot == 4098) { // only PC35 has this register
						GetByte (MODE_ADDR, out mode);
					}
					return Tuple.Create (ot, (int)mode);
				} else {
					/* 
					 * OTID not found:
					 * 1. In minimal-mode, which COMBOX only support "ping". 
					 * So, we use "if (PingCombox())" to check. 
					 * 
					 * 2. The OT is not minimal-mode, because "SearchForComboxAndOT" will ensure it is.
					 * 
					 * return OTStatus.OTNotFound [ID,0]
					 */
					if (PingCombox()) {
						return Tuple.Create (ot, 0);
					}
				}
			}
			// When the ping fails, or the ComBox was never ready, all ports are scanned again. A
			// ComBox found without an answering OT still returns OTNotFound here.
			if (SearchForCombox ())
				return Tuple.Create (GetOTID (OTIDAddress), 0);
			return Tuple.Create ((int)OTStatus.ComboxNotFound, 0);
		}

		/// ///
		/// Repeatedly invokes a nonblocking delegation chain for 
		/// obtaining the firmware version of the OT module. 
		/// You should provide a callback function. 
		/// The callback function will be executed when the check is completed. 
		/// ///
		public Tuple<int, int> CheckOTStatusThenContinue(AsyncCallback callback=null) {
			// If this is first time to be invoked:
			if (iAR == null) {
				// The first call only starts the check and reports Waiting. The callback runs on a
				// thread-pool thread when _GetOTStatus finishes.
				iAR = dgGetOTStatus.BeginInvoke (callback, null);
				return Tuple.Create((int) OTStatus.Waiting, 0);
			}
			// If it has invoked and is completed:
			if (iAR.IsCompleted) {
				// Get obtained version of the OT device.
				Tuple<int, int> tu = dgGetOTStatus.EndInvoke (iAR);
				// Wait for another check.
				iAR = dgGetOTStatus.BeginInvoke (callback, null);
				return tu;
			}
			// If it has been invoked but it is not completed:
			// return Waiting to wait for further callback
			return Tuple.Create((int) OTStatus.Waiting, 0);
		}

		/// <summary>
		/// Blocking..
		/// </summary>
		/// <returns>The OT status then stop.</returns>
		public Tuple<int, int> CheckOTStatusThenStop() {
			// If this is first time to be invoked:
			if (iAR == null)
				return _GetOTStatus ();
			// Get obtained version of the OT device.
			Tuple<int, int> tu = dgGetOTStatus.EndInvoke (iAR);
			iAR = null;
			return tu;
		}

		/// ///
		/// The constructor, which initializes the basic attributes of
		/// a serial port.
		/// ///
		public ComPort()
		{
			Port = new SerialPort ();
			Port.PortName = "COM1";
			Port.BaudRate = 9600;
			Port.ReadTimeout = 100;
			Port.WriteTimeout = 100;
			// ReadLine waits for this terminator, so it must match what the ComBox sends after
			// "Combox".
			Port.NewLine = "\r\n";
			dgGetOTStatus = new DelegateOTStatus (_GetOTStatus);
			memory_map = new Dictionary<int, int>();
		}

		/// ///
		/// The constructor, which initializes the basic attributes of
		/// a serial port and assigns the baud rate of the serial port.
		/// ///
		public ComPort(int baud_rate) : this()
		{ 
			// Rates outside 600 to 38400 are ignored and 9600 is kept.
			if (baud_rate >= 600 && baud_rate <= 38400) {
				Port.BaudRate = baud_rate;
			}
		}

		/// ///
		/// Check if the name of the serial port exists. 
		/// If not, the system may not find the ComBox.
		/// ///
		/// <returns></returns>
		public bool PortStillExists() 
		{
			try
			{
				String[] port_names = SerialPort.GetPortNames();
				return port_names.Contains(Port.PortName);
			}
			catch (Exception) { 
				return false;
			}
		}

		/// ///
		/// Run a handshake with ComBox to determine
		/// if the port is a valid port of the ComBox.
		/// ///
		public bool PingCombox()
		{
			// Checked before opening so that a port which has disappeared fails fast instead of
			// throwing.
			if (!PortStillExists())
			{
				return false;
			}
			try
			{
				if (!Port.IsOpen)
				{
					Port.Open();
				}
				// Leftover input would otherwise be read as the reply to "?".
				Port.DiscardInBuffer();
				Port.WriteLine("?");
				string ret = Port.ReadLine();
				if (ret == "Combox")
				{
					return true;
				}
			}
			// InvalidOperationException: the specified port is not open.
			// TimeoutException: no bytes were available to read.
			// IOException: the port is in an invalid state, or an attempt to set the state of the underlying port failed.
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Refresh all ports recognized by the system.
		/// And try to open all of them.
		/// If failed to open a port, write down the info record.
		/// If succeed, pingCombox to see if the port connects to a combox.
		/// </summary>
		/// <returns></returns>
		public bool SearchForCombox()
		{
			// Cleared first so that reads issued during the scan fail at once instead of using a
			// half-configured port.
			isComboxReady = false;
			String[] port_names;
			try
			{
				port_names = SerialPort.GetPortNames();
			}
			// OutOfMemoryException: there is insufficient memory available.
			// ArgumentException: the resulting array had names, but none of them
			// contained the "COM" at the beginning of the name.
			catch (Exception)
			{
				return false;
			}

			foreach (string str in port_names)
			{
				try
				{
					// PortName cannot be changed while the port is open, so the previous port is
					// closed first.
					if (Port.IsOpen)
					{
						Port.Close();
					}
					Port.PortName = str;
					if (PingCombox())
					{
						Port.WriteLine("verbose0"); // not supported on Combox1 (V3.26)
						Port.WriteLine("out1");
						// Gives the setup commands time to go out before any unsent output is
						// dropped.
						Thread.Sleep(50);
						Port.DiscardOutBuffer();
						return isComboxReady = true;
					}
					else if (Port.IsOpen)
					{
						Port.Close();
					}
				}
				catch (Exception)
				{
				}
			}
			return false;
		}

		/// <summary>
		/// Get the ID of the OT.
		/// </summary>
		/// <returns>The OT I.</returns>
		public int GetOTID(int IDAddress)
		{
			int ot_id;
			// The ID is a word read with endian 0, low byte at IDAddress.
			if (!GetWord(IDAddress, out ot_id, 0))
				return (int)OTStatus.OTNotFound;
			Console.WriteLine ("ID " + ot_id);
			return ot_id;
		}


		/// ///
		/// Get a word (16bit) from the OT module.
		/// The address of the OT will increase 
		/// and the endian determines the address of
		/// the two bytes.
		/// ///
		public bool GetWord(int address, out int data, int endian = 0)
		{
			data = 0;

			if (!isComboxReady)
				return false;

			byte BufferL, BufferH;
			if (!GetByte(address, out BufferL)) return false;
			if (!GetByte(address + 1, out BufferH)) return false;
			if (endian == 0)
			{
				// Endian 0 takes the low byte from address. Example: 0x34 at address and 0x12 at
				// address+1 give 0x1234.
				data = BufferH << 8 | BufferL;
			}
			else if (endian == 1)
			{
				data = BufferL << 8 | BufferH;
			}
			return true;
		}

		/// ///
		/// Get an integer (32bit) from the OT module.
		/// The address of the OT will increase 
		/// and the endian determines the address of
		/// the two bytes.
		/// ///
		public bool GetInt(int address, out int data, int len=4, int endian = 0)
		{
			data = 0;

			if (!isComboxReady)
				return false;

			byte[] buffer = new byte[4];
			if (endian == 0)
			{
				for (int i = 0; i < len; i++)
				{
					// With endian 0 the byte at address ends up most significant. Example: 0x12,
					// 0x34 at address and address+1 with len 2 give 0x1234.
					if (!GetByte(address + i, out buffer[len - i - 1])) 
						return false;
				}
				data = buffer[3] << 24 | buffer[2] << 16 | buffer[1] << 8 | buffer[0];
			}
			else
			{
				for (int i = 0; i < len; i++)
				{
					if (!GetByte(address + i, out buffer[i])) 
						return false;
				}
				// With endian 1 the byte at address is the least significant, as WriteInt writes it.
				data = buffer[3] << 24 | buffer[2] << 16 | buffer[1] << 8 | buffer[0];
			}
			return true;
		}

		/// ///
		/// Get a long integer (64bit) from the OT module.
		/// The address of the OT will increase 
		/// and the endian determines the address of
		/// the two bytes.
		/// ///
		public bool GetULONG(int address, out ulong data, int len=8, int endian = 0)
		{
			// When len is not 8, the base shifts down by 2, so bytes 2 to 7 come from address to
			// address+5 and bytes 0 and 1 stay zero. Example: address 20 with len 6 reads 20..25
			// as a 48-bit value.
			int additional_addr = (len == 8) ? address : address - 2;
			data = 0;

			if (!isComboxReady)
				return false;

			byte[] buffer = new byte[8];

			if (len == 8) {
				if (!GetByte (address + 0, out buffer[0])) 
					return false;
				if (!GetByte (address + 1, out buffer[1]))
					return false;
			}
			if (!GetByte (additional_addr + 2, out buffer[2]))
				return false;
			if (!GetByte (additional_addr + 3, out buffer[3])) 
				return false;
			if (!GetByte (additional_addr + 4, out buffer[4])) 
				return false;
			if (!GetByte (additional_addr + 5, out buffer[5])) 
				return false;
			if (!GetByte (additional_addr + 6, out buffer[6])) 
				return false;
			if (!GetByte (additional_addr + 7, out buffer[7]))
				return false;
			if (endian == 1) {
				data = (ulong)buffer [7] << 56 | (ulong)buffer [6] << 48 | (ulong)buffer [5] << 40
				| (ulong)buffer [4] << 32 | (ulong)buffer [3] << 24 | (ulong)buffer [2] << 16
				| (ulong)buffer [1] << 8 | (ulong)buffer [0];
			} else if (endian == 0) {
				data = (ulong)buffer [0] << 56 | (ulong)buffer [1] << 48 | (ulong)buffer [2] << 40
				| (ulong)buffer [3] << 32 | (ulong)buffer [4] << 24 | (ulong)buffer [5] << 16
				| (ulong)buffer [6] << 8 | (ulong)buffer [7];
			}
			return true;
		}

		/// ///
		/// Get a string (len bytes) from the OT module.
		/// The address of the OT will increase.
		/// ///
		public bool GetString(int address, int len, out string data)
		{
			data = "";
			if (!isComboxReady)
				return false;
			byte[] tmp_buffer = Enumerable.Repeat((byte)0, len).ToArray();
			int stop_pos = 0;
			for (int i = 0; i < len; i++)
			{
				tmp_buffer[i] = 0;
				if (!GetByte(address + i, out tmp_buffer[i])) 
					return false;

				// Reading stops at the first zero byte. Example: 'A', 'B', 0 with len 5 reads 3
				// bytes and gives "AB".
				if (tmp_buffer[i] == 0x00)
				{
					stop_pos = i;
					break;
				}
				else
				{
					stop_pos = i + 1;
				}
			}
			data = Encoding.ASCII.GetString(tmp_buffer, 0, stop_pos).Trim();
			return true;
		}

		private static String Pad(byte b)
		{
			return Convert.ToString(b, 2).PadLeft(8, '0');
		}

		private static int ReverseBytes(int val)
		{
			byte[] intAsBytes = BitConverter.GetBytes(val);
			Array.Reverse(intAsBytes);
			return BitConverter.ToInt32(intAsBytes, 0);
		}

		/// ///
		/// Get a byte from the OT module at address+offset.
		/// The address of the OT will increase 
		/// ///
		public bool GetByte(int address, out byte data)
		{
			data = 0;
			if (!isComboxReady)
				return false;
			try
			{
				// Stale bytes are dropped so the single raw byte read after the GETB command is
				// its reply. Each byte costs at least 50 ms, so a 64-bit read takes at least 400
				// ms.
				Port.DiscardInBuffer();
                Port.WriteLine("GETB " + address);
                Thread.Sleep(50);
				data = (byte)Port.ReadByte();
				return true;
			}
			 
			catch (Exception)
			{
			}
            return false;
		}

		/// ///
		/// Issue a command (str) to the OT module.
		/// ///
		public bool WriteLine(string str)
		{
			if (!isComboxReady)
				return false;
			if (str == null)
				return false;
			try
			{
				Port.WriteLine(str);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// ///
		/// Write a word (16bit) to the OT module.
		/// The address will be increased.
		/// ///
		public bool WriteWord(int address, int data)
		{
			// The address is recorded before any check; a second write to it records the new value.
			this.memory_map[address] = data;
			if (!isComboxReady)
				return false;
			// Only addresses 0 to 255 and values 0 to 65535 are accepted.
			if (address > 0xff || address < 0 || data > 0xffff || data < 0){
                Console.WriteLine("Error: trying to write to {0}:{1}", address, data);
				throw new System.ArgumentOutOfRangeException();
            }
			try
			{
				Port.DiscardInBuffer();
				WriteLine("SETW " + address + " " + data);
                Console.WriteLine("WriteWord: " + address + ": " + data);
                Console.WriteLine("SETW " + address + " " + data);
                Thread.Sleep(150);
            }
			catch (Exception)
			{
				return false;
			}

			byte Ret1 = 0x00;
			byte Ret2 = 0x00;

			try
			{
				Ret1 = (byte)Port.ReadByte();
				Ret2 = (byte)Port.ReadByte();
            }
			catch (Exception)
			{
				return false;
			}

			// The ComBox acknowledges a word write with two 0x6F bytes ("oo"). Otherwise the word
			// is read back and compared.
			if (Ret1 == 0x6F && Ret2 == 0x6F)
			{
				return true;
            }

			// check the return value if it is not "oo"
			int tmp_data;
            if (GetWord(address, out tmp_data) && tmp_data == data)
            {
                return true;
            }
			return false;
        }

		/// ///
		/// Write a byte to the OT module.
		/// The address will be increased.
		/// ///
		public bool WriteByte(int address, int data)
		{
            // Same recording rule as WriteWord: a repeated address records the new value.
            this.memory_map[address] = data; 
			if (!isComboxReady)
				return false;
			if (address > 0xff || address < 0 || data > 0xff || data < 0)
				throw new System.ArgumentOutOfRangeException();

			Port.DiscardInBuffer();
			WriteLine("SETB " + address + " " + data);
            Console.WriteLine("WriteByte: " + address + ": " + data);
            Console.WriteLine("SETB " + address + " " + data);
			Thread.Sleep(60);
			
            byte ret = 0x00;
			try
			{
				ret = (byte)Port.ReadByte();
			}
			catch (Exception)
			{
			}

			// A byte write is acknowledged with one 0x6F. Otherwise the byte is read back and
			// compared.
			if (ret == 0x6F)
			{
				return ret == 0x6F;
			}
            // check the return value if it is not "oo"
			byte tmp_data;
			if (GetByte(address, out tmp_data) && tmp_data == data)
			{
				return true;
			}
			return false;
		}
		
        public int GetVersion()
        {
            try
            {
                if (WriteLine("version"))
                {
                    Thread.Sleep(60);
                    // The version is a single raw byte; -1 means the command could not be sent or
                    // no byte arrived in time.
                    return (byte)Port.ReadByte();
                }
            }
            catch (Exception)
            {
            }
            return -1;
        }

		/// ///
		/// Write a long integer (64bit) to the OT module.
		/// The address will be increased.
		/// ///
		public bool WriteULONG(int address, int ByteNum, ulong data)
		{
			byte[] Buffer =  BitConverter.GetBytes(data);
			int additional_addr = address;
			// BitConverter gives the least significant byte first, so Buffer[7] goes to the lowest
			// address. Example: 0x0102030405060708 at 10 with ByteNum 8 stores 01 at 10 through 08
			// at 17. Any other ByteNum writes only the low 6 bytes, at address..address+5.
			if (ByteNum == 8) {
				if (!WriteByte (address + 0, Buffer [7])) 
					return false;
				if (!WriteByte (address + 1, Buffer [6]))
					return false;
			} else {
				additional_addr = address - 2;
			}
			if (!WriteByte (additional_addr + 2, Buffer [5]))
				return false;
			if (!WriteByte (additional_addr + 3, Buffer [4]))
				return false;
			if (!WriteByte (additional_addr + 4, Buffer [3]))
				return false;
			if (!WriteByte (additional_addr + 5, Buffer [2]))
				return false;
			if (!WriteByte (additional_addr + 6, Buffer [1]))
				return false;
			if (!WriteByte (additional_addr + 7, Buffer [0]))
				return false;
			
			return true;
		}

		/// ///
		/// Write a string (len bytes) to the OT module.
		/// The address will be increased.
		/// ///
		public bool WriteString(int address, string data, int len)
		{
			if (data == null)
				return true;
			if (data.Length > len)
				return false;
			data = data.Trim();
			byte[] tmp_buffer = Encoding.ASCII.GetBytes(data);
			// Bytes past the text are zero-filled up to len, so GetString stops at the end of the
			// text. Characters outside ASCII are sent as '?'.
			for (int i = 0; i < len; i++)
			{
				if (i < data.Length)
				{
					if (!WriteByte(address + i, tmp_buffer[i])) 
						return false;
					
				}
				else
				{
					if (!WriteByte(address + i, 0x00)) 
						return false;
				}
			}
			return true;
		}

		/// ///
		/// Write an integer (32bit) to the OT module.
		/// The address will be increased and the 
		/// endian determines the address of the whole number;
		/// ///
		public bool WriteInt(int address, int data, int len, int endian = 0)
		{
			// Only 1 to 3 bytes can be written; len of 4 or more returns false before anything is
			// sent.
			if (len >= 4)
				return false;
			if (!isComboxReady)
				return false;
			byte[] Buffer = BitConverter.GetBytes(data);
			if (endian == 0)
			{
				// Endian 0 puts the most significant of the low len bytes at address, the same
				// layout GetInt reads with endian 0.
				for (int i = 0; i < len; i++)
				{
					if (!WriteByte(address + i, Buffer[len - i - 1]))
						return false;
				}
			}
			else
			{
				for (int i = 0; i < len; i ++)
				{
					if (!WriteByte(address + i, Buffer[i]))
						return false;
				}
			}
			return true;
		}

	}
}
