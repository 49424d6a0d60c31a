/*
 * Controls a card printer through iomem.dll with one native handle, which ConnectPrinter opens by
 * name and DisconnectPrinter closes. Commands go out as text framed by an escape character and a
 * carriage return, and replies are read into a 512-byte unmanaged buffer as ANSI text. Card
 * feeding, ejecting and the location query bracket their command with "Pem;2" and "Pem;0" writes,
 * though feeding stops early on a failed write. Moves and print waits do nothing, and status only
 * tells an open handle from none.
 */
using System;
using System.Runtime.InteropServices;

namespace ID_Office_360.src.Printing
{
	public class EvolisQuantum : BasePrinter
	{
		private const int EVOLIS_POS_EMPTY = 0;
		private const int EVOLIS_POS_INSIDE = 1;
		private const int EVOLIS_POS_SMART = 2;
		private const int EVOLIS_POS_READER = 3;
		private const int ReturnOk = 0;
		private const int ReturnCommunicationError = 1;
		private const int ReturnWriteError = 2;
		private const int ReturnReadError = 3;
		private const int ReturnMemoryError = 4;
		private static TCodingCallback fpCodingCallback;
		private IntPtr printerHandle;

		/// <summary>
		/// The @ suffix on each stdcall entry point is the byte size of its arguments, and strings
		/// marshal as ANSI.
		/// </summary>
		[DllImport("lib\\external\\Printers\\iomem.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "_OpenPebble@4")]
		public static extern IntPtr OpenPebble(string printerName);

		[DllImport("lib\\external\\Printers\\iomem.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "_ClosePebble@4")]
		public static extern bool ClosePebble(IntPtr printerHandle);

		[DllImport("lib\\external\\Printers\\iomem.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "_ReadPebble@16")]
		public static extern bool ReadPebble(IntPtr printerHandle, IntPtr answer, int bufferSize, ref uint answerSize);

		[DllImport("lib\\external\\Printers\\iomem.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "_WritePebble@12")]
		public static extern bool WritePebble(IntPtr printerHandle, string escapeCommand, int neededMore);

		[DllImport("lib\\external\\Printers\\iomem.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "_GetIomemVersion@4")]
		public static extern bool GetIomemVersion(IntPtr version);

		[DllImport("lib\\external\\Printers\\iomem.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "_GetTimeout@0")]
		public static extern int GetTimeout();

		[DllImport("lib\\external\\Printers\\iomem.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "_SetTimeout@4")]
		public static extern bool SetTimeout(int timeout);

		[DllImport("lib\\external\\Printers\\iomem.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "_GetStatusEvo@8")]
		public static extern bool GetStatusEvo(IntPtr printerHandle, ref uint answerSize);

		public EvolisQuantum(string name)
		{
			this.printerName = name;
			this.printerHandle = IntPtr.Zero;
		}

		/// <summary>
		/// Frames the command with ESC before it and a carriage return after it, so "Sic" becomes
		/// five characters, and passes that length along. The timeout is set again before every
		/// write, and any exception becomes false.
		/// </summary>
		private bool WriteCommand(string command)
		{
			try
			{
				var escapedCommand = "\u001b" + command + "\r";
				SetTimeout(5000);
				return WritePebble(this.printerHandle, escapedCommand, escapedCommand.Length);
			} catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// On success, command receives the buffer's text up to its first null byte; if ReadPebble
		/// fails, command keeps its old value. The reported answerSize is not used to cut the text.
		/// </summary>
		private bool ReadCommand(ref string command)
		{
			bool result;
			try
			{
				var buffer = Marshal.AllocHGlobal(512);
				if(buffer.Equals(IntPtr.Zero))
				{
					result = false;
				}
				else
				{
					uint answerSize = 0;
					if(!ReadPebble(this.printerHandle, buffer, 512, ref answerSize))
					{
						Marshal.FreeHGlobal(buffer);
						result = false;
					}
					else
					{
						var answer = Marshal.PtrToStringAnsi(buffer);
						command = answer;
						Marshal.FreeHGlobal(buffer);
						result = true;
					}
				}
			} catch(Exception)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Maps the lower-cased reply to "Rlr;p" as "ok" 0, "card" 1, "smart" 2 and "contactless
		/// card" 3, so "Card" gives 1. Any other reply gives 0, as does a failed read, which leaves
		/// the answer empty.
		/// </summary>
		private int GetCardLocation()
		{
			var result = 0;
			var answer = "";
			// A reply is read here only after a failed write; the read after "Rlr;p" happens
			// either way.
			if(!WriteCommand("Pem;2"))
			{
				answer = "";
				ReadCommand(ref answer);
			}
			if(!WriteCommand("Rlr;p"))
			{
				answer = "";
				ReadCommand(ref answer);
			}
			answer = "";
			ReadCommand(ref answer);
			answer = answer.ToLower();
			switch(answer)
			{
				case "ok":
					result = 0;
					break;
				case "card":
					result = 1;
					break;
				case "smart":
					result = 2;
					break;
				case "contactless card":
					result = 3;
					break;
			}
			// Sent even when the query failed, so "Pem;0" always ends it.
			if(!WriteCommand("Pem;0"))
			{
				answer = "";
				ReadCommand(ref answer);
			}
			return result;
		}

		public override void DisconnectPrinter()
		{
			if(this.printerHandle != IntPtr.Zero)
			{
				ClosePebble(this.printerHandle);
			}
			this.printerHandle = IntPtr.Zero;
		}

		public override bool ConnectPrinter()
		{
			try
			{
				this.DisconnectPrinter();
				this.printerHandle = IntPtr.Zero;
				// An explicit null is appended to the name before ANSI marshalling; a zero handle
				// means the open failed, and it is still stored.
				IntPtr handle = OpenPebble(this.printerName + "\0");
				this.printerHandle = handle;
				if(handle == IntPtr.Zero)
				{
					return false;
				}
				return true;
			} catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// pos and flip are ignored. The first failed write reads one reply and returns false, so
		/// the later commands, including "Pem;0", are skipped.
		/// </summary>
		public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
		{
			try
			{
				if(!WriteCommand("Pem;2"))
				{
					var command = "";
					ReadCommand(ref command);
					return false;
				}
				if(!WriteCommand("Sic"))
				{
					var insertAnswer = "";
					ReadCommand(ref insertAnswer);
					return false;
				}
				if(!WriteCommand("Pem;0"))
				{
					var modeAnswer = "";
					ReadCommand(ref modeAnswer);
					return false;
				}
				return true;
			} catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Write results are ignored: after "Ser" for toNOK or "Se" otherwise, it waits 3.5 seconds
		/// and returns true.
		/// </summary>
		public override bool EjectCard(bool toNOK = true)
		{
			try
			{
				WriteCommand("Pem;2");
				if(toNOK)
				{
					WriteCommand("Ser");
				}
				else
				{
					WriteCommand("Se");
				}
				WriteCommand("Pem;0");
				System.Threading.Thread.Sleep(3500);
				return true;
			} catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns true without contacting the device.
		/// </summary>
		public override bool MoveCard(PRINTER_POSITION pos)
		{
			return true;
		}

		/// <summary>
		/// Returns ERROR only when no handle is open; otherwise the card-location query runs but
		/// its result is discarded, so OK comes back.
		/// </summary>
		public override PRINTER_STATUS GetStatus()
		{
			var result = PRINTER_STATUS.OK;
			if(this.printerHandle == IntPtr.Zero)
			{
				return PRINTER_STATUS.ERROR;
			}
			this.GetCardLocation();
			return result;
		}

		public override void AwaitPrint()
		{
		}

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void TCodingCallback(int wParam, int lParam);
	}
}
