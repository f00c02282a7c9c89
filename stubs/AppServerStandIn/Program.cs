// Stand-in for the application server, not the server itself: it implements the service contract
// over one SQLite database in memory, so that the facade's calls have a real session to run on.
// Every table is a provider. A packet, the value that travels as object, is text: a row a line,
// its values separated by tabs.
namespace AppServerStandIn {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using AppServerClient.ServiceReference;
    using Mono.Data.Sqlite;
    
    
    public static class Program {
        
        public static void Main(string[] args) {
            ServiceHost host = Start(args.Length > 0 ? args[0] : "net.tcp://localhost:8523/", args.Length > 1 ? args[1] : "AppServer");
            Console.WriteLine("Stand-in application server at " + host.Description.Endpoints[0].Address);
            Thread.Sleep(Timeout.Infinite);
        }
        
        public static ServiceHost Start(string baseAddress, string serviceName) {
            ServiceHost host = new ServiceHost(typeof(AppServerService), new Uri(baseAddress));
            host.AddServiceEndpoint(typeof(IAppServerWcf), new NetTcpBinding(SecurityMode.None), serviceName);
            host.Open();
            return host;
        }
    }
    
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class AppServerService : IAppServerWcf {
        
        private static readonly SqliteConnection Db = OpenDatabase();
        
        private string user;
        
        private string company;
        
        private static SqliteConnection OpenDatabase() {
            SqliteConnection db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            new SqliteCommand("CREATE TABLE SALIDAS (PROGRAMA TEXT, FECHA TEXT)", db).ExecuteNonQuery();
            return db;
        }
        
        private void CheckLogin() {
            if (user == null) {
                throw new FaultException("La sesión no ha iniciado: llame primero a ProgramLogin");
            }
        }
        
        private static SqliteCommand Command(string sql, IEnumerable<object> values) {
            SqliteCommand command = new SqliteCommand(sql, Db);
            foreach (object value in values) {
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            return command;
        }
        
        private static string Quote(string name) {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
        
        private static string Line(IDataRecord record) {
            string[] values = new string[record.FieldCount];
            for (int i = 0; i < values.Length; i++) {
                values[i] = Convert.ToString(record.GetValue(i), CultureInfo.InvariantCulture);
            }
            return string.Join("\t", values);
        }
        
        private static List<string> Lines(SqliteCommand command, int count) {
            List<string> lines = new List<string>();
            using (IDataReader reader = command.ExecuteReader()) {
                while ((count < 0 || lines.Count < count) && reader.Read()) {
                    lines.Add(Line(reader));
                }
            }
            return lines;
        }
        
        private static object Packet(List<string> lines) {
            return lines.Count == 0 ? null : string.Join("\n", lines);
        }
        
        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError) {
            string name = pDataIN != null && pDataIN.Length > 0 ? Convert.ToString(pDataIN[0]) : "";
            string password = pDataIN != null && pDataIN.Length > 1 ? Convert.ToString(pDataIN[1]) : "";
            if (name == "" || password == "") {
                pDataOUT = new object[0];
                pStError = "Usuario o clave vacíos";
                return 1;
            }
            user = name;
            pDataOUT = new object[] { name };
            pStError = "";
            return 0;
        }
        
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData) {
            CheckLogin();
            string sql = string.IsNullOrEmpty(CommandText) ? "SELECT * FROM " + Quote(ProviderName) : CommandText;
            lock (Db) {
                List<string> lines = Lines(Command(sql, Params), Count);
                RecsOut = lines.Count;
                return string.Join("\n", lines);
            }
        }
        
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData) {
            CheckLogin();
            lock (Db) {
                return Packet(Lines(Command("SELECT * FROM " + Quote(ProviderName) + " WHERE rowid = ?", new[] { Row }), 1));
            }
        }
        
        public object AS_GetProviderNames() {
            CheckLogin();
            lock (Db) {
                return string.Join("\n", Lines(Command("SELECT name FROM sqlite_master WHERE type = 'table'", new object[0]), -1));
            }
        }
        
        public object AS_GetParams(string ProviderName, ref object OwnerData) {
            CheckLogin();
            lock (Db) {
                using (IDataReader reader = Command("SELECT * FROM " + Quote(ProviderName) + " WHERE 0", new object[0]).ExecuteReader()) {
                    return string.Join("\t", Enumerable.Range(0, reader.FieldCount).Select(reader.GetName));
                }
            }
        }
        
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData) {
            CheckLogin();
            List<string> failed = new List<string>();
            lock (Db) {
                using (SqliteTransaction transaction = Db.BeginTransaction()) {
                    foreach (string line in Convert.ToString(Delta).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)) {
                        string[] values = line.Split('\t');
                        string sql = "INSERT INTO " + Quote(ProviderName) + " VALUES (" + string.Join(", ", values.Select(v => "?")) + ")";
                        try {
                            Command(sql, values).ExecuteNonQuery();
                        }
                        catch (SqliteException) {
                            failed.Add(line);
                        }
                    }
                    ErrorCount = failed.Count;
                    if (MaxErrors >= 0 && ErrorCount > MaxErrors) {
                        transaction.Rollback();
                    }
                    else {
                        transaction.Commit();
                    }
                }
            }
            return Packet(failed);
        }
        
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData) {
            CheckLogin();
            lock (Db) {
                Params = Command(CommandText, Params == null ? new object[0] : new[] { Params }).ExecuteNonQuery();
            }
        }
        
        public object AS_DataRequest(string ProviderName, object[] Data) {
            CheckLogin();
            return string.Join("\t", Data);
        }
        
        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError) {
            CheckLogin();
            pStError = "";
            try {
                lock (Db) {
                    using (IDataReader reader = Command(Convert.ToString(pDataIN[0]), pDataIN.Skip(1)).ExecuteReader()) {
                        List<object> rows = new List<object>();
                        while (reader.Read()) {
                            rows.Add(Line(reader));
                        }
                        pDataOUT = reader.FieldCount > 0 ? rows.ToArray() : new object[] { reader.RecordsAffected };
                    }
                }
                return 0;
            }
            catch (SqliteException ex) {
                pDataOUT = new object[0];
                pStError = ex.Message;
                return 1;
            }
        }
        
        public int Generic(object[] pDataIN, out object[] pDataOUT) {
            CheckLogin();
            pDataOUT = new object[] { user, company }.Concat(pDataIN).ToArray();
            return pDataIN.Length;
        }
        
        public void AsignaEmpresa(object[] pDataIN) {
            CheckLogin();
            company = Convert.ToString(pDataIN[0]);
        }
        
        public DateTime BuscarFechaServidor() {
            CheckLogin();
            return DateTime.Now;
        }
        
        public void ActualizarSalidas(string pStCodProg) {
            CheckLogin();
            lock (Db) {
                Command("INSERT INTO SALIDAS VALUES (?, ?)", new object[] { pStCodProg, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }).ExecuteNonQuery();
            }
        }
        
        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT) {
            CheckLogin();
            pDataOUT = pArrPrograma.Select(program => (object)(program + ".exe " + pStParams)).ToArray();
        }
        
        public int GenerarRMT(object[] pDataIN) {
            CheckLogin();
            return pDataIN.Length;
        }
    }
}
