namespace AppServerClient.Tests {
    using System;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using AppServerStandIn;
    using Xunit;
    
    
    /// <summary>
    /// Hosts the stand-in application server for the tests of one class.
    /// </summary>
    public class StandInHost : IDisposable {
        
        /// <summary>
        /// Port 18523 is reserved for the shared fixture host; the reconnection test uses 18524 so
        /// that stopping its own host leaves this one running.
        /// </summary>
        public const string Address = "net.tcp://127.0.0.1:18523/";
        
        public readonly ServiceHost Host = Program.Start(Address, "AppServer");
        
        public void Dispose() {
            Host.Close();
        }
    }
    
    /// <summary>
    /// Uses AppServerFacade as the desktop client does, against the stand-in application server.
    /// </summary>
    public class AppServerFacadeTests : IClassFixture<StandInHost> {
        
        /// <summary>
        /// The test expects a COMException message to end with this text when the facade cannot
        /// recover a dropped session.
        /// </summary>
        private const string Inactivity = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        
        /// <summary>
        /// Asserting a login result of 0 means every later call gets past the server's login check.
        /// </summary>
        private static AppServerFacade Open(string address = StandInHost.Address) {
            AppServerFacade facade = new AppServerFacade();
            facade.Set_Appserver(address, "AppServer");
            object dataOut;
            string error;
            Assert.Equal(0, facade.ProgramLogin(new object[] { "ana", "clave" }, out dataOut, out error));
            return facade;
        }
        
        private static void Sql(AppServerFacade facade, params object[] dataIn) {
            object dataOut;
            string error;
            Assert.Equal(0, facade.EjecutarSQL(dataIn, out dataOut, out error));
        }
        
        private static object Records(AppServerFacade facade, string provider, string commandText, ref object parameters, out int recsOut) {
            object ownerData = null;
            return facade.AS_GetRecords(provider, -1, out recsOut, 0, commandText, ref parameters, ref ownerData);
        }
        
        [Fact]
        public void ProgramLoginOpensTheSessionAndDisposeClosesIt() {
            AppServerFacade facade = new AppServerFacade();
            facade.Set_Appserver(StandInHost.Address, "AppServer");
            object dataOut;
            string error;
            // An empty user name is refused with result 1 before any session state is set.
            Assert.Equal(1, facade.ProgramLogin(new object[] { "", "clave" }, out dataOut, out error));
            Assert.Equal("Usuario o clave vacíos", error);
            Assert.Equal(0, facade.ProgramLogin(new object[] { "ana", "clave" }, out dataOut, out error));
            Assert.Equal(new object[] { "ana" }, (object[])dataOut);
            facade.Dispose();
            // Once the facade is disposed, calls still fail as a COMException, and its message
            // names the ObjectDisposedException underneath.
            Assert.Contains("ObjectDisposedException", Assert.Throws<COMException>(() => facade.AS_GetProviderNames()).Message);
        }
        
        [Fact]
        public void GetRecordsAndRowRequestReadWhatWasWritten() {
            AppServerFacade facade = Open();
            Sql(facade, "CREATE TABLE LECTURA (CODIGO INTEGER PRIMARY KEY, NOMBRE TEXT)");
            Sql(facade, "INSERT INTO LECTURA VALUES (1, 'Ana'), (2, 'Luis')");
            object parameters = DBNull.Value;
            int recsOut;
            // With a null CommandText the server selects every row of the table, giving one line
            // per row with values separated by tabs.
            Assert.Equal("1\tAna\n2\tLuis", Records(facade, "LECTURA", null, ref parameters, out recsOut));
            Assert.Equal(2, recsOut);
            // A scalar value here is bound to the single ? placeholder, and the test expects
            // Params to come back as an empty string.
            parameters = 2;
            Assert.Equal("Luis", Records(facade, "LECTURA", "SELECT NOMBRE FROM LECTURA WHERE CODIGO = ?", ref parameters, out recsOut));
            Assert.Equal("", parameters);
            object ownerData = null;
            // CODIGO is an INTEGER PRIMARY KEY, which in SQLite makes it an alias of rowid, so row
            // 1 is the row with CODIGO 1.
            Assert.Equal("1\tAna", facade.AS_RowRequest("LECTURA", 1, 0, ref ownerData));
        }
        
        [Fact]
        public void ProviderNamesAndParamsDescribeTheTables() {
            AppServerFacade facade = Open();
            Sql(facade, "CREATE TABLE PROVEEDOR (CODIGO INTEGER, NOMBRE TEXT)");
            Assert.Contains("PROVEEDOR", ((string)facade.AS_GetProviderNames()).Split('\n'));
            object ownerData = null;
            Assert.Equal("CODIGO\tNOMBRE", facade.AS_GetParams("PROVEEDOR", ref ownerData));
        }
        
        [Fact]
        public void ApplyUpdatesAndExecuteSaveChanges() {
            AppServerFacade facade = Open();
            Sql(facade, "CREATE TABLE GUARDAR (CODIGO INTEGER PRIMARY KEY, NOMBRE TEXT)");
            int errorCount;
            object ownerData = null;
            // Having no failed rows gives a null packet, which reaches the client as DBNull.Value.
            Assert.Equal(DBNull.Value, facade.AS_ApplyUpdates("GUARDAR", "1\tAna\n2\tLuis", -1, out errorCount, ref ownerData));
            Assert.Equal(0, errorCount);
            // Key 2 already exists, so only that line fails and is returned. MaxErrors -1 commits
            // anyway, so row 3 is still saved.
            Assert.Equal("2\tPedro", facade.AS_ApplyUpdates("GUARDAR", "2\tPedro\n3\tEva", -1, out errorCount, ref ownerData));
            Assert.Equal(1, errorCount);
            object parameters = "Z";
            // With no WHERE clause the UPDATE touches all three rows (1, 2 and 3), and Params
            // comes back holding that count of 3.
            facade.AS_Execute("GUARDAR", "UPDATE GUARDAR SET NOMBRE = ?", ref parameters, ref ownerData);
            Assert.Equal(3, parameters);
        }
        
        [Fact]
        public void DataRequestReturnsTheValuesSent() {
            AppServerFacade facade = Open();
            Assert.Equal("a\t1", facade.AS_DataRequest("DATOS", new object[] { "a", 1 }));
            // Passing DBNull.Value in place of an array is expected to yield an empty string.
            Assert.Equal("", facade.AS_DataRequest("DATOS", DBNull.Value));
        }
        
        [Fact]
        public void EjecutarSqlReturnsRowsOrTheError() {
            AppServerFacade facade = Open();
            object dataOut;
            string error;
            // The first element is the SQL text and each later element binds to a ?, so one row
            // "a\t2" comes back.
            Assert.Equal(0, facade.EjecutarSQL(new object[] { "SELECT ?, ?", "a", 2 }, out dataOut, out error));
            Assert.Equal(new object[] { "a\t2" }, (object[])dataOut);
            // The misspelled keyword makes SQLite throw, which turns into result 1 with SQLite's
            // message in the error.
            Assert.Equal(1, facade.EjecutarSQL(new object[] { "SELEC 1" }, out dataOut, out error));
            Assert.Contains("syntax error", error);
        }
        
        [Fact]
        public void GenericAnswersWithTheSessionsUserAndCompany() {
            AppServerFacade facade = Open();
            facade.AsignaEmpresa(new object[] { "EMP1" });
            object dataOut;
            // Generic returns how many values it was given (2) and places this session's user and
            // company ahead of them.
            Assert.Equal(2, facade.Generic(new object[] { "x", 5 }, out dataOut));
            Assert.Equal(new object[] { "ana", "EMP1", "x", 5 }, (object[])dataOut);
        }
        
        [Fact]
        public void ServerDateProgramPathsSalidasAndRmt() {
            AppServerFacade facade = Open();
            Assert.InRange(facade.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            object dataOut;
            facade.BuscarPathProgramaArreglo(new object[] { "NOMINA", "PERSONAL" }, "-e 1", "U", "ana", out dataOut);
            // Each program name gets ".exe " and the parameter string appended.
            Assert.Equal(new object[] { "NOMINA.exe -e 1", "PERSONAL.exe -e 1" }, (object[])dataOut);
            // The SALIDAS table exists from the moment the database opens, so this insert needs no
            // setup.
            facade.ActualizarSalidas("PRG7");
            object parameters = "PRG7";
            int recsOut;
            Assert.Equal("PRG7", Records(facade, "SALIDAS", "SELECT PROGRAMA FROM SALIDAS WHERE PROGRAMA = ?", ref parameters, out recsOut));
            Assert.Equal(3, facade.GenerarRMT(new object[] { 1, 2, 3 }));
        }
        
        [Fact]
        public void DroppedSessionReconnectsAndLogsInAgainOrReportsInactivity() {
            // A separate host is used because this test stops and restarts it.
            const string address = "net.tcp://127.0.0.1:18524/";
            ServiceHost host = Program.Start(address, "AppServer");
            AppServerFacade facade = Open(address);
            Sql(facade, "CREATE TABLE RECONEXION (NOMBRE TEXT)");
            Sql(facade, "INSERT INTO RECONEXION VALUES ('Ana')");
            // Aborting drops the session, but the table survives the restart because the database
            // is static in this process.
            host.Abort();
            host = Program.Start(address, "AppServer");
            object parameters = DBNull.Value;
            int recsOut;
            // The read succeeds only if the facade opens a new channel and logs in again by
            // itself.
            Assert.Equal("Ana", Records(facade, "RECONEXION", null, ref parameters, out recsOut));
            host.Abort();
            host = Program.Start(address, "AppServer");
            // After a second drop the test expects the facade to give up with the inactivity
            // message instead of reconnecting.
            Assert.EndsWith(Inactivity, Assert.Throws<COMException>(() => facade.AS_GetProviderNames()).Message);
            // Aborting the last host frees the port.
            host.Abort();
        }
        
        [Fact]
        public void FaultsAndBadInputBecomeComExceptions() {
            AppServerFacade facade = new AppServerFacade();
            facade.Set_Appserver(StandInHost.Address, "AppServer");
            // Without ProgramLogin the server's login check throws a fault, and its text shows up
            // in the COMException.
            Assert.Contains("La sesión no ha iniciado", Assert.Throws<COMException>(() => facade.AS_GetProviderNames()).Message);
            // Passing a string where an array is expected fails with an InvalidCastException,
            // which the facade reports as a COMException.
            Assert.Contains("System.InvalidCastException", Assert.Throws<COMException>(() => facade.GenerarRMT("x")).Message);
        }
    }
}
