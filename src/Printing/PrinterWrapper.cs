/*
 * Chooses a concrete BasePrinter from a numeric type code and routes connect, status, feed, eject,
 * wait and print calls to it. On top it adds per-type rules, such as the XID8300 status check on
 * connect and the longer DASCOM_DC7600 wait. Printing fills each layout's variable fields from
 * customer data and image strings, swaps UID fields for converted transponder UIDs, then passes
 * one or two layouts to LayoutEditorWrapper.PrintLayout with the printer name. Most device calls
 * report success for a WindowsPrinter without touching it. Queue emptiness is read from a
 * PrintServer, and TryForEmptyPrinterQueue polls that check.
 */
using ID_Office_360.src.Database;
using ID_Office_360.src.Encoding;
using ID_Office_360.src.LayoutEditor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Threading;

namespace ID_Office_360.src.Printing
{
	public class PrinterWrapper
	{
		public BasePrinter printer;
		/// <summary>
		/// True for types 1 and 4, and passed to every PrintLayout call.
		/// </summary>
		public bool withOffset;

		/// <summary>
		/// Codes 0 and 4221, and any code outside 1 to 4, give a WindowsPrinter; codes 1 and 4 also
		/// turn on withOffset.
		/// </summary>
		public PrinterWrapper(String printerName, int printertype = 0)
		{
			if(printertype == 4221)
			{
				printer = new WindowsPrinter(printerName);
				return;
			}
			switch(printertype)
			{
				case 0:
					printer = new WindowsPrinter(printerName);
					break;
				case 1:
					this.printer = new XID8300(printerName);
					this.withOffset = true;
					break;
				case 2:
					this.printer = new EvolisQuantum(printerName);
					break;
				case 3:
					this.printer = new Magicard(printerName);
					break;
				case 4:
					this.printer = new DASCOM_DC7600(printerName);
					this.withOffset = true;
					break;
				default:
					printer = new WindowsPrinter(printerName);
					break;
			}
		}

		/// <summary>
		/// Keys match the constructor's type codes, and only the entry for 0 is localized.
		/// </summary>
		public static Dictionary<int, string> GetPrintertypes()
		{
			return new Dictionary<int, string>
			{
				{
					0,
					"Windows " + Language.LocaleWrapper.GetMsg(Language.localeComponent.Txt_Printer)
				},
				{
					1,
					"XID 8300"
				},
				{
					2,
					"Evolis Quantum"
				},
				{
					3,
					"Magicard (300/600)/PriceCardPro FLEX"
				},
				{
					4,
					"DASCOM-DC7600"
				}
			};
		}

		/// <summary>
		/// Returns false when a driver call throws.
		/// </summary>
		public bool ConnectPrinter()
		{
			// For an XID8300 the result of ConnectPrinter is ignored and success depends on
			// GetStatus, which polls up to five times a second apart. The other device types
			// return their own ConnectPrinter result, a WindowsPrinter needs no connection, and
			// any other printer type yields true.
			var result = true;
			try
			{
				if(this.printer is XID8300)
				{
					this.printer.ConnectPrinter();
					if(this.printer.GetStatus() != PRINTER_STATUS.OK)
					{
						return false;
					}
					return true;
				}
				if(this.printer is EvolisQuantum)
				{
					return this.printer.ConnectPrinter();
				}
				if(this.printer is Magicard)
				{
					return this.printer.ConnectPrinter();
				}
				if(this.printer is DASCOM_DC7600)
				{
					return this.printer.ConnectPrinter();
				}
				if(this.printer is WindowsPrinter)
				{
					return true;
				}
			} catch(Exception)
			{
				result = false;
			}
			return result;
		}

		public void DisconnectPrinter()
		{
			this.printer.DisconnectPrinter();
		}

		public void AwaitPrint()
		{
			// Every type first waits a fixed 3 seconds. DASCOM_DC7600 adds 15 more before its own
			// wait, at least 18 seconds in all, and a WindowsPrinter gets only the 3.
			Thread.Sleep(3000);
			if(this.printer is XID8300)
			{
				this.printer.AwaitPrint();
				return;
			}
			if(this.printer is EvolisQuantum)
			{
				this.printer.AwaitPrint();
				return;
			}
			if(this.printer is Magicard)
			{
				this.printer.AwaitPrint();
				return;
			}
			if(this.printer is DASCOM_DC7600)
			{
				Thread.Sleep(15000);
				this.printer.AwaitPrint();
				return;
			}
		}

		public bool IsPrinterReady()
		{
			// The device types are ready when GetStatus is OK, a WindowsPrinter always is, and any
			// other printer type is not.
			var result = false;
			if(this.printer is XID8300)
			{
				if(this.printer.GetStatus() == PRINTER_STATUS.OK)
				{
					return true;
				}
				return false;
			}
			if(this.printer is EvolisQuantum)
			{
				if(this.printer.GetStatus() == PRINTER_STATUS.OK)
				{
					return true;
				}
				return false;
			}
			if(this.printer is Magicard)
			{
				if(this.printer.GetStatus() == PRINTER_STATUS.OK)
				{
					return true;
				}
				return false;
			}
			if(this.printer is DASCOM_DC7600)
			{
				if(this.printer.GetStatus() == PRINTER_STATUS.OK)
				{
					return true;
				}
				return false;
			}
			if(this.printer is WindowsPrinter)
			{
				return true;
			}
			return result;
		}

		public bool PrintOnCard(string layoutFront, string layoutBack, CCustomerData customerData, string imgStr, string imgCol, IntPtr parent, List<TransponderInfo> usedTransponders, List<string> UIDs)
		{
			// The XID8300 card is moved to its print position first, and if that fails no layout
			// is filled.
			if(this.printer is XID8300 && !this.printer.MoveCard(PRINTER_POSITION.PRINT))
			{
				return false;
			}
			// With neither layout given, nothing is printed and true is still returned.
			var result = true;
			var hasFront = !string.IsNullOrEmpty(layoutFront);
			var hasBack = !string.IsNullOrEmpty(layoutBack);
			try
			{
				var frontFields = new List<VarFieldDesc>();
				var backFields = new List<VarFieldDesc>();
				if(hasFront)
				{
					frontFields = LayoutEditorWrapper.FillVarFieldDescValues(layoutFront, customerData, imgCol, imgStr);
					foreach(var frontField in frontFields)
					{
						// UIDs pair with usedTransponders by position. For example, with
						// transponder indexes 3 and 5 and UIDs ["A", "B"], a UID field with
						// transponder ID 5 gets ConvertUid of "B", and one with ID 3 gets "A". The
						// second pair applies only when both lists hold exactly two items. A field
						// that matches the first transponder never falls back to the second, even
						// when UIDs[0] is empty.
						if(frontField.varFieldType == EVarFieldType.EVFT_UID && usedTransponders.Count > 0)
						{
							if(frontField.uidTransponderID == usedTransponders[0].TransponderIndex)
							{
								if(UIDs.Count > 0 && !string.IsNullOrEmpty(UIDs[0]))
								{
									// The converted UID string is what lands in the field.
									frontField.value = ENCODER.ConvertUid(frontField.uidConverterID, UIDs[0]);
								}
							} else if(usedTransponders.Count == 2 && frontField.uidTransponderID == usedTransponders[1].TransponderIndex && UIDs.Count == 2 && !string.IsNullOrEmpty(UIDs[1]))
							{
								frontField.value = ENCODER.ConvertUid(frontField.uidConverterID, UIDs[1]);
							}
						}
					}
				}
				if(hasBack)
				{
					// Back-side UID fields follow the same matching rules as the front.
					backFields = LayoutEditorWrapper.FillVarFieldDescValues(layoutBack, customerData, imgCol, imgStr);
					foreach(var backField in backFields)
					{
						if(backField.varFieldType == EVarFieldType.EVFT_UID && usedTransponders.Count > 0)
						{
							if(backField.uidTransponderID == usedTransponders[0].TransponderIndex)
							{
								if(UIDs.Count > 0 && !string.IsNullOrEmpty(UIDs[0]))
								{
									backField.value = ENCODER.ConvertUid(backField.uidConverterID, UIDs[0]);
								}
							} else if(usedTransponders.Count == 2 && backField.uidTransponderID == usedTransponders[1].TransponderIndex && UIDs.Count == 2 && !string.IsNullOrEmpty(UIDs[1]))
							{
								backField.value = ENCODER.ConvertUid(backField.uidConverterID, UIDs[1]);
							}
						}
					}
				}
				// With both sides, the front call passes 1, 0 for the two integer arguments and
				// the back call passes 0, 1; a single side passes 1, 1.
				if(hasFront && hasBack)
				{
					LayoutEditorWrapper.PrintLayout(parent, layoutFront, frontFields, this.printer.printerName, 1, 0, this.withOffset);
					LayoutEditorWrapper.PrintLayout(parent, layoutBack, backFields, this.printer.printerName, 0, 1, this.withOffset);
					return true;
				}
				if(hasFront)
				{
					LayoutEditorWrapper.PrintLayout(parent, layoutFront, frontFields, this.printer.printerName, 1, 1, this.withOffset);
					return true;
				}
				if(hasBack)
				{
					LayoutEditorWrapper.PrintLayout(parent, layoutBack, backFields, this.printer.printerName, 1, 1, this.withOffset);
					return true;
				}
			} catch(Exception)
			{
				// Any exception while filling or printing turns into false.
				result = false;
			}
			return result;
		}

		public bool FeedCard(PRINTER_POSITION pos, int flip = 0)
		{
			// Device types return their own FeedCard result. Exceptions and unknown printer types
			// give false, and a WindowsPrinter gives true.
			var result = false;
			try
			{
				if(this.printer is XID8300)
				{
					if(this.printer.FeedCard(pos, flip))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is EvolisQuantum)
				{
					if(this.printer.FeedCard(pos, flip))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is Magicard)
				{
					if(this.printer.FeedCard(pos, flip))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is DASCOM_DC7600)
				{
					if(this.printer.FeedCard(pos, flip))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is WindowsPrinter)
				{
					return true;
				}
			} catch(Exception)
			{
			}
			return result;
		}

		public bool EmptyPrinter()
		{
			// An EvolisQuantum returns true without ejecting; the other device types eject with
			// toNOK true and return that result.
			var result = false;
			try
			{
				if(this.printer is XID8300)
				{
					if(this.printer.EjectCard(true))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is EvolisQuantum)
				{
					return true;
				}
				else if(this.printer is Magicard)
				{
					if(this.printer.EjectCard(true))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is DASCOM_DC7600)
				{
					if(this.printer.EjectCard(true))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is WindowsPrinter)
				{
					return true;
				}
			} catch(Exception)
			{
			}
			return result;
		}

		public bool EjectCard(bool toNOK = true)
		{
			// Only the EvolisQuantum receives the caller's toNOK; the other device types always
			// eject with true.
			var result = false;
			try
			{
				if(this.printer is XID8300)
				{
					if(this.printer.EjectCard(true))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is EvolisQuantum)
				{
					if(this.printer.EjectCard(toNOK))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is Magicard)
				{
					if(this.printer.EjectCard(true))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is DASCOM_DC7600)
				{
					if(this.printer.EjectCard(true))
					{
						return true;
					}
					return false;
				}
				else if(this.printer is WindowsPrinter)
				{
					return true;
				}
			} catch(Exception)
			{
			}
			return result;
		}

		public bool IsPrinterQueueEmpty()
		{
			// The first queue whose FullName equals the printer name, compared case-sensitively,
			// decides the result; when none matches, the queue counts as empty.
			var result = true;
			var printServer = new PrintServer();
			foreach(var printQueue in from x in printServer.GetPrintQueues()
										  where x.FullName.Equals(this.printer.printerName)
										  select x)
			{
				if(printQueue.NumberOfJobs == 0)
				{
					return true;
				}
				return false;
			}
			return result;
		}

		public bool TryForEmptyPrinterQueue()
		{
			// Checks up to 210 times with 100 ms pauses, about 21 seconds plus query time, and
			// returns false if jobs remain.
			var result = false;
			for(var i = 0; i < 210; i++)
			{
				if(this.IsPrinterQueueEmpty())
				{
					result = true;
					break;
				}
				Thread.Sleep(100);
			}
			return result;
		}
	}
}
