/*
 * Reads and writes protocol rows, the license row, client lock rows and a few row counts through
 * the wrapped database object. Each query method builds SQL text in one of two forms. The Access
 * form has no dbo. prefix, uses #date# literals and reads ids as Int32. The other form uses a dbo.
 * prefix, quoted date strings and Int64 ids. The method then runs Select or SingleSelect and casts
 * the raw object rows into result types. Some methods always open and close the connection, while
 * others only do so when none is open, so they can run inside a caller's connection; static
 * helpers attach ColumnConfiguration objects to fields by name.
 */
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encrypting;
using LicenseLib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Numerics;

namespace ID_Office_360.src.Database
{
	public partial class DatabaseWrapper
	{
		#region protocol access
		/// <summary>
		/// Returns the protocol ids stored for one customer and mapping pair, newest first. A
		/// protocolId of 0 means no id filter; any other value narrows the result to that single
		/// id. Unlike most methods here, it calls Connect and Disconnect without first checking
		/// isConnected.
		/// </summary>
		public List<BigInteger> SearchProtocolDetails(BigInteger protocolId, Int32 customerId, Int32 mappingID)
		{
			List<BigInteger> result = new List<BigInteger>();

			// When protocolId is 0 only a space is appended, which keeps ORDER BY apart from the
			// mappingID condition.
			string query = $"SELECT {DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId} " +
						   $"FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_Protocol} " +
						   $"WHERE {Col_Protocol.customerId}={customerId} AND {Col_Protocol.mappingID}={mappingID}" + (protocolId == 0 ? " " : $" AND {DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId}={protocolId} ") + 
						   $"ORDER BY {DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId} DESC;";

			database.Connect();

			List<List<object>> response = database.Select(query);

			database.Disconnect();

			foreach (List<object> row in response)
			{
				// Unboxing must name the exact boxed type, so Access ids are read as Int32 and the
				// other backends' ids as Int64. The wrong cast throws InvalidCastException, and
				// both widths convert implicitly to BigInteger.
				if (database is DB_MS_ACCESS)
				{
					result.Add((Int32)row[0]);
				}
				else
				{
					result.Add((Int64)row[0]);
				}
			}

			// Distinct keeps the first occurrence of each id in input order, so the descending
			// order from the query survives.
			result = result.Distinct().ToList();

			return result;
		}

		/// <summary>
		/// Returns protocol ids for one card type whose userAction is any of the given actions,
		/// newest first. The action list is inlined as a comma-separated IN list.
		/// </summary>
		public List<BigInteger> SearchCardtypeHistory(Int32 cardtypeID, List<Int32> userActions)
		{
			List<BigInteger> result = new List<BigInteger>();
			String actions = "";

			foreach (Int32 userAction in userActions)
			{
				// Each action is prefixed with a comma, so [3, 7] builds ",3,7", and the leading
				// comma is cut below to give "3,7".
				actions += $",{userAction}";
			}

			if (!String.IsNullOrEmpty(actions))
			{ 
				actions = actions.Substring(1, actions.Length - 1); //Entfernt das erste Komma
			}

			string query = $"SELECT {DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId} " +
						   $"FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_Protocol} " +
						   $"WHERE {Col_ProtocolCardtype.cardtypeId}={cardtypeID} " +
						   $"AND {Col_Protocol.userAction} in ({actions})" +
						   $"ORDER BY {DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId} DESC;";

			// Remembers whether this call opened the connection, so it only closes a connection it
			// opened itself and leaves a caller's open connection in place.
			bool disconnect = false;

			if (!database.isConnected())
			{
				disconnect = true;
				database.Connect();
			}

			List<List<object>> response = database.Select(query);

			if (disconnect)
			{
				database.Disconnect();
			}

			foreach (List<object> row in response)
			{
				if (database is DB_MS_ACCESS)
				{
					result.Add((Int32)row[0]);
				}
				else
				{
					result.Add((Int64)row[0]);
				}
			}

			result = result.Distinct().ToList();

			return result;
		}

		/// <summary>
		/// Reads the dataJSON column of one protocol row and deserializes it into a list of
		/// ProtocolData. Passing withConnect false lets a caller that already holds the connection
		/// skip the connect and disconnect here.
		/// </summary>
		public List<ProtocolData> GetProtocolCustomerValues(BigInteger protId, bool withConnect = true)
		{
			List<ProtocolData> result = new List<ProtocolData>();

			string query = $"SELECT {Col_Protocol.dataJSON} " +
						   $"FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_Protocol} " +
						   $"WHERE {Col_Protocol.protocolId}={protId};";

			if (withConnect)
			{
				database.Connect();
			}

			List<object> response = database.SingleSelect(query);

			if (withConnect)
			{
				database.Disconnect();
			}

			// The list stays empty when no row is found or the stored JSON is null.
			if (response.Count == 1 && response[0] != null)
			{
				string json = response[0] as string;
				try
				{
					// A JSON parse failure is swallowed, so malformed data yields the empty list
					// rather than an exception.
					result = (List<ProtocolData>)JsonConvert.DeserializeObject(json, typeof(List<ProtocolData>));
				}
				catch (Exception)
				{
				}
			}

			return result;
		}

		/// <summary>
		/// Searches for Entries containing certain terms and within a given timespan and other filters
		/// </summary>
		/// <param name="filterRequests">A list of value which would be used as a where clause in a Sql database </param>
		/// <param name="search">Search term, which is used to search the description and dataJSON columns</param>
		/// <returns></returns>
		public List<ProtocolEntry> SearchPrototolEntries(List<DbFilterElement> filterRequests, DbSearchRequest search)
		{
			// Builds the query from three parts: an optional search-term clause, a chain of filter
			// conditions joined by AND, and a WHERE that combines them. It then reads every
			// matching row into a ProtocolEntry, newest first.
			List<ProtocolEntry> result = new List<ProtocolEntry>();

			string orderClause = $"ORDER BY {DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId} DESC";

			string selector = $"SELECT " +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.userAction}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.userId}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolDate}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.result}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.description}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.customerId}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.swVer}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.dbVer}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_ProtocolCardtype.cardtypeId}," +
			                    $"{DB_Tables.IDO360_Protocol}.{Col_ProtocolCardtype.cardtypeName}," +
								$"{DB_Tables.IDO360_Protocol}.{Col_ProtocolCardtype.cardtypeVer} " +
			                    $"FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_Protocol}"
			                    ;

			string whereClauseSearch = ""; 
			if(!String.IsNullOrEmpty(search.searchTerm))
			{
				// The term goes into both LIKE patterns after EscStr doubles its single quotes, so
				// the term can hold an apostrophe without ending the SQL string literal.
				whereClauseSearch = $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.description} LIKE '%{EscStr(search.searchTerm)}%' OR " +
				                    $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.dataJSON} LIKE '%{EscStr(search.searchTerm)}%'";
			}

			string whereClauseSearchTerm = "";
			if (!String.IsNullOrEmpty(whereClauseSearch))
			{
				// Parentheses keep the OR between description and dataJSON from binding with the
				// AND-joined filters added later.
				whereClauseSearchTerm = $"({whereClauseSearch})";
			}

			string whereClauseCustomer = "";
			bool hasCardTypeFilter = false;
			
			// Each recognised filter appends "(condition) AND ", and the trailing connector is
			// trimmed after the loop. Filter types not handled by the switch add nothing.
			foreach (DbFilterElement filterRequest in filterRequests)
			{
					switch (filterRequest.filterType)
					{
						case DbFilterElementType.DATETIME_SPECIFIC:
							string specificDate = "";
							if (database is DB_MS_ACCESS)
							{
								// The date is formatted "yyyy.MM.dd" and the dots are then
								// replaced. Access gets yyyy/MM/dd inside # marks, while the other
								// branch drops the dots to the compact yyyyMMdd string form. The
								// BETWEEN spans the whole day from 00:00:00 to 23:59:59.
								specificDate = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}] BETWEEN " + $"#{filterRequest.specificDate.ToString("yyyy.MM.dd").Replace(".", "/")} 00:00:00# AND #{filterRequest.specificDate.ToString("yyyy.MM.dd").Replace(".", "/")} 23:59:59#";
							}
							else
							{
								specificDate = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}] BETWEEN" + $"'{filterRequest.specificDate.ToString("yyyy.MM.dd").Replace(".", "")} 00:00:00.000' AND '{filterRequest.specificDate.ToString("yyyy.MM.dd").Replace(".", "")} 23:59:59.999'";
							}
							whereClauseCustomer += $"({specificDate}) AND ";
							break;

						case DbFilterElementType.DATETIME_FROM:
							string dateFrom = "";
							if (database is DB_MS_ACCESS)
							{
								// A lower bound starts at midnight of dateFrom, so the whole first
								// day is included.
								dateFrom = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}] >=#{filterRequest.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/")}" + " 00:00:00#";
							}
							else
							{
								dateFrom = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}] >='{filterRequest.dateFrom.ToString("yyyy.MM.dd").Replace(".", "")}" + " 00:00:00.000'";
							}
							whereClauseCustomer += $"({dateFrom}) AND ";
							break;

						case DbFilterElementType.DATETIME_TO:
							string dateTo = "";
							if (database is DB_MS_ACCESS)
							{
								// An upper bound ends at 23:59:59 (or 23:59:59.999 outside
								// Access), so rows on any part of dateTo still match.
								dateTo = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}] <=#{filterRequest.dateTo.ToString("yyyy.MM.dd").Replace(".", "/")}" + " 23:59:59#";
							}
							else
							{
								dateTo = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}] <='{filterRequest.dateTo.ToString("yyyy.MM.dd").Replace(".", "")}" + " 23:59:59.999'";
							}
							whereClauseCustomer += $"({dateTo}) AND ";
							break;
						case DbFilterElementType.DATETIME_FROM_TO:
							string dateFromTo = "";
							if (database is DB_MS_ACCESS)
							{
								// Combines dateFrom at the start of its day with dateTo at the end
								// of its day in one BETWEEN.
								dateFromTo = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}] BETWEEN " + $"#{filterRequest.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/")} 00:00:00# AND #{filterRequest.dateTo.ToString("yyyy.MM.dd").Replace(".", "/")} 23:59:59#";
							}
							else
							{
								dateFromTo = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}] BETWEEN " + $"'{filterRequest.dateFrom.ToString("yyyy.MM.dd").Replace(".", "")} 00:00:00" + ((database is DB_MS_ACCESS) ? "" : ".000") + "' AND '" + $"{filterRequest.dateTo.ToString("yyyy.MM.dd").Replace(".", "")} 23:59:59" + ((database is DB_MS_ACCESS) ? "" : ".999") + "'";
							}
							whereClauseCustomer += $"({dateFromTo}) AND ";
							break;
						case DbFilterElementType.OTHER:
							string other = "";
							// The cardType column is mapped to the protocol's cardtypeId column. A
							// protocolValue of 0 or less leaves other empty, so that filter adds
							// no condition.
							if (filterRequest.customerColumn.name.Equals(RequiredCustomerFields.cardType.ToString()))
							{
								if (filterRequest.protocolValue > 0)
								{
									hasCardTypeFilter = true;
									other = $"{DB_Tables.IDO360_Protocol}.{Col_ProtocolCardtype.cardtypeId}={filterRequest.protocolValue}";
								}
							}
							else
							{
								// Any other column is matched by its bracketed name against the
								// numeric protocolValue.
								other = $"{DB_Tables.IDO360_Protocol}.[{filterRequest.customerColumn.name}]={filterRequest.protocolValue}";
							}
							if (!String.IsNullOrEmpty(other))
							{
								whereClauseCustomer += $"({other}) AND ";
							}
							break;
					}
			}

			// trim whatever " and " was left behind
			if (whereClauseCustomer.EndsWith(" AND "))
			{
				// Removes the five characters of the final " AND ", so "(a) AND (b) AND " becomes
				// "(a) AND (b)".
				whereClauseCustomer = whereClauseCustomer.Substring(0, whereClauseCustomer.Length - 5);
			}

			string whereClause = "";
			// The AND between the two parts is only inserted when both the search part and the
			// filter part are present. With neither part present, no WHERE is emitted and every
			// protocol row is returned.
			Boolean addAND = (!String.IsNullOrEmpty(whereClauseSearchTerm) && !String.IsNullOrEmpty(whereClauseCustomer));

			if (!String.IsNullOrEmpty(whereClauseSearch) || !String.IsNullOrEmpty(whereClauseCustomer))
			{
				whereClause = " WHERE " + whereClauseSearchTerm + ((addAND) ? " AND " : "") + whereClauseCustomer;
			}

			string query = selector + whereClause;

			if (!String.IsNullOrEmpty(orderClause))
			{
				query += $" {orderClause}";
			}
			query += ";";

			bool disconnect = false;

			if (!database.isConnected())
			{
				disconnect = true;
				database.Connect();
			}

			List<List<object>> response = database.Select(query);

			if (disconnect)
			{
				database.Disconnect();
			}

			// Column positions follow the selector order: 0 is the id, 1 to 4 are action, user,
			// date and result, 5 is the description, 6 is the customer, 7 and 8 are the versions,
			// and 9 to 11 hold the card type.
			foreach (List<Object> row in response)
			{
				ProtocolEntry entry = new ProtocolEntry();
				if (database is DB_MS_ACCESS)
				{
					entry.entryId = (Int32)row[0];
				}
				else
				{
					entry.entryId = (Int64)row[0];
				}
				entry.userAction = (UserAction)(Int32)row[1];
				entry.userId = (Int32)row[2];
				entry.date = (DateTime)row[3];
				entry.result = (Byte)row[4];

				// A null or empty description maps to ProtocolDesc.None without trying to parse
				// it.
				string desc = row[5] as string;
				if (String.IsNullOrEmpty(desc))
				{
					entry.desc = ProtocolDesc.None;
				}
				else
				{
					// A description that is not a ProtocolDesc name is kept as free text under
					// User_Settings, as in the list reader.
					try
					{
						entry.desc = (ProtocolDesc)ProtocolDesc.Parse(typeof(ProtocolDesc), desc);
					}
					catch (Exception)
					{
						entry.desc = ProtocolDesc.User_Settings;
						entry.additionalDesc = desc;
					}
				}

				entry.customerId = (Int32)row[6];

				entry.swVersion = row[7] as string;
				entry.dbVersion = (int)row[8];

				// A null cardtypeId marks an entry without a card type. Its three card-type fields
				// are then set to 0, an empty string and 0 instead of being cast.
				if(row[9]!=null)
				{
					entry.cardtype = (Int32)row[9];
					entry.cardtypeName = row[10] as string;
					entry.cardtypeVer = (Int32)row[11];
				}
				else
				{
					entry.cardtype = 0;
					entry.cardtypeName = "";
					entry.cardtypeVer = 0;
				}

				result.Add(entry);
			}

			return result;
		}


		/// <summary>
		/// Returns the highest protocol id for a mapping, or 0 when there is none.
		/// </summary>
		public BigInteger GetLastProtocolEntry(Int32 mappingID)
		{
			BigInteger result = 0;

			string query = $"SELECT MAX({Col_Protocol.protocolId}) " +
						   $"FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_Protocol} " +
						   $"WHERE {Col_Protocol.mappingID}={mappingID};";
			bool disconnect = false;

			if (!database.isConnected())
			{
				disconnect = true;
				database.Connect();
			}

			List<object> response = database.SingleSelect(query);

			if (disconnect)
			{
				database.Disconnect();
			}

			// MAX over no matching rows yields a null value, so result keeps its starting value of
			// 0.
			if (response.Count == 1 && response[0] != null)
			{
				if (database is DB_MS_ACCESS)
				{
					result = (Int32)response[0];
				}
				else
				{
					result = (Int64)response[0];
				}
			}

			return result;
		}

		/// <summary>
		/// Returns every entry whose mapping matches and whose customer is non-zero, plus every
		/// entry with customerId 0 whatever its mapping. All results are ordered newest first and
		/// read with the same column mapping as the search method.
		/// </summary>
		public List<ProtocolEntry> GetProtocolEntryList(Int32 mappingID)
		{
			List<ProtocolEntry> result = new List<ProtocolEntry>();

			string query = $"SELECT " +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.userAction}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.userId}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolDate}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.result}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.description}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.customerId}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.swVer}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_Protocol.dbVer}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_ProtocolCardtype.cardtypeId}," +
			               $"{DB_Tables.IDO360_Protocol}.{Col_ProtocolCardtype.cardtypeName}," +
						   $"{DB_Tables.IDO360_Protocol}.{Col_ProtocolCardtype.cardtypeVer} " +
						   $"FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_Protocol} " +
						   $"WHERE " +
						   $"(({Col_Protocol.mappingID}={mappingID} AND {Col_Protocol.customerId}<>0) " +
						   $"OR ({Col_Protocol.customerId}=0)) " +
						   $"ORDER BY {DB_Tables.IDO360_Protocol}.{Col_Protocol.protocolId} DESC;";
			bool disconnect = false;

			if (!database.isConnected())
			{
				disconnect = true;
				database.Connect();
			}

			List<List<object>> response = database.Select(query);
			
			if (disconnect)
			{
				database.Disconnect();
			}

			// An empty response skips the loop and returns an empty list.
			if (response.Count > 0)
			{
				foreach (List<Object> row in response)
				{
					ProtocolEntry entry = new ProtocolEntry();
					if (database is DB_MS_ACCESS)
					{
						entry.entryId = (Int32)row[0];
					}
					else
					{
						entry.entryId = (Int64)row[0];
					}
					entry.userAction = (UserAction)(Int32)row[1];
					entry.userId = (Int32)row[2];
					entry.date = (DateTime)row[3];
					entry.result = (Byte)row[4];

					string desc = row[5] as string;
					if(String.IsNullOrEmpty(desc))
					{
						entry.desc = ProtocolDesc.None;
					}
					else
					{
						try
						{
							entry.desc = (ProtocolDesc)ProtocolDesc.Parse(typeof(ProtocolDesc), desc);
						}
						catch (Exception)
						{
							entry.desc = ProtocolDesc.User_Settings;
							entry.additionalDesc = desc;
						}
					}

					entry.customerId = (Int32)row[6];
					
					entry.swVersion = row[7] as string;
					entry.dbVersion = (Int32)row[8];

					if (row[9] != null)
					{
						entry.cardtype = (Int32)row[9];
						entry.cardtypeName = row[10] as string;
						entry.cardtypeVer = (Int32)row[11];
					}
					else
					{
						entry.cardtype = 0;
						entry.cardtypeName = "";
						entry.cardtypeVer = 0;
					}

					result.Add(entry);
				}
			}

			return result;
		}

		/// <summary>
		/// Loads one protocol entry by id with the same column order and mapping as the list
		/// readers. It returns null when no row is found.
		/// </summary>
		public ProtocolEntry GetProtocolEntry(BigInteger id)
		{
			ProtocolEntry result = new ProtocolEntry();

			string query = $"SELECT " +
				$"{Col_Protocol.protocolId }," +
				$"{Col_Protocol.userAction }," +
				$"{Col_Protocol.userId }," +
				$"{Col_Protocol.protocolDate }," +
				$"{Col_Protocol.result }," +
				$"{Col_Protocol.description }," +
				$"{Col_Protocol.customerId }," +
				$"{Col_Protocol.swVer }," +
				$"{Col_Protocol.dbVer }," +
				$"{Col_ProtocolCardtype.cardtypeId }," +
				$"{Col_ProtocolCardtype.cardtypeName }," +
				$"{Col_ProtocolCardtype.cardtypeVer }" +
				$" FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_Protocol} " +
				$"WHERE {Col_Protocol.protocolId}={id};";
			bool disconnect = false;

			if (!database.isConnected()){disconnect = true;database.Connect();}
			database.Select(query);

			// The entry is built from the SingleSelect response, whose values are indexed by
			// column position.
			List<object> response = database.SingleSelect(query);

			if (disconnect) { database.Disconnect(); }
			
			// An empty response hits the else branch and returns null, not the default entry built
			// at the top.
			if (response.Count > 0)
			{

				if (database is DB_MS_ACCESS)
				{
					result.entryId = (Int32)response[0];
				}
				else
				{
					result.entryId = (Int64)response[0];
				}
				result.userAction = (UserAction)(Int32)response[1];
				result.userId = (Int32)response[2];
				result.date = (DateTime)response[3];
				result.result = (Byte)response[4];
				string desc = response[5] as string;
				if (String.IsNullOrEmpty(desc))
				{
					result.desc = ProtocolDesc.None;
				}
				else
				{
					try
					{
						result.desc = (ProtocolDesc)ProtocolDesc.Parse(typeof(ProtocolDesc), desc);
					}
					catch (Exception)
					{
						result.desc = ProtocolDesc.User_Settings;
						result.additionalDesc = desc;
					}
				}
				result.customerId = (Int32)response[6];
				result.swVersion = response[7] as string;
				result.dbVersion = (Int32)response[8];
				if (response[9] != null)
				{
					result.cardtype = (Int32)response[9];
					result.cardtypeName = response[10] as string;
					result.cardtypeVer = (Int32)response[11];
				}
				else
				{
					result.cardtype = 0;
					result.cardtypeName = "";
					result.cardtypeVer = 0;
				}
			}
			else { return null; }
			return result;
		}

		#endregion

		#region license access

		/// <summary>
		/// Reads the license table and builds an IDOLicense only when exactly one row exists. Zero
		/// rows or several rows return null.
		/// </summary>
		public IDOLicense GetLicense()
		{
			IDOLicense result = null;

			string query = $"SELECT " +
							$"{LicenseTable.licenseId }," +
							$"{LicenseTable.hardwareid }," +
							$"{LicenseTable.license }, {LicenseTable.licenseSNR },{LicenseTable.commissionName } " +
							$"FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_License};";

			bool disconnect = false;

			if (!database.isConnected())
			{
				disconnect = true;
				database.Connect();
			}

			List<List<object>> response = database.Select(query);


			if (disconnect)
			{
				database.Disconnect();
			}
			if (response.Count == 1)
			{
				foreach (List<Object> row in response)
				{
					result = new IDOLicense();
					result.id = (Int32)row[0];
					result.physicalAddr = row[1] as string;
					result.regKey = row[2] as string;
					// A null serial number or commission name becomes an empty string, so those
					// fields are never null after a successful read.
					result.serialNumber = row[3] == null ? "" : row[3] as string;
					result.commissionName = row[4] == null ? "" : row[4] as string;
					// The stored regKey is decrypted, and BuildLicense fills the remaining license
					// fields from the decrypted text through the ref parameter.
					IDOLicense.BuildLicense(ref result, EncryptHelper.Decrypt(result.regKey));
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Ignores a null license. Otherwise it empties the license table first, so after the
		/// insert the table holds the single row that GetLicense requires. DeleteLicense opens and
		/// closes its own connection before this method reconnects for the insert.
		/// </summary>
		public void InsertNewLicense(IDOLicense license)
		{
			if (license == null) { return; }
			DeleteLicense();
			database.Connect();
			database.InsertNewLicense(license);
			database.Disconnect();
		}

		public void UpdateLicense(IDOLicense license)
		{
			database.Connect();
			database.UpdateLicense(license);
			database.Disconnect();
		}

		/// <summary>
		/// Removes every row of the license table without a WHERE clause.
		/// </summary>
		public void DeleteLicense()
		{
			string query = $"DELETE FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_License};";
			database.Connect();
			database.ExecuteSQLQuery(query);
			database.Disconnect();

		}
		#endregion

		#region Mutex access

		/// <summary>
		/// Passes the lock to the database object's InsertLockTime inside its own connect and
		/// disconnect.
		/// </summary>
		public void UpdateLocktime(ClientLock clientLock)
		{
			database.Connect();
			database.InsertLockTime(clientLock);
			database.Disconnect();
		}
		/// <summary>
		/// Deletes client lock rows whose lockedDatetime is more than 60 seconds older than the
		/// server's current time. Only after this runs do stale locks stop counting in
		/// HasFreeLocks.
		/// </summary>
		public void ClearClientlocks()
		{
			string query = $"DELETE FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO_ClientLock} " + $"WHERE {ClientLockTable.lockedDatetime} < DATEADD(SECOND, -60, GETDATE())";

			database.Connect();
			database.ExecuteSQLQuery(query);
			database.Disconnect();
		}
		/// <summary>
		/// Returns true when the number of client lock rows is below maxCount.
		/// </summary>
		public bool HasFreeLocks(int maxCount)
		{
			bool result = false;
			int currentClienCount = 0;
			string query = $"SELECT COUNT({ClientLockTable.clientLockID}) FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO_ClientLock};";

			database.Connect();
			List<List<object>> response = database.Select(query);
			database.Disconnect();
			try
			{
				// If the count cannot be read or cast, the exception is swallowed and the count
				// stays 0. In that case any maxCount above 0 returns true.
				currentClienCount = (int)response[0][0];
			}
			catch (Exception) { }

			if (currentClienCount < maxCount)
			{
				result = true;
			}

			return result;
		}
		/// <summary>
		/// The ref parameter lets CreateClientLock update the caller's ClientLock object.
		/// </summary>
		public void CreateLock(ref ClientLock clientLock)
		{
			database.Connect();
			database.CreateClientLock(ref clientLock);
			database.Disconnect();
		}

		#endregion

		/// <summary>
		/// Counts rows of the card type table by cardTypeId and reuses a caller's open connection
		/// when present.
		/// </summary>
		public Int32 GetLayoutCount()
		{
			string query = $"SELECT COUNT({DB_ColumnNames.cardTypeId}) FROM {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.")}{DB_Tables.IDO360_CardType};";

			bool disconnect = false;

			if (!database.isConnected())
			{
				disconnect = true;
				database.Connect();
			}

			List<object> response = database.SingleSelect(query);

			if (disconnect)
			{
				database.Disconnect();
			}
			// The first value of the single result row is unboxed as Int32.
			return (Int32)response[0];
		}

		/// <summary>
		/// Counts all rows of the named customer table. Outside Access, the name is qualified with
		/// the schema from GetShemaName. Schema and table names are wrapped in square brackets.
		/// </summary>
		public Int32 GetCustomerEntriesCount(String customerTable)
		{
			string query = $"SELECT COUNT(*) FROM " + ((database.GetDbType() == DB_TYPE.ACCESS) ? "" : $"[{GetShemaName()}].") + $"[{customerTable}];";

			bool disconnect = false;

			if (!database.isConnected())
			{
				disconnect = true;
				database.Connect();
			}

			List<object> response = database.SingleSelect(query);

			if (disconnect)
			{
				database.Disconnect();
			}
			return (Int32)response[0];
		}

		private String EscStr(String text)
		{
			// Doubles every single quote, so O'Neil becomes O''Neil inside a SQL string literal.
			return text.Replace("'", "''");
		}

		/// <summary>
		/// Attaches to each customer field the first configuration whose name equals the field
		/// name, and to each system field the first configuration whose name equals its systemField
		/// enum text. Fields with no matching configuration keep their current configuration.
		/// </summary>
		public static void MatchColumnConfigs(List<ColumnConfiguration> configs, ref List<CustomerField> customerFields, ref List<SystemField> systemFields)
		{
			foreach (CustomerField customerField in customerFields)
			{
				foreach (ColumnConfiguration configuration in configs)
				{
					if (customerField.name.Equals(configuration.name))
					{
						customerField.configuration = configuration;
						break;
					}
				}
			}
			foreach (SystemField systemField in systemFields)
			{
				foreach (ColumnConfiguration configuration in configs)
				{
					if (systemField.systemField.ToString().Equals(configuration.name))
					{
						systemField.configuration = configuration;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Does the same name matching for the column inside each SystemDBData, writing the first
		/// matching configuration onto that column.
		/// </summary>
		public static void MatchSystemColumnConfigs(List<ColumnConfiguration> configs, ref List<SystemDBData> systemFields)
		{
			foreach (SystemDBData systemField in systemFields)
			{
				foreach (ColumnConfiguration configuration in configs)
				{
					if (systemField.column.systemField.ToString().Equals(configuration.name))
					{
						systemField.column.configuration = configuration;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Attaches to each system field the first configuration whose name equals its systemField
		/// enum text. It uses the same rule as the system-field loop in MatchColumnConfigs, applied
		/// to a list on its own.
		/// </summary>
		public static void MatchSystemColConfigNeutral(List<ColumnConfiguration> configs, ref List<SystemField> fields)
		{
			foreach (SystemField systemField in fields)
			{
				foreach (ColumnConfiguration configuration in configs)
				{
					if (systemField.systemField.ToString().Equals(configuration.name))
					{
						systemField.configuration = configuration;
						break;
					}
				}
			}
		}
	}
}
