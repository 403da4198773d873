namespace KNmIncadBD.ServiceReference {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kactus", ConfigurationName="ServiceReference.IKNmIncadWCF", SessionMode=System.ServiceModel.SessionMode.Required)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IKNmIncadWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AS_ApplyUpdates", ReplyAction="http://kactus/IKNmIncadWCF/AS_ApplyUpdatesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AS_GetRecords", ReplyAction="http://kactus/IKNmIncadWCF/AS_GetRecordsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AS_DataRequest", ReplyAction="http://kactus/IKNmIncadWCF/AS_DataRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_DataRequest(string ProviderName, object[] Data);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AS_GetProviderNames", ReplyAction="http://kactus/IKNmIncadWCF/AS_GetProviderNamesResponse")]
        object AS_GetProviderNames();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AS_GetParams", ReplyAction="http://kactus/IKNmIncadWCF/AS_GetParamsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetParams(string ProviderName, ref object OwnerData);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AS_RowRequest", ReplyAction="http://kactus/IKNmIncadWCF/AS_RowRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AS_Execute", ReplyAction="http://kactus/IKNmIncadWCF/AS_ExecuteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/ProgramLogin", ReplyAction="http://kactus/IKNmIncadWCF/ProgramLoginResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/Generic", ReplyAction="http://kactus/IKNmIncadWCF/GenericResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int Generic(object[] pDataIN, out object[] pDataOUT);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/BuscarFechaServidor", ReplyAction="http://kactus/IKNmIncadWCF/BuscarFechaServidorResponse")]
        System.DateTime BuscarFechaServidor();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/ActualizarSalidas", ReplyAction="http://kactus/IKNmIncadWCF/ActualizarSalidasResponse")]
        void ActualizarSalidas(string pStCodProg);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/BuscarPathProgramaArreglo", ReplyAction="http://kactus/IKNmIncadWCF/BuscarPathProgramaArregloResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/GenerarRMT", ReplyAction="http://kactus/IKNmIncadWCF/GenerarRMTResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GenerarRMT(object[] pDataIN);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AsignaEmpresa", ReplyAction="http://kactus/IKNmIncadWCF/AsignaEmpresaResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AsignaEmpresa(object[] pDataIN);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/EjecutarSQL", ReplyAction="http://kactus/IKNmIncadWCF/EjecutarSQLResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_Modificar", ReplyAction="http://kactus/IKNmIncadWCF/get_ModificarResponse")]
        int get_Modificar();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/set_Modificar", ReplyAction="http://kactus/IKNmIncadWCF/set_ModificarResponse")]
        void set_Modificar(int Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_CambioDatos", ReplyAction="http://kactus/IKNmIncadWCF/get_CambioDatosResponse")]
        int get_CambioDatos();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/set_CambioDatos", ReplyAction="http://kactus/IKNmIncadWCF/set_CambioDatosResponse")]
        void set_CambioDatos(int Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_LiqProrro100", ReplyAction="http://kactus/IKNmIncadWCF/get_LiqProrro100Response")]
        int get_LiqProrro100();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/set_LiqProrro100", ReplyAction="http://kactus/IKNmIncadWCF/set_LiqProrro100Response")]
        void set_LiqProrro100(int Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_AuEps180", ReplyAction="http://kactus/IKNmIncadWCF/get_AuEps180Response")]
        int get_AuEps180();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/set_AuEps180", ReplyAction="http://kactus/IKNmIncadWCF/set_AuEps180Response")]
        void set_AuEps180(int Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_Dia31Pagos", ReplyAction="http://kactus/IKNmIncadWCF/get_Dia31PagosResponse")]
        int get_Dia31Pagos();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/set_Dia31Pagos", ReplyAction="http://kactus/IKNmIncadWCF/set_Dia31PagosResponse")]
        void set_Dia31Pagos(int Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/CalculoBase", ReplyAction="http://kactus/IKNmIncadWCF/CalculoBaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object CalculoBase(object[] pParametrosIn, out object[] pParametrosOut);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/CalculoValor", ReplyAction="http://kactus/IKNmIncadWCF/CalculoValorResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object CalculoValor(object[] pParametrosIn, out object[] pParametrosOut);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_Mensajes", ReplyAction="http://kactus/IKNmIncadWCF/get_MensajesResponse")]
        object get_Mensajes();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/AsignarEmpresaInc", ReplyAction="http://kactus/IKNmIncadWCF/AsignarEmpresaIncResponse")]
        void AsignarEmpresaInc();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/Grabartablas", ReplyAction="http://kactus/IKNmIncadWCF/GrabartablasResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object Grabartablas(ref object[] pDataIn, out object[] PDataOut);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_ModNroInca", ReplyAction="http://kactus/IKNmIncadWCF/get_ModNroIncaResponse")]
        int get_ModNroInca();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/set_ModNroInca", ReplyAction="http://kactus/IKNmIncadWCF/set_ModNroIncaResponse")]
        void set_ModNroInca(int Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_BoFecPerio", ReplyAction="http://kactus/IKNmIncadWCF/get_BoFecPerioResponse")]
        int get_BoFecPerio();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/set_BoFecPerio", ReplyAction="http://kactus/IKNmIncadWCF/set_BoFecPerioResponse")]
        void set_BoFecPerio(int Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/get_ExitFlujo", ReplyAction="http://kactus/IKNmIncadWCF/get_ExitFlujoResponse")]
        int get_ExitFlujo();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmIncadWCF/set_ExitFlujo", ReplyAction="http://kactus/IKNmIncadWCF/set_ExitFlujoResponse")]
        void set_ExitFlujo(int Value);
    }
}
