// Does the part of the desktop client that creates the COM class: it creates AppServerFacade,
// opens the channel, logs in and makes a few calls, as the client would.
// Arguments: <base address> <service name> <user> <password>
namespace ComCaller {
    using System;
    using AppServerClient;
    
    
    public static class Program {
        
        public static void Main(string[] args) {
            AppServerFacade facade = new AppServerFacade();
            facade.Set_Appserver(args[0], args[1]);
            object dataOut;
            string error;
            int login = facade.ProgramLogin(new object[] { args[2], args[3] }, out dataOut, out error);
            Console.WriteLine("ProgramLogin: " + login + " " + error);
            if (login == 0) {
                int result = facade.EjecutarSQL(new object[] { "CREATE TABLE IF NOT EXISTS EJEMPLO (CODIGO INTEGER PRIMARY KEY, NOMBRE TEXT)" }, out dataOut, out error);
                Console.WriteLine("EjecutarSQL: " + result + " " + error);
                int errorCount;
                object ownerData = null;
                facade.AS_ApplyUpdates("EJEMPLO", "1\tAna\n2\tLuis", -1, out errorCount, ref ownerData);
                Console.WriteLine("AS_ApplyUpdates: " + errorCount + " errores");
                int recsOut;
                object parameters = DBNull.Value;
                object records = facade.AS_GetRecords("EJEMPLO", -1, out recsOut, 0, null, ref parameters, ref ownerData);
                Console.WriteLine("AS_GetRecords: " + recsOut + " registros");
                Console.WriteLine(records);
                Console.WriteLine("BuscarFechaServidor: " + facade.BuscarFechaServidor());
            }
            facade.Dispose();
        }
    }
}
