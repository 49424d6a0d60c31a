// Stand-in for Microsoft SQL Server (not on these machines): a small TDS 7.4 server on 127.0.0.1
// that answers Mono's SqlClient and runs the program's T-SQL on SQLite, one SQLite file per database
// in a data folder.
//   dotnet SqlServer.dll --data DIR [--port 1433] [--user sa] [--password PASSWORD]
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public static class Program
    {
        public static string DataDir = "data";
        public static string User = "sa";
        public static string Password = "IDOffice360!";

        public static void Main(string[] args)
        {
            int port = 1433;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": DataDir = args[i + 1]; break;
                    case "--user": User = args[i + 1]; break;
                    case "--password": Password = args[i + 1]; break;
                }
            }
            Directory.CreateDirectory(DataDir);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, data in {Path.GetFullPath(DataDir)}");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// The file of a database: names match without case, and a new one keeps its name's case.
        /// </summary>
        public static string DatabaseFile(string name)
        {
            string file = Regex.Replace(name, @"[^\w\-]", "_") + ".db";
            return Directory.GetFiles(DataDir, "*.db").FirstOrDefault(f => Path.GetFileName(f).Equals(file, StringComparison.OrdinalIgnoreCase)) ?? Path.Combine(DataDir, file);
        }

        public static bool DatabaseExists(string name) =>
            name.Equals("master", StringComparison.OrdinalIgnoreCase) || File.Exists(DatabaseFile(name));
    }

    /// <summary>
    /// One client connection: login, then batches and RPCs on its database.
    /// </summary>
    public class Session
    {
        private readonly TcpClient client;
        private TdsStream tds;
        private string loginDatabase = "master";
        private string database = "master";
        private SqliteConnection connection;
        private int newPacketSize;

        public Session(TcpClient client)
        {
            this.client = client;
        }

        public void Run()
        {
            try
            {
                tds = new TdsStream(client.GetStream());
                while (true)
                {
                    var message = tds.ReadMessage();
                    if (message == null)
                        break;
                    var (type, reset, payload) = message.Value;
                    var reply = new TokenWriter();
                    if (reset)
                    {
                        reply.EnvChangeResetAck();
                        Use(loginDatabase);
                    }
                    switch (type)
                    {
                        case TdsStream.PRELOGIN:
                            tds.WriteMessage(TdsStream.REPLY, PreLogin());
                            continue;
                        case TdsStream.LOGIN7:
                            bool loggedIn = Login(payload, reply);
                            tds.WriteMessage(TdsStream.REPLY, reply.ToArray());
                            if (!loggedIn)
                                return;
                            if (newPacketSize > 0)
                                tds.PacketSize = newPacketSize;
                            continue;
                        case TdsStream.SQLBATCH:
                            Batch(Encoding.Unicode.GetString(payload, HeadersLength(payload), payload.Length - HeadersLength(payload)), new Dictionary<string, object>(), reply, false);
                            break;
                        case TdsStream.RPC:
                            Rpc(payload, reply);
                            break;
                        case TdsStream.ATTENTION:
                            // ATTENTION is only acknowledged: each message is answered in full
                            // before the next is read, so nothing is cancelled as it would be on
                            // SQL Server.
                            reply.Done(0xFD, TokenWriter.DONE_ATTN, 0);
                            break;
                        default:
                            reply.Done(0xFD, 0, 0);
                            break;
                    }
                    tds.WriteMessage(TdsStream.REPLY, reply.ToArray());
                }
            }
            catch (IOException)
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine("session: " + ex);
            }
            finally
            {
                connection?.Dispose();
                client.Close();
            }
        }

        private static int HeadersLength(byte[] payload) => payload.Length >= 4 ? BitConverter.ToInt32(payload, 0) : 0;

        /// <summary>
        /// Version, no encryption (ENCRYPT_NOT_SUP), no instance, no MARS: an option table of four
        /// entries (token, offset, length) and its terminator, then the option data from offset 21.
        /// </summary>
        private static byte[] PreLogin() => new byte[]
        {
            0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
            15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00
        };

        private static string LoginString(byte[] p, int at)
        {
            int offset = BitConverter.ToUInt16(p, at);
            int length = BitConverter.ToUInt16(p, at + 2);
            return Encoding.Unicode.GetString(p, offset, length * 2);
        }

        /// <summary>
        /// Checks the user and password against the settings and opens the database asked for.
        /// </summary>
        private bool Login(byte[] p, TokenWriter reply)
        {
            int packetSize = BitConverter.ToInt32(p, 8);
            string user = LoginString(p, 40);
            int pwOffset = BitConverter.ToUInt16(p, 44), pwLength = BitConverter.ToUInt16(p, 46);
            byte[] pw = new byte[pwLength * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                byte b = (byte)(p[pwOffset + i] ^ 0xA5);
                pw[i] = (byte)((b >> 4) | (b << 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            string db = LoginString(p, 68).Trim('\'');
            // Only one fixed user and password are checked; SQL Server's logins and their rights
            // do not exist in this stub.
            if (user != Program.User || password != Program.Password)
            {
                reply.Error(18456, 1, 14, $"Login failed for user '{user}'.");
                reply.Done(0xFD, TokenWriter.DONE_ERROR, 0);
                return false;
            }
            if (string.IsNullOrEmpty(db))
                db = "master";
            if (!Program.DatabaseExists(db))
            {
                reply.Error(4060, 1, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
                reply.Done(0xFD, TokenWriter.DONE_ERROR, 0);
                return false;
            }
            loginDatabase = db;
            Use(db);
            reply.EnvChange(1, db, "master");
            reply.EnvChangeCollation();
            reply.LoginAck();
            if (packetSize >= 512 && packetSize <= 32767)
            {
                reply.EnvChange(4, packetSize.ToString(), tds.PacketSize.ToString());
            }
            reply.FeatureExtAck();
            reply.Done(0xFD, 0, 0);
            if (packetSize >= 512 && packetSize <= 32767)
                newPacketSize = packetSize;
            return true;
        }

        private void Use(string db)
        {
            if (connection != null && db.Equals(database, StringComparison.OrdinalIgnoreCase))
                return;
            connection?.Dispose();
            database = db;
            // master is an in-memory SQLite database, so anything created in it is lost when the
            // session switches to another database or closes, unlike SQL Server's master.
            connection = new SqliteConnection(db.Equals("master", StringComparison.OrdinalIgnoreCase)
                ? "Data Source=:memory:" : "Data Source=" + Program.DatabaseFile(db) + ";Default Timeout=30");
            connection.Open();
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout=30000; CREATE TABLE IF NOT EXISTS __identity (tbl TEXT COLLATE NOCASE PRIMARY KEY, col TEXT);";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// sp_executesql: the statement, its parameter declarations and the parameter values.
        /// </summary>
        private void Rpc(byte[] p, TokenWriter reply)
        {
            var r = new BinaryReader(new MemoryStream(p, HeadersLength(p), p.Length - HeadersLength(p)), Encoding.Unicode);
            // The procedure's name or id is read and dropped, so every RPC runs as sp_executesql:
            // the first value is the statement, the second (the declarations) is skipped, and the
            // rest are bound by name.
            ushort nameLength = r.ReadUInt16();
            if (nameLength == 0xFFFF)
                r.ReadUInt16();
            else
                r.ReadBytes(nameLength * 2);
            r.ReadUInt16();
            var values = new List<(string name, object value)>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                values.Add((name, Params.ReadValue(r)));
            }
            string stmt = values.Count > 0 ? values[0].value as string ?? "" : "";
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var (name, value) in values.Skip(2))
                parameters[name] = value;
            Batch(stmt, parameters, reply, true);
        }

        /// <summary>
        /// Runs the statements of a batch; each answers with its rows and a DONE token. An error ends
        /// the batch with an ERROR token.
        /// </summary>
        private void Batch(string sql, Dictionary<string, object> parameters, TokenWriter reply, bool rpc)
        {
            byte doneToken = (byte)(rpc ? 0xFF : 0xFD);
            try
            {
                var batch = new Batch(sql);
                foreach (string statement in batch.Statements)
                {
                    var result = new Executor(connection, database, batch, parameters, Use).Run(statement);
                    if (result.Columns != null)
                    {
                        reply.ColMetadata(result.Columns);
                        foreach (var row in result.Rows)
                            reply.Row(result.Columns, row);
                    }
                    reply.Done(doneToken, (ushort)((result.Count >= 0 ? TokenWriter.DONE_COUNT : 0) | (rpc ? 0 : TokenWriter.DONE_MORE)), Math.Max(0, result.Count));
                }
                if (!rpc)
                    reply.Done(0xFD, 0, 0);
            }
            catch (Exception ex) when (ex is SqliteException || ex is InvalidOperationException || ex is FormatException)
            {
                Console.WriteLine($"error: {ex.Message}\n  in: {sql}");
                // Every error is sent as number 50000 with severity 16 and the exception's
                // message, not with the number SQL Server gives that error.
                reply.Error(50000, 1, 16, ex.Message);
                reply.Done(doneToken, TokenWriter.DONE_ERROR, 0);
                if (!rpc)
                    reply.Done(0xFD, TokenWriter.DONE_ERROR, 0);
            }
            if (rpc)
            {
                reply.ReturnStatus(0);
                reply.Done(0xFE, 0, 0);
            }
        }
    }
}
