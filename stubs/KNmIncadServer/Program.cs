// Stand-in for the Kactus incapacity application server, which can't be had here: a ServiceHost that serves
// the library's own contract (Reference.cs) so that KNmIncad can run. Its answers come from the call's input
// or from state kept in memory, never from payroll logic.
// Start: mono KNmIncadServer.exe PORT
using KNmIncadBD.ServiceReference;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Xml;

namespace KNmIncadServer
{
    // Mono sends a thrown FaultException's reason only when exception details are included.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class KNmIncadService : IKNmIncadWCF
    {
        static readonly Dictionary<string, List<object>> rows = new Dictionary<string, List<object>>();
        static readonly Dictionary<string, KeyValuePair<string, object>> executed = new Dictionary<string, KeyValuePair<string, object>>();
        bool loggedIn;
        readonly List<string> mensajes = new List<string>();
        readonly int[] flags = new int[8];

        void LoggedIn()
        {
            if (!loggedIn) throw new FaultException("No ha iniciado sesion: llame primero a ProgramLogin");
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pDataOUT = pDataIN;
            if (pDataIN == null || pDataIN.Length == 0 || string.IsNullOrEmpty(pDataIN[0] as string))
            {
                pStError = "Usuario no informado";
                return 1;
            }
            loggedIn = true;
            pStError = "";
            return 0;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            LoggedIn();
            lock (rows)
            {
                if (!rows.ContainsKey(ProviderName)) rows[ProviderName] = new List<object>();
                rows[ProviderName].AddRange((object[])Delta);
            }
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            LoggedIn();
            object[] records;
            lock (rows)
            {
                List<object> list;
                records = rows.TryGetValue(ProviderName, out list) ? list.ToArray() : new object[0];
            }
            if (Count != -1) records = records.Take(Count).ToArray();
            RecsOut = records.Length;
            return records;
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            LoggedIn();
            return Data;
        }

        public object AS_GetProviderNames()
        {
            LoggedIn();
            lock (rows) return string.Join(";", rows.Where(p => p.Value.Count > 0).Select(p => p.Key));
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            LoggedIn();
            KeyValuePair<string, object> kept;
            lock (executed) return executed.TryGetValue(ProviderName, out kept) ? kept.Value : null;
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            LoggedIn();
            return Row;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            LoggedIn();
            lock (executed) executed[ProviderName] = new KeyValuePair<string, object>(CommandText, Params);
        }

        // Generic, EjecutarSQL, the calculations and Grabartablas hand back what they
        // received, with the number of items.
        int Echo(object[] received, out object[] sent)
        {
            LoggedIn();
            sent = received;
            return received.Length;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT) { return Echo(pDataIN, out pDataOUT); }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pStError = "";
            return Echo(pDataIN, out pDataOUT);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            LoggedIn();
            pDataOUT = pArrPrograma;
        }

        public object CalculoBase(object[] pParametrosIn, out object[] pParametrosOut) { return Echo(pParametrosIn, out pParametrosOut); }
        public object CalculoValor(object[] pParametrosIn, out object[] pParametrosOut) { return Echo(pParametrosIn, out pParametrosOut); }
        public object Grabartablas(ref object[] pDataIn, out object[] PDataOut) { return Echo(pDataIn, out PDataOut); }

        public DateTime BuscarFechaServidor()
        {
            LoggedIn();
            return DateTime.Now;
        }

        void Mensaje(string call, IEnumerable<object> received)
        {
            LoggedIn();
            mensajes.Add(call + " " + string.Join(",", received));
        }

        public void ActualizarSalidas(string pStCodProg) { Mensaje("ActualizarSalidas", new object[] { pStCodProg }); }
        public void AsignaEmpresa(object[] pDataIN) { Mensaje("AsignaEmpresa", pDataIN); }
        public void AsignarEmpresaInc() { Mensaje("AsignarEmpresaInc", new object[0]); }

        public int GenerarRMT(object[] pDataIN)
        {
            Mensaje("GenerarRMT", pDataIN);
            return pDataIN.Length;
        }

        public object get_Mensajes()
        {
            LoggedIn();
            return string.Join("\n", mensajes);
        }

        int Get(int flag) { LoggedIn(); return flags[flag]; }
        void Set(int flag, int value) { LoggedIn(); flags[flag] = value; }

        public int get_Modificar() { return Get(0); }
        public void set_Modificar(int Value) { Set(0, Value); }
        public int get_CambioDatos() { return Get(1); }
        public void set_CambioDatos(int Value) { Set(1, Value); }
        public int get_LiqProrro100() { return Get(2); }
        public void set_LiqProrro100(int Value) { Set(2, Value); }
        public int get_AuEps180() { return Get(3); }
        public void set_AuEps180(int Value) { Set(3, Value); }
        public int get_Dia31Pagos() { return Get(4); }
        public void set_Dia31Pagos(int Value) { Set(4, Value); }
        public int get_ModNroInca() { return Get(5); }
        public void set_ModNroInca(int Value) { Set(5, Value); }
        public int get_BoFecPerio() { return Get(6); }
        public void set_BoFecPerio(int Value) { Set(6, Value); }
        public int get_ExitFlujo() { return Get(7); }
        public void set_ExitFlujo(int Value) { Set(7, Value); }
    }

    // Mono ignores ServiceKnownType on operations: add object[] to each operation's known types here.
    class ObjectArraySerializerBehavior : DataContractSerializerOperationBehavior
    {
        public ObjectArraySerializerBehavior(OperationDescription operation) : base(operation) { }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            return new DataContractSerializer(type, name, ns, knownTypes.Concat(new[] { typeof(object[]) }));
        }
    }

    // Mono sends fault replies without RelatesTo, and a .NET client then waits for its reply until it times out.
    class RelatesToInspector : IDispatchMessageInspector, IEndpointBehavior
    {
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            return request.Headers.MessageId;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            if (reply != null && reply.Headers.RelatesTo == null) reply.Headers.RelatesTo = (UniqueId)correlationState;
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string address = "net.tcp://localhost:" + args[0] + "/KNmIncadWCF";
            var host = new ServiceHost(typeof(KNmIncadService));
            ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(IKNmIncadWCF), new NetTcpBinding(SecurityMode.None), address);
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operation.Behaviors.Add(new ObjectArraySerializerBehavior(operation));
            }
            endpoint.Behaviors.Add(new RelatesToInspector());
            host.Open();
            Console.WriteLine("KNmIncadServer listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
