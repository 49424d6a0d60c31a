/*
 * Drives a card printer through PCP23CT.DLL, addressing it by slot and ID values that ScanPrinter
 * fills in and every later driver call reuses. Raw codes from TestUnitReady, LoadCard and MoveCard
 * are all mapped the same way onto XID8300_RESULT. Codes 0 to 5 map to success and the busy
 * values, one fixed negative code to MINUS_NUM, other negatives to BELOW_ZERO and other positives
 * to GENERAL_ERROR. The BasePrinter overrides translate PRINTER_POSITION to device positions, send
 * the command, then block in AwaitPrint, which polls status until it settles on success or throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ID_Office_360.src.Printing
{
	public class XID8300 : BasePrinter
	{
		private static TCodingCallback fpCodingCallback;
		/// <summary>
		/// Slot and ID start at 0 and are filled in by ScanPrinter through ref, and every driver
		/// call is addressed with them.
		/// </summary>
		private int piSlot;
		private int piID;

		[DllImport("lib\\external\\Printers\\PCP23CT.DLL")]
		public static extern int CXCMD_ScanPrinter(ref int piSlot, ref int piID);

		[DllImport("lib\\external\\Printers\\PCP23CT.DLL")]
		public static extern bool CXCMD_CheckIfConnected(ref int piSlot, ref int piID);

		[DllImport("lib\\external\\Printers\\PCP23CT.DLL")]
		public static extern int CXCMD_TestUnitReady(int piSlot, int piID);

		[DllImport("lib\\external\\Printers\\PCP23CT.DLL")]
		public static extern int CXCMD_LoadCard(int piSlot, int piID, int destination, int flip, int filmInit, int replyAfterCommand);

		[DllImport("lib\\external\\Printers\\PCP23CT.DLL")]
		public static extern int CXCMD_MoveCard(int piSlot, int piID, int destination, int flip, int filmInit, int replyAfterCommand);

		public XID8300(string name)
		{
			this.piSlot = 0;
			this.piID = 0;
			this.printerName = name;
		}

		/// <summary>
		/// A nonzero scan result throws, and ConnectPrinter catches that and reports false.
		/// </summary>
		public void ScanPrinter()
		{
			var returnCode = CXCMD_ScanPrinter(ref this.piSlot, ref this.piID);
			if(returnCode != 0)
			{
				throw new Exception("NO PRINTER FOUND");
			}
		}

		public bool PrinterConnected()
		{
			return CXCMD_CheckIfConnected(ref this.piSlot, ref this.piID);
		}

		/// <summary>
		/// Also writes the time and the mapped result to the console on every call, which the
		/// polling loops repeat about once a second.
		/// </summary>
		public XID8300_RESULT GetPrinterStatus()
		{
			var result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
			var returnCode = CXCMD_TestUnitReady(this.piSlot, this.piID);
			switch(returnCode)
			{
				case 0:
					result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
					break;
				case 1:
					result = XID8300_RESULT.PRIMA4_RES_BUSY;
					break;
				case 2:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY;
					break;
				case 3:
					result = XID8300_RESULT.PRIMA4_RES_BUS_BUSY;
					break;
				case 4:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2;
					break;
				case 5:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3;
					break;
				default:
					// This is checked before the general negative test, so -17115648 maps to
					// MINUS_NUM, on which AwaitPrint keeps polling, rather than to BELOW_ZERO,
					// which makes it throw. For example, -3 gives BELOW_ZERO and 7 gives
					// GENERAL_ERROR.
					if(returnCode == -17115648)
					{
						result = XID8300_RESULT.MINUS_NUM;
					} else if(returnCode < 0)
					{
						result = XID8300_RESULT.BELOW_ZERO;
					} else
					{
						result = XID8300_RESULT.GENERAL_ERROR;
					}
					break;
			}
			Console.WriteLine(DateTime.Now.ToString() + ": " + result.ToString());
			return result;
		}

		public XID8300_RESULT FeedCard(XID8300_POSITION pos, int flip = 0)
		{
			var result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
			// Loads toward the given position with the caller's flip, and the last two arguments
			// are always 0.
			var returnCode = CXCMD_LoadCard(this.piSlot, this.piID, (int)pos, flip, 0, 0);
			switch(returnCode)
			{
				case 0:
					result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
					break;
				case 1:
					result = XID8300_RESULT.PRIMA4_RES_BUSY;
					break;
				case 2:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY;
					break;
				case 3:
					result = XID8300_RESULT.PRIMA4_RES_BUS_BUSY;
					break;
				case 4:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2;
					break;
				case 5:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3;
					break;
				default:
					if(returnCode == -17115648)
					{
						result = XID8300_RESULT.MINUS_NUM;
					} else if(returnCode < 0)
					{
						result = XID8300_RESULT.BELOW_ZERO;
					} else
					{
						result = XID8300_RESULT.GENERAL_ERROR;
					}
					break;
			}
			return result;
		}

		public XID8300_RESULT MoveCard(XID8300_POSITION pos)
		{
			var result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
			// Unlike FeedCard, flip is fixed at 0 here.
			var returnCode = CXCMD_MoveCard(this.piSlot, this.piID, (int)pos, 0, 0, 0);
			switch(returnCode)
			{
				case 0:
					result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
					break;
				case 1:
					result = XID8300_RESULT.PRIMA4_RES_BUSY;
					break;
				case 2:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY;
					break;
				case 3:
					result = XID8300_RESULT.PRIMA4_RES_BUS_BUSY;
					break;
				case 4:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2;
					break;
				case 5:
					result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3;
					break;
				default:
					if(returnCode == -17115648)
					{
						result = XID8300_RESULT.MINUS_NUM;
					} else if(returnCode < 0)
					{
						result = XID8300_RESULT.BELOW_ZERO;
					} else
					{
						result = XID8300_RESULT.GENERAL_ERROR;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// Returns a constant without querying the device.
		/// </summary>
		public XID8300_POSITION GetCurrentPosition()
		{
			return XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET;
		}

		public override bool ConnectPrinter()
		{
			var result = false;
			try
			{
				this.ScanPrinter();
				if(this.PrinterConnected())
				{
					result = true;
				}
			} catch(Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// OK and NOK both go to PRIMA4_POS_NG_CARD_OUTLET with flip 0. Any other position sends
		/// nothing and leaves status at success, so it returns true after the wait.
		/// </summary>
		public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
		{
			var result = false;
			var status = XID8300_RESULT.PRIMA4_RES_SUCCESS;
			switch(pos)
			{
				case PRINTER_POSITION.RFID_ENCODER:
					status = this.FeedCard(XID8300_POSITION.PRIMA4_POS_NO_CONTACT_IC, flip);
					break;
				case PRINTER_POSITION.PRINT:
					status = this.FeedCard(XID8300_POSITION.PRIMA4_POS_RETRANSFER, flip);
					break;
				case PRINTER_POSITION.NOK:
					status = this.FeedCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET, 0);
					break;
				case PRINTER_POSITION.OK:
					status = this.FeedCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET, 0);
					break;
			}
			if(status == XID8300_RESULT.PRIMA4_RES_SUCCESS)
			{
				result = true;
			}
			// Blocks until the device reports success or an error, even when the load command failed.
			this.AwaitPrint();
			return result;
		}

		/// <summary>
		/// toNOK is ignored, so the card always goes to PRIMA4_POS_NG_CARD_OUTLET, and the wait
		/// runs whether or not the move succeeded.
		/// </summary>
		public override bool EjectCard(bool toNOK = true)
		{
			var result = false;
			if(this.MoveCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET) == XID8300_RESULT.PRIMA4_RES_SUCCESS)
			{
				result = true;
			}
			this.AwaitPrint();
			return result;
		}

		/// <summary>
		/// Polls up to five times and sleeps a second after each non-success, the last one
		/// included. For example, busy, busy, success returns OK after about 2 seconds, while five
		/// busy replies give ERROR after about 5.
		/// </summary>
		public override PRINTER_STATUS GetStatus()
		{
			var result = PRINTER_STATUS.OK;
			var status = XID8300_RESULT.GENERAL_ERROR;
			for(var i = 0; i < 5; i++)
			{
				status = this.GetPrinterStatus();
				if(status == XID8300_RESULT.PRIMA4_RES_SUCCESS)
				{
					break;
				}
				Thread.Sleep(1000);
			}
			if(status != XID8300_RESULT.PRIMA4_RES_SUCCESS)
			{
				result = PRINTER_STATUS.ERROR;
			}
			return result;
		}

		/// <summary>
		/// PRINT maps to PRIMA4_POS_RETRANSFER and every other position to
		/// PRIMA4_POS_NG_CARD_OUTLET.
		/// </summary>
		public override bool MoveCard(PRINTER_POSITION pos)
		{
			var result = false;
			var target = XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET;
			if(pos == PRINTER_POSITION.PRINT)
			{
				target = XID8300_POSITION.PRIMA4_POS_RETRANSFER;
			}
			var status = this.MoveCard(target);
			if(status == XID8300_RESULT.PRIMA4_RES_SUCCESS)
			{
				result = true;
			}
			this.AwaitPrint();
			return result;
		}

		/// <summary>
		/// Loops until success, and a success must hold again after a further 2 seconds. It throws
		/// on BELOW_ZERO and GENERAL_ERROR; the busy codes and MINUS_NUM keep it polling with
		/// no time limit.
		/// </summary>
		public override void AwaitPrint()
		{
			// A success on this first poll returns at once, without the 2-second re-check. For
			// example, busy, then success, then busy after 2 seconds loops again, and a BELOW_ZERO
			// on that re-check throws at the top of the next pass.
			var status = this.GetPrinterStatus();
			while(status != XID8300_RESULT.PRIMA4_RES_SUCCESS)
			{
				if(status == XID8300_RESULT.BELOW_ZERO || status == XID8300_RESULT.GENERAL_ERROR)
				{
					throw new Exception();
				}
				Thread.Sleep(1000);
				status = this.GetPrinterStatus();
				if(status == XID8300_RESULT.PRIMA4_RES_SUCCESS)
				{
					Thread.Sleep(2000);
					status = this.GetPrinterStatus();
				}
			}
		}

		public override void DisconnectPrinter()
		{
			base.DisconnectPrinter();
		}

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void TCodingCallback(int wParam, int lParam);
	}
}
