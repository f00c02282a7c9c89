/*
 * Exposes a WCF service client to COM callers: one class implements both the facade interface and
 * the IAppServer interface, and forwards each remote call over a single channel field to the
 * matching service operation. Set_Appserver must run first to build that channel, and ProgramLogin
 * records its input so the class can later rebuild the channel and log in again on its own.
 * Service faults become COMExceptions with the fault text. Communication errors and timeouts
 * either trigger one reconnect-and-retry or become a COMException, depending on the method. COM
 * callers pass arrays as plain objects, and some methods turn DBNull into a one-element array
 * holding an empty string before sending.
 */
#pragma warning disable 1591

namespace AppServerClient {
    using global::System;
    using global::System.ServiceModel;
    using global::System.Runtime.InteropServices;
    using Midas;
    
    
    /// <summary>
    /// Modulo principal BD para el aplicativo KNm_LiPen
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("44DFF614-82DC-4334-AAC1-3D480311EC13")]
    [global::System.Runtime.InteropServices.ProgId("KNmLiPenBD.KNmLiPen")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class AppServerFacade : IAppServerFacade, Midas.IAppServer, IDisposable {
        
        /// <summary>
        /// Channel to the service, replaced by Set_Appserver and used by every forwarding method.
        /// Until Set_Appserver runs it is null, and a call reaches the generic catch and surfaces
        /// as a COMException.
        /// </summary>
        private AppServerClient.ServiceReference.IAppServerWcf com;
        
        /// <summary>
        /// Last login input given to ProgramLogin, replayed by InicializaServer after the channel
        /// is rebuilt.
        /// </summary>
        private object g_data_in;
        
        /// <summary>
        /// Receives the output of the login that InicializaServer replays.
        /// </summary>
        private object g_data_out;
        
        /// <summary>
        /// Error text from the replayed login, used as the COMException message when that login
        /// returns 1.
        /// </summary>
        private string g_Txterror;
        
        /// <summary>
        /// Holds the base address and service name last given to Set_Appserver, kept so
        /// InicializaServer can rebuild the channel.
        /// </summary>
        private string g_baseAddress;
        
        private string g_serviceName;

        /// <summary>
        /// Replaces the exception text for timeouts in most methods. From Generic onward it also
        /// replaces the text for communication errors.
        /// </summary>
        private string InactivityMessage = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";

        /// <summary>
        /// The constructor opens nothing, so COM clients must call Set_Appserver before any other
        /// member.
        /// </summary>
        public AppServerFacade() {
        }
        
        /// <summary>
        /// Rebuilds the channel from the saved address and logs in again with the saved input, so
        /// the retrying catch blocks can repeat their call on a fresh session.
        /// </summary>
        private void InicializaServer() {
            // Set_Appserver aborts the current channel and stores the same address again, so after
            // this line com points to a new channel.
            Set_Appserver(g_baseAddress, g_serviceName);
            int returnValue = ProgramLogin(g_data_in, out g_data_out, out g_Txterror);
            // A return of 1 from ProgramLogin is a failed login, including a communication error
            // or timeout in its own call. Any other value lets the retry go ahead.
            if ((returnValue == 1)) {
                // This is thrown from inside a caller's catch block, so that caller's sibling
                // catch clauses do not handle it and it reaches COM as is.
                throw new COMException(g_Txterror);
            }
        }
        
        /// <summary>
        /// funcion para inicializar el canal con el servidor de aplicaciones enviado por parametro
        /// </summary>
        public void Set_Appserver(string baseAddress, string serviceName) {
            g_baseAddress = baseAddress;
            g_serviceName = serviceName;
            // A new wrapper and channel replace the old one on every call. The earlier channel is
            // aborted once the new one exists, since it may already have been dropped.
            KactusDiscovery.ServiceWrapper<AppServerClient.ServiceReference.IAppServerWcf> wrapper = new KactusDiscovery.ServiceWrapper<AppServerClient.ServiceReference.IAppServerWcf>(baseAddress, serviceName);
            if ((this.com != null)) {
                ((IClientChannel)(this.com)).Abort();
            }
            // The contract is declared with SessionMode.Required, so the new channel starts a new
            // session, and InicializaServer logs in on it right after.
            this.com = wrapper.Channel;
        }

        private void OnChannelFaulted(object sender, EventArgs e) { 
           
        } 

        /// <summary>
        /// Closes the channel gracefully unless it is faulted, because Close on a faulted WCF
        /// channel throws, so that case is aborted instead. Does nothing if Set_Appserver never
        /// ran.
        /// </summary>
        public void Dispose() {
            if ((this.com != null)) {
                if ((((IClientChannel)(this.com)).State == CommunicationState.Faulted)) {
                    ((IClientChannel)(this.com)).Abort();
                }
                else {
                    ((IClientChannel)(this.com)).Close();
                }
            }
        }
        
        /// <summary>
        /// Procedimiento que aplica una lista de cambtios a la base de datos.
        /// </summary>
        /// <param name="ProviderName">Nombre del proveedor.</param>
        /// <param name="Delta">Lista de cambios a aplicar.</param>
        /// <param name="MaxErrors">Número máximo de errores antes de que el método se cancele y realice un rollback.</param>
        /// <param name="ErrorCount">Número de errores encontrados.</param>
        /// <param name="OwnerData">Datos del dueño del método.</param>
        /// <returns>Lista de cambios no aplicados.</returns>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData) {
            try {
                object AS_ApplyUpdatesRet = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                // A null result is returned as DBNull.Value so COM receives a null variant instead
                // of an empty one.
                if ((AS_ApplyUpdatesRet == null)) {
                    return System.DBNull.Value;
                }
                return AS_ApplyUpdatesRet;
            }
            catch (System.ServiceModel.FaultException fault) {
                // FaultException derives from CommunicationException, so this clause must stay
                // before the next one. Otherwise a server-side fault would trigger a reconnect and
                // a second attempt.
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                // Reconnects, logs in, then sends the same delta once more. If this second call
                // fails, its exception is not caught by the clauses below and reaches the caller
                // without COMException wrapping.
                InicializaServer();
                object AS_ApplyUpdatesRet = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if ((AS_ApplyUpdatesRet == null)) {
                    return System.DBNull.Value;
                }
                return AS_ApplyUpdatesRet;
            }
            catch (System.TimeoutException ex) {
                // A timeout is treated like a dropped connection here: reconnect and retry once.
                InicializaServer();
                object AS_ApplyUpdatesRet = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if ((AS_ApplyUpdatesRet == null)) {
                    return System.DBNull.Value;
                }
                return AS_ApplyUpdatesRet;
            }
            catch (System.Exception ex) {
                // The type name and message are joined with no separator, so a null channel gives
                // "System.NullReferenceException" directly followed by its message.
                throw new COMException((ex.GetType().FullName + ex.Message));
            }
        }
        
        /// <summary>
        /// Procedimiento que obtiene una serie de registros de la base de datos.
        /// </summary>
        /// <param name="ProviderName">Nombre del proveedor.</param>
        /// <param name="Count">Cantidad de registros a recibir.</param>
        /// <param name="RecsOut">Cantidad de registros en realidad devueltos.</param>
        /// <param name="Options">Opciones para la consulta.</param>
        /// <param name="CommandText">TextoCommand.</param>
        /// <param name="Params">Parámetros de la consulta.</param>
        /// <param name="OwnerData">Datos del dueño del método.</param>
        /// <returns>Registros solicitados.</returns>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData) {
            // A null command text is sent as an empty string.
            if ((CommandText == null)) {
                CommandText = "";
            }
            // DBNull becomes an empty string, which the next step wraps, so a Params of DBNull is
            // sent as the array [""].
            if ((Params is System.DBNull)) {
                Params = "";
            }
            object[] ParamsArr;
            // An object[] is passed through as is, and any other value is wrapped in a one-element
            // array; for example, Params = 5 is sent as [5].
            if (((Params is object[]) 
                        && (!(Params is System.DBNull)))) {
                ParamsArr = ((object[])(Params));
            }
            else {
                ParamsArr = new object[1];
                ParamsArr[0] = Params;
            }
            try {
                object AS_GetRecordsRet = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref ParamsArr, ref OwnerData);
                // The service may update ParamsArr through ref, but that array is not copied back.
                // On success the caller's Params always ends up as an empty string.
                Params = "";
                return AS_GetRecordsRet;
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                // Same single reconnect-and-retry as AS_ApplyUpdates, resending the same ParamsArr
                // and OwnerData variables.
                InicializaServer();
                object AS_GetRecordsRet = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref ParamsArr, ref OwnerData);
                Params = "";
                return AS_GetRecordsRet;
            }
            catch (System.TimeoutException ex) {
                InicializaServer();
                object AS_GetRecordsRet = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref ParamsArr, ref OwnerData);
                Params = "";
                return AS_GetRecordsRet;
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ex.Message));
            }
        }
        
        /// <summary>
        /// Procedimiento que solicita información al provider.
        /// </summary>
        /// <param name="ProviderName">Nombre del proveedor.</param>
        /// <param name="Data">Información solicitada.</param>
        /// <returns>Información solicitada.</returns>
        public object AS_DataRequest(string ProviderName, object Data) {
            object[] DataArr;
            // Data must be DBNull or an object[]. The cast runs before the try, so any other type
            // raises InvalidCastException to the caller directly.
            if ((!(Data is System.DBNull))) {
                DataArr = ((object[])(Data));
            }
            else {
                // DBNull is sent as [""].
                DataArr = new object[1];
                DataArr[0] = "";
            }
            try {
                return com.AS_DataRequest(ProviderName, DataArr);
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                // A communication error reconnects and retries once, while a timeout below does
                // not.
                InicializaServer();
                return com.AS_DataRequest(ProviderName, DataArr);
            }
            catch (System.TimeoutException ex) {
                // Reports a timeout as the full type name directly followed by InactivityMessage,
                // with no separator.
                throw new COMException((ex.GetType().FullName + InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ex.Message));
            }
        }
        
        /// <summary>
        /// Procedimiento que obtiene la lista de proveedores.
        /// </summary>
        /// <returns>Lista de proveedores.</returns>
        public object AS_GetProviderNames() {
            try {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                // Reconnects and asks once more, while a timeout is not retried.
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ex.Message));
            }
        }
        
        /// <summary>
        /// Procedimiento que obtiene los parámetros de un provider.
        /// </summary>
        /// <param name="ProviderName">Nombre del Provider.</param>
        /// <param name="OwnerData">Datos del dueño del método.</param>
        /// <returns>Parámetros del Provider.</returns>
        public object AS_GetParams(string ProviderName, ref object OwnerData) {
            try {
                // OwnerData is passed by ref, so on success the caller sees the value the service
                // sent back.
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ex.Message));
            }
        }
        
        /// <summary>
        /// Procedimiento que obtiene un registro de la base de datos.
        /// </summary>
        /// <param name="ProviderName">Nombre del Provider.</param>
        /// <param name="Row">Valor de la llave primaria del registro.</param>
        /// <param name="RequestType">Opcion de la consulta.</param>
        /// <param name="OwnerData">Datos del dueño del método.</param>
        /// <returns>Registro solicitado.</returns>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData) {
            try {
                // Row is sent as given, with no DBNull or array conversion, unlike Data in
                // AS_DataRequest.
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ex.Message));
            }
        }
        
        /// <summary>
        /// Procedimiento que ejecuta un comando.
        /// </summary>
        /// <param name="ProviderName">Nombre del Provider.</param>
        /// <param name="CommandText">Comando SQL.</param>
        /// <param name="Params">Parámetros de la consulta.</param>
        /// <param name="OwnerData">Datos del dueño del método.</param>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData) {
            try {
                // Params and OwnerData come back by ref from the service.
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                // AS_Execute never reconnects: a communication error becomes a COMException
                // carrying only the exception's own message.
                throw new COMException(ex.Message);
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ex.Message));
            }
        }
        
        /// <summary>
        /// Funcion que se conecta con la BD 
        /// </summary>
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError) {
            try {
                // Saved before the call, so the input is kept for InicializaServer even when this
                // login fails or throws.
                this.g_data_in = p_data_in;
                object[] p_data_outComp;
                // p_data_in must be an object[] or null. Another type fails the cast, reaches the
                // last catch and comes back as a COMException with only the cast message.
                int ProgramLoginRet = com.ProgramLogin(((object[])(p_data_in)), out p_data_outComp, out p_txtError);
                p_data_out = p_data_outComp;
                return ProgramLoginRet;
            }
            catch (System.ServiceModel.FaultException fault) {
                // Faults from the service still throw, and only connection and timeout problems
                // map to return code 1.
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                // A connection loss or timeout is reported as a failed login, return code 1 with the
                // error text, not as an exception.
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (System.TimeoutException ex) {
                // As with communication errors, p_data_out is the integer 0 here, not an array.
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (System.Exception ex) {
                // Unlike most methods, this message does not carry the exception type name.
                throw new COMException(ex.Message);
            }
        }
        
        /// <summary>
        /// Funcion Generica (parametros IN) 
        /// </summary>
        public int Generic(object pDataIN, out object pDataOUT) {
            object[] DataArray;
            // DBNull becomes [""]. Anything else must be an object[], and the cast below runs
            // before the try, so another type raises InvalidCastException directly.
            if ((pDataIN is System.DBNull)) {
                DataArray = new object[1];
                DataArray[0] = "";
            }
            else {
                DataArray = ((object[])(pDataIN));
            }
            try {
                object[] pDataOUTComp;
                int GenericRet = com.Generic(DataArray, out pDataOUTComp);
                pDataOUT = pDataOUTComp;
                return GenericRet;
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                // Generic does not reconnect, and a communication error and a timeout give the
                // same inactivity message.
                throw new COMException((ex.GetType().FullName + InactivityMessage));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ex.Message));
            }
        }
        
        /// <summary>
        /// Funcion para obtener la fecha del Servidor 
        /// </summary>
        public System.DateTime BuscarFechaServidor() {
            try {
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                // From here on the type name and message are separated by two spaces, so a timeout
                // gives "System.TimeoutException" plus two spaces plus InactivityMessage.
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ("  " + ex.Message)));
            }
        }
        
        /// <summary>
        /// Actualizar estado salidas 
        /// </summary>
        public void ActualizarSalidas(string pStCodProg) {
            try {
                // No reconnect is tried on any failure. Each exception type maps straight to a
                // COMException.
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ("  " + ex.Message)));
            }
        }
        
        /// <summary>
        /// Buscar el path del programa 
        /// </summary>
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT) {
            try {
                object[] pDataOUTComp;
                // The cast to object[] happens inside the try, so a wrong type arrives as a
                // COMException from the last catch, prefixed with System.InvalidCastException.
                com.BuscarPathProgramaArreglo(((object[])(pArrPrograma)), pStParams, pStTipUsua, pStCodUsua, out pDataOUTComp);
                pDataOUT = pDataOUTComp;
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ("  " + ex.Message)));
            }
        }
        
        /// <summary>
        /// Generar RMT 
        /// </summary>
        public int GenerarRMT(object pDataIN) {
            try {
                // Returns the service's integer result unchanged.
                return com.GenerarRMT(((object[])(pDataIN)));
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ("  " + ex.Message)));
            }
        }
        
        /// <summary>
        /// Asigna la empresa activa 
        /// </summary>
        public void AsignaEmpresa(object pDataIN) {
            try {
                // Same error mapping as GenerarRMT: faults keep their text, and connection and
                // timeout problems give the inactivity message.
                com.AsignaEmpresa(((object[])(pDataIN)));
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName + ("  " + InactivityMessage)));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ("  " + ex.Message)));
            }
        }
        
        /// <summary>
        /// Funcion Generica para consultas SQL (parametros IN) 
        /// </summary>
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError) {
            try {
                object[] pDataOUTComp;
                // pStError is assigned only by the service, and the facade adds no text of its
                // own.
                int EjecutarSQLRet = com.EjecutarSQL(((object[])(pDataIN)), out pDataOUTComp, out pStError);
                pDataOUT = pDataOUTComp;
                return EjecutarSQLRet;
            }
            catch (System.ServiceModel.FaultException fault) {
                throw new COMException(fault.Message);
            }
            catch (System.ServiceModel.CommunicationException) {
                // Like AS_ApplyUpdates and AS_GetRecords, EjecutarSQL reconnects and retries once
                // on both communication errors and timeouts, casting pDataIN again for the retry.
                InicializaServer();
                object[] pDataOUTComp;
                int EjecutarSQLRet = com.EjecutarSQL(((object[])(pDataIN)), out pDataOUTComp, out pStError);
                pDataOUT = pDataOUTComp;
                return EjecutarSQLRet;
            }
            catch (System.TimeoutException) {
                InicializaServer();
                object[] pDataOUTComp;
                int EjecutarSQLRet = com.EjecutarSQL(((object[])(pDataIN)), out pDataOUTComp, out pStError);
                pDataOUT = pDataOUTComp;
                return EjecutarSQLRet;
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName + ("  " + ex.Message)));
            }
        }
    }
    
    /// <summary>
    /// COM interface with the login and helper operations. The AS_ methods are reached through
    /// IAppServer, which the class also implements, and are not listed here.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("7FF768DB-E61E-41BF-9B49-4156B8082B8C")]
    public interface IAppServerFacade {
        
        /// <summary>
        /// Changing the order or signatures of these members changes the COM interface that
        /// existing clients bind to.
        /// </summary>
        void Set_Appserver(string baseAddress, string serviceName);
        
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        
        int Generic(object pDataIN, out object pDataOUT);
        
        System.DateTime BuscarFechaServidor();
        
        void ActualizarSalidas(string pStCodProg);
        
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        
        int GenerarRMT(object pDataIN);
        
        void AsignaEmpresa(object pDataIN);
        
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
    }
}
#pragma warning restore 1591
