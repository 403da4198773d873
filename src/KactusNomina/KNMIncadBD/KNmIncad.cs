/*
 * Exposes a remote WCF service to COM clients. The COM-visible KNmIncad class forwards each
 * interface method, each IAppServer call and each property get/set to the channel held in com,
 * converting COM variants (DBNull, object) into the object[] shapes the service contract takes,
 * and back. Set_Appserver must run first, because it builds the channel from host and port and
 * stores both for later reconnects. ProgramLogin stores its input so that InicializaServer can
 * rebuild the channel and log in again. Some methods catch CommunicationException or
 * TimeoutException, reconnect through InicializaServer and repeat the call once; the rest turn
 * every failure into a COMException the COM caller can read. Dispose closes or aborts the channel
 * depending on its state.
 */
using KactusDiscovery;
using KNmIncadBD.ServiceReference;
using Midas;
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace KNmIncadBD
{
    /// <summary>
    /// COM interface implemented by the class below. The fixed Guid keeps the interface identity
    /// stable across registrations, and early-bound COM clients see the members in declaration
    /// order, so reordering or inserting members changes what those clients call.
    /// </summary>
    [Guid("D2EB5765-4CE4-4AB0-92E4-30641D06CD03")]
    [ComVisible(true)]
    public interface IKNmIncad
    {
        /// <summary>
        /// Must be called before any other member, because it creates the service channel that
        /// every other member uses.
        /// </summary>
        void Set_Appserver(string host, string port);

        /// <summary>
        /// Returns the service's result code. InicializaServer treats a result of 1 as a failed
        /// login.
        /// </summary>
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);
        DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
        object CalculoBase(object pParametrosIn, out object pParametrosOut);
        object CalculoValor(object pParametrosIn, out object pParametrosOut);
        void AsignarEmpresaInc();
        object Grabartablas(ref object pDataIn, out object PDataOut);
        int Modificar { get; set; }
        int CambioDatos { get; set; }
        int LiqProrro100 { get; set; }
        int AuEps180 { get; set; }
        int Dia31Pagos { get; set; }
        object Mensajes { get; }
        int ModNroInca { get; set; }
        int BoFecPerio { get; set; }
        int ExitFlujo { get; set; }
    }

    /// <summary>
    /// COM-creatable through its ProgId. AutoDual also exposes the public members as a class
    /// interface, so early- and late-bound callers reach the same methods, including the AS_
    /// members that implement IAppServer.
    /// </summary>
    [Guid("8AEF95D2-7108-435D-822B-26645C6CE1F9")]
    [ProgId("KNmIncadBD.KNmIncad")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class KNmIncad : IKNmIncad, IAppServer, IDisposable
    {
        #region Declaraciones

        /// <summary>
        /// Channel to the remote service, replaced by Set_Appserver on every reconnect. It stays
        /// null until Set_Appserver runs; a call before then raises a NullReferenceException, which
        /// the catch-all blocks report as a COMException.
        /// </summary>
        private IKNmIncadWCF com;
        /// <summary>
        /// Text appended after the exception type name when a communication failure or timeout is
        /// reported without a retry. It tells the user the session timed out and asks them to log
        /// in again.
        /// </summary>
        string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        /// <summary>
        /// Last login input, kept so InicializaServer can replay ProgramLogin after the channel is
        /// rebuilt.
        /// </summary>
        private object g_data_in;
        /// <summary>
        /// Output and error text of the replayed login. Only g_Txterror is read, and only when the
        /// replay returns 1.
        /// </summary>
        private object g_data_out;
        private string g_Txterror;
        /// <summary>
        /// Endpoint passed to Set_Appserver, reused by InicializaServer to build a fresh channel.
        /// </summary>
        private string g_host;
        private string g_port;

        #endregion

        /// <summary>
        /// Applies client-side changes through the service. A null result becomes DBNull.Value, so
        /// the COM caller receives a Null variant instead of an Empty one.
        /// </summary>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            // FaultException derives from CommunicationException, so its catch must stay first.
            // Otherwise service-reported errors would trigger a reconnect and retry instead of
            // reaching the caller as a COMException.
            try
            {
                object resultado = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                return resultado == null ? DBNull.Value : resultado;
            }
            catch (FaultException ex) { throw new COMException(ex.Message); }
            catch (CommunicationException)
            {
                // Reconnect, log in again, then retry once. The retry runs inside the catch block,
                // so if it fails too, its exception leaves this method as is rather than wrapped
                // in a COMException.
                InicializaServer();
                object resultado = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                return resultado == null ? DBNull.Value : resultado;
            }
            catch (TimeoutException)
            {
                // TimeoutException is not a CommunicationException, so it needs its own branch
                // with the same reconnect-then-retry steps.
                InicializaServer();
                object resultado = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                return resultado == null ? DBNull.Value : resultado;
            }
            catch (Exception ex) { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        /// <summary>
        /// Fetches records from the named provider. Input is normalized before the call, so the
        /// service always receives a non-null command and an object array.
        /// </summary>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            // COM callers may pass no command text; the service gets an empty string instead of
            // null.
            if (CommandText == null) CommandText = "";
            // A Null variant arrives as DBNull. It becomes an empty string, which the next line
            // wraps in an array, so DBNull ends up as new object[] { "" }.
            if (Params is DBNull) Params = "";

            // A scalar parameter is wrapped in a one-element array; an existing object array is
            // passed as is.
            object[] parameters = Params is object[] ? (object[])Params : new object[] { Params };

            try
            {
                var result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref parameters, ref OwnerData);
                // The caller's Params is reset to an empty string after the call. The array the
                // service may return through the ref parameter is not copied back.
                Params = "";
                return result;
            }
            catch (FaultException ex) { throw new COMException(ex.Message); }
            catch (CommunicationException)
            {
                // Same reconnect-and-retry as AS_ApplyUpdates. The retry reuses the parameters
                // array built above, so it sends the same input.
                InicializaServer();
                var result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref parameters, ref OwnerData);
                Params = "";
                return result;
            }
            catch (TimeoutException)
            {
                InicializaServer();
                var result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref parameters, ref OwnerData);
                Params = "";
                return result;
            }
            catch (Exception ex) { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        /// <summary>
        /// Sends a free-form request to the provider. Data is expected to be an object array; Null
        /// becomes a one-element array holding an empty string.
        /// </summary>
        public object AS_DataRequest(string ProviderName, object Data)
        {
            // This cast runs before the try. A Data value that is neither DBNull nor an object
            // array therefore raises InvalidCastException directly instead of a COMException.
            object[] parametro = Data is DBNull ? new object[] { "" } : (object[])Data;
            try
            {
                return com.AS_DataRequest(ProviderName, parametro);
            }
            catch (FaultException ex) { throw new COMException(ex.Message); }
            catch (CommunicationException)
            {
                // A communication failure is retried once after reconnecting. A timeout, unlike in
                // AS_ApplyUpdates and AS_GetRecords, is reported with the session message and not
                // retried.
                InicializaServer();
                return com.AS_DataRequest(ProviderName, parametro);
            }
            catch (TimeoutException ex) { throw new COMException(ex.GetType().FullName + Message); }
            catch (Exception ex) { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        /// <summary>
        /// Lists the provider names the service exposes. It follows the same rule as
        /// AS_DataRequest: retry on communication failure, report on timeout.
        /// </summary>
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (FaultException ex) { throw new COMException(ex.Message); }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (TimeoutException ex) { throw new COMException(ex.GetType().FullName + Message); }
            catch (Exception ex) { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        /// <summary>
        /// Returns the provider's parameters. OwnerData passes through by reference in both
        /// directions.
        /// </summary>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (FaultException ex) { throw new COMException(ex.Message); }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (TimeoutException ex) { throw new COMException(ex.GetType().FullName + Message); }
            catch (Exception ex) { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        /// <summary>
        /// Forwards a row-level request, with RequestType passed through unchanged. Error handling
        /// matches AS_GetParams.
        /// </summary>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (FaultException ex) { throw new COMException(ex.Message); }
            catch (CommunicationException)
            {
                InicializaServer();

                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (TimeoutException ex) { throw new COMException(ex.GetType().FullName + Message); }
            catch (Exception ex) { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        /// <summary>
        /// Executes a command on the provider. Unlike the other AS_ members, nothing is retried
        /// here: every failure, communication errors included, becomes a COMException.
        /// </summary>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (FaultException ex) { throw new COMException(ex.Message); }
            catch (CommunicationException ex) { throw new COMException(ex.Message); }
            catch (TimeoutException ex) { throw new COMException(ex.GetType().FullName + Message); }
            catch (Exception ex) { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        /// <summary>
        /// Logs in to the service and records the input for later replay. Communication failures
        /// and timeouts do not throw; they return 0, set p_data_out to 0 and put the exception
        /// message in p_txtError. Callers should therefore check the error text as well as the
        /// code.
        /// </summary>
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {
                // Stored before the call, so even a failed login leaves this input available for
                // InicializaServer to replay.
                g_data_in = p_data_in;
                object[] pDataOut;
                // The cast is inside the try, so input that is not an object array is reported
                // through the last catch as a COMException.
                int inreturn = com.ProgramLogin((object[])p_data_in, out pDataOut, out p_txtError);
                // The service's object[] is handed back as object, so COM receives it as a variant
                // array.
                p_data_out = pDataOut;

                return inreturn;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                // Returning 0 here rather than throwing means InicializaServer, which only throws
                // on 1, lets its caller go on to retry after a replayed login that failed this
                // way.
                p_data_out = 0;
                p_txtError = ex.Message;
                return 0;
            }
            catch (TimeoutException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 0;
            }
            catch (Exception ex)
            {
                throw new COMException(ex.Message);
            }
        }

        #region IKNmIncad Members

        /// <summary>
        /// General-purpose call. Null input becomes new object[] { "" }; any other input must be an
        /// object array, because the cast sits outside the try. There is no reconnect:
        /// communication failures and timeouts are reported with the session message.
        /// </summary>
        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] pDatos = pDataIN is DBNull ? new object[] { "" } : (object[])pDataIN;
            try
            {
                object[] pDataOut;
                int inreturn = com.Generic(pDatos, out pDataOut);
                pDataOUT = pDataOut;
                return inreturn;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        /// <summary>
        /// Returns the server's current date and time. Failures are reported with two spaces
        /// between the exception type name and the text, a format the members below share.
        /// </summary>
        public DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// Has no return value. Errors map to COMException the same way as in BuscarFechaServidor.
        /// </summary>
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// The result arrives only through pDataOUT. pArrPrograma must be an object array, or the
        /// cast throws InvalidCastException, which the catch-all wraps in a COMException.
        /// </summary>
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                object[] pDataOut;
                com.BuscarPathProgramaArreglo((object[])pArrPrograma, pStParams, pStTipUsua, pStCodUsua, out pDataOut);
                pDataOUT = pDataOut;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// Returns the service's integer result unchanged. A non-array pDataIN fails in the cast
        /// and is reported through the catch-all.
        /// </summary>
        public int GenerarRMT(object pDataIN)
        {
            try
            {
                return com.GenerarRMT((object[])pDataIN);
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// Passes the input array to the service and returns nothing. No retry is attempted on
        /// communication failure.
        /// </summary>
        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                com.AsignaEmpresa((object[])pDataIN);
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// Runs a statement through the service. Like several IAppServer members, it reconnects and
        /// retries once on a communication failure or timeout; pStError carries the service's error
        /// text back.
        /// </summary>
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            try
            {
                object[] pDatosSALIDA;
                int inreturn = com.EjecutarSQL((object[])pDataIN, out pDatosSALIDA, out pStError);
                pDataOUT = pDatosSALIDA;
                return inreturn;
            }
            catch (FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                // After reconnecting, the input is cast again and sent on the new channel. An
                // exception from this second call leaves the method unwrapped.
                InicializaServer();
                object[] pDatosSALIDA;
                int inreturn = com.EjecutarSQL((object[])pDataIN, out pDatosSALIDA, out pStError);
                pDataOUT = pDatosSALIDA;
                return inreturn;
            }
            catch (TimeoutException)
            {
                InicializaServer();
                object[] pDatosSALIDA;
                int inreturn = com.EjecutarSQL((object[])pDataIN, out pDatosSALIDA, out pStError);
                pDataOUT = pDatosSALIDA;
                return inreturn;
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// Returns the service's result and copies its output array into pParametrosOut.
        /// CalculoValor below follows the same pattern.
        /// </summary>
        public object CalculoBase(object pParametrosIn, out object pParametrosOut)
        {
            try
            {
                object[] parametrosOUT;
                object retorno = com.CalculoBase((object[])pParametrosIn, out parametrosOUT);
                pParametrosOut = parametrosOUT;
                return retorno;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// Same shape and error mapping as CalculoBase, calling the service's CalculoValor
        /// operation instead.
        /// </summary>
        public object CalculoValor(object pParametrosIn, out object pParametrosOut)
        {
            try
            {
                object[] parametrosOUT;
                object retorno = com.CalculoValor((object[])pParametrosIn, out parametrosOUT);
                pParametrosOut = parametrosOUT;
                return retorno;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// Takes no input and returns nothing. It uses the same error mapping as the members above.
        /// </summary>
        public void AsignarEmpresaInc()
        {
            try
            {
                com.AsignarEmpresaInc();
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// pDataIn is read as an object array and passed by ref to the service. The caller's
        /// pDataIn is never reassigned, so the array the service returns through that ref is not
        /// copied back to the COM caller.
        /// </summary>
        public object Grabartablas(ref object pDataIn, out object PDataOut)
        {
            try
            {
                object[] parametrosIN = (object[])pDataIn;
                object[] parametrosOUT;
                object retorno = com.Grabartablas(ref parametrosIN, out parametrosOUT);
                PDataOut = parametrosOUT;
                return retorno;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (TimeoutException ex)
            { throw new COMException(ex.GetType().FullName + "  " + Message); }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        /// <summary>
        /// Each property below reads or writes a value on the service through its get_/set_
        /// operation. Every access is therefore a remote call, and it fails like any other call
        /// when the channel is down.
        /// </summary>
        public int Modificar
        {
            get
            {
                try
                {
                    return com.get_Modificar();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
            // In every setter, a FaultException becomes a plain Exception rather than a
            // COMException. The other branches match the getter.
            set
            {
                try
                {
                    com.set_Modificar(value);
                }
                catch (FaultException ex)
                { throw new Exception(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        /// <summary>
        /// Same remote get/set and error mapping as Modificar.
        /// </summary>
        public int CambioDatos
        {
            get
            {
                try
                {
                    return com.get_CambioDatos();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
            set
            {
                try
                {
                    com.set_CambioDatos(value);
                }
                catch (FaultException ex)
                { throw new Exception(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        /// <summary>
        /// Same remote get/set and error mapping as Modificar.
        /// </summary>
        public int LiqProrro100
        {
            get
            {
                try
                {
                    return com.get_LiqProrro100();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
            set
            {
                try
                {
                    com.set_LiqProrro100(value);
                }
                catch (FaultException ex)
                { throw new Exception(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        /// <summary>
        /// Same remote get/set and error mapping as Modificar.
        /// </summary>
        public int AuEps180
        {
            get
            {
                try
                {
                    return com.get_AuEps180();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
            set
            {
                try
                {
                    com.set_AuEps180(value);
                }
                catch (FaultException ex)
                { throw new Exception(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        /// <summary>
        /// Same remote get/set and error mapping as Modificar.
        /// </summary>
        public int Dia31Pagos
        {
            get
            {
                try
                {
                    return com.get_Dia31Pagos();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
            set
            {
                try
                {
                    com.set_Dia31Pagos(value);
                }
                catch (FaultException ex)
                { throw new Exception(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        /// <summary>
        /// Read-only. Returns whatever get_Mensajes yields on the service, with the getters' error
        /// mapping.
        /// </summary>
        public object Mensajes
        {
            get
            {
                try
                {
                    return com.get_Mensajes();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        /// <summary>
        /// Same remote get/set and error mapping as Modificar.
        /// </summary>
        public int ModNroInca
        {
            get
            {
                try
                {
                    return com.get_ModNroInca();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
            set
            {
                try
                {
                    com.set_ModNroInca(value);
                }
                catch (FaultException ex)
                { throw new Exception(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        /// <summary>
        /// Same remote get/set and error mapping as Modificar.
        /// </summary>
        public int BoFecPerio
        {
            get
            {
                try
                {
                    return com.get_BoFecPerio();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
            set
            {
                try
                {
                    com.set_BoFecPerio(value);
                }
                catch (FaultException ex)
                { throw new Exception(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        /// <summary>
        /// Same remote get/set and error mapping as Modificar.
        /// </summary>
        public int ExitFlujo
        {
            get
            {
                try
                {
                    return com.get_ExitFlujo();
                }
                catch (FaultException ex)
                { throw new COMException(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
            set
            {
                try
                {
                    com.set_ExitFlujo(value);
                }
                catch (FaultException ex)
                { throw new Exception(ex.Message); }
                catch (CommunicationException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (TimeoutException ex)
                { throw new COMException(ex.GetType().FullName + "  " + Message); }
                catch (Exception ex)
                { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
            }
        }

        #endregion IKNmIncad Members

        /// <summary>
        /// Stores host and port before building the channel, so a later reconnect through
        /// InicializaServer uses the same endpoint. Each call replaces com with a new channel.
        /// </summary>
        public void Set_Appserver(string host, string port)
        {
            g_host = host;
            g_port = port;
            com = new ServiceWrapper<IKNmIncadWCF>(host, port).Channel;

        }

        /// <summary>
        /// Reconnects by rebuilding the channel from the stored host and port, then replaying the
        /// last login input. A login result of 1 is raised as a COMException carrying the service's
        /// error text; any other result returns, and the calling method then retries its request.
        /// </summary>
        private void InicializaServer()
        {
            Set_Appserver(g_host, g_port);
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
                throw new COMException(g_Txterror);
        }

        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }


        #region IDisposable Members

        /// <summary>
        /// Closes the channel normally, but aborts it if it is faulted, because a faulted WCF
        /// channel cannot be closed. Does nothing if Set_Appserver never ran.
        /// </summary>
        public void Dispose()
        {
            if (com != null)
            {
                if (((IClientChannel)com).State == CommunicationState.Faulted)
                {
                    ((IClientChannel)com).Abort();
                }
                else
                {
                    ((IClientChannel)com).Close();
                }
            }
        }

        #endregion IDisposable Members
    }
}
