using KNmIncadBD;
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace KNMIncadBD.Tests
{
    /// <summary>
    /// Every class in the StandIn collection shares one StandIn fixture, so a single server process
    /// serves them all, and its static state carries over from one test to the next.
    /// </summary>
    [Collection("StandIn")]
    public class KNmIncadTests
    {
        readonly StandIn server;
        /// <summary>
        /// Passed as the ref OwnerData argument of the AS_ calls. It starts null, and no test reads
        /// it back.
        /// </summary>
        object owner;

        public KNmIncadTests(StandIn server) { this.server = server; }

        [Fact]
        public void ProgramLogin_ConnectsAndRefusesAMissingUser()
        {
            using var incad = new KNmIncad();
            incad.Set_Appserver("localhost", server.Port);
            // A refused login returns 1 and a successful one returns 0. dataOut is expected to
            // equal the array that was sent, because the server sets pDataOUT to pDataIN.
            Assert.Equal(0, incad.ProgramLogin(new object[] { "ana", "clave" }, out object dataOut, out string error));
            Assert.Equal(new object[] { "ana", "clave" }, dataOut);

            // The server refuses an array that is null or empty, or whose first item is not a
            // non-empty string. Here that first item is an empty string.
            Assert.Equal(1, incad.ProgramLogin(new object[] { "" }, out _, out error));
            Assert.Equal("Usuario no informado", error);
        }

        [Fact]
        public void ProviderRecords_ApplyUpdatesThenGetRecords()
        {
            using var incad = server.Login();
            object[] rows = { new object[] { 1, "Ana" }, new object[] { 2, "Luis" } };
            // The server's AS_ApplyUpdates returns null, and the client is expected to hand this
            // back as DBNull.Value.
            Assert.Equal(DBNull.Value, incad.AS_ApplyUpdates("Registros", rows, -1, out int errors, ref owner));
            Assert.Equal(0, errors);

            object param = new object[] { "2026" };
            // A Count of -1 skips the server's Take, so both stored rows come back and count is 2.
            // After the call the test expects param to be an empty string rather than the array
            // that was passed in.
            Assert.Equal(rows, incad.AS_GetRecords("Registros", -1, out int count, 0, null, ref param, ref owner));
            Assert.Equal(2, count);
            Assert.Equal("", param);
        }

        [Fact]
        public void ProviderNames_NameTheProviderWithRows()
        {
            using var incad = server.Login();
            incad.AS_ApplyUpdates("Nombres", new object[] { "fila" }, -1, out _, ref owner);
            // The test uses Contains rather than Equal because the shared server also lists
            // providers that other tests have filled.
            Assert.Contains("Nombres", ((string)incad.AS_GetProviderNames()).Split(';'));
        }

        [Fact]
        public void Execute_KeepsTheParamsThatGetParamsReturns()
        {
            using var incad = server.Login();
            object param = new object[] { "2026-01", 7 };
            incad.AS_Execute("Ejecutar", "UPDATE", ref param, ref owner);
            // AS_Execute stores the params under the provider name, and AS_GetParams returns that
            // stored value.
            Assert.Equal(new object[] { "2026-01", 7 }, incad.AS_GetParams("Ejecutar", ref owner));
        }

        [Fact]
        public void RowAndDataRequests_SendTheRowAndAnEmptyItemForDBNull()
        {
            using var incad = server.Login();
            Assert.Equal(new object[] { 3, "Eva" }, incad.AS_RowRequest("Filas", new object[] { 3, "Eva" }, 0, ref owner));
            // The server echoes its Data argument, so the test expects the client to send
            // DBNull.Value as an array holding one empty string.
            Assert.Equal(new object[] { "" }, incad.AS_DataRequest("Filas", DBNull.Value));
        }

        [Fact]
        public void Generic_ReturnsCountAndItems_AndSendsAnEmptyItemForDBNull()
        {
            using var incad = server.Login();
            Assert.Equal(2, incad.Generic(new object[] { "a", 1 }, out object dataOut));
            Assert.Equal(new object[] { "a", 1 }, dataOut);
            // Generic returns the number of items the server received. Here that number is 1,
            // because DBNull.Value travels as an array holding one empty string.
            Assert.Equal(1, incad.Generic(DBNull.Value, out dataOut));
            Assert.Equal(new object[] { "" }, dataOut);
        }

        [Fact]
        public void EjecutarSQL_ReturnsTheItemsWithCountAndNoError()
        {
            using var incad = server.Login();
            Assert.Equal(2, incad.EjecutarSQL(new object[] { "SELECT 1", 5 }, out object dataOut, out string error));
            Assert.Equal(new object[] { "SELECT 1", 5 }, dataOut);
            Assert.Equal("", error);
        }

        [Fact]
        public void Calculations_ReturnResultAndOutArray()
        {
            using var incad = server.Login();
            Assert.Equal(3, incad.CalculoBase(new object[] { 1, 2, 3 }, out object baseOut));
            Assert.Equal(new object[] { 1, 2, 3 }, baseOut);
            Assert.Equal(1, incad.CalculoValor(new object[] { 1000.5 }, out object valorOut));
            Assert.Equal(new object[] { 1000.5 }, valorOut);
        }

        [Fact]
        public void Grabartablas_ReturnsResultAndOutArray()
        {
            using var incad = server.Login();
            object dataIn = new object[] { "tabla", 4 };
            Assert.Equal(2, incad.Grabartablas(ref dataIn, out object dataOut));
            Assert.Equal(new object[] { "tabla", 4 }, dataOut);
        }

        [Fact]
        public void BuscarPathProgramaArreglo_ReturnsTheProgramArray()
        {
            using var incad = server.Login();
            incad.BuscarPathProgramaArreglo(new object[] { "NMINCAD" }, "", "A", "ana", out object dataOut);
            Assert.Equal(new object[] { "NMINCAD" }, dataOut);
        }

        [Fact]
        public void BuscarFechaServidor_IsTheServerClock()
        {
            using var incad = server.Login();
            Assert.InRange(incad.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void CompanyExitsAndRMT_AreNamedInMensajes()
        {
            using var incad = server.Login();
            incad.AsignaEmpresa(new object[] { "EMP01" });
            incad.AsignarEmpresaInc();
            incad.ActualizarSalidas("NMINCAD");
            Assert.Equal(2, incad.GenerarRMT(new object[] { "2026", "12" }));
            // The server joins each entry with a newline, and within an entry puts a space after
            // the call name. AsignarEmpresaInc has no arguments, so its entry is the name followed
            // by a trailing space. GenerarRMT returns 2, the length of its array.
            Assert.Equal("AsignaEmpresa EMP01\nAsignarEmpresaInc \nActualizarSalidas NMINCAD\nGenerarRMT 2026,12", incad.Mensajes);
        }

        [Fact]
        public void SessionFlags_ReturnWhatWasSet()
        {
            using var incad = server.Login();
            // The values 1 to 8 are all different, so a property wired to another property's slot
            // in the server's flag array would make the test fail.
            incad.Modificar = 1;
            incad.CambioDatos = 2;
            incad.LiqProrro100 = 3;
            incad.AuEps180 = 4;
            incad.Dia31Pagos = 5;
            incad.ModNroInca = 6;
            incad.BoFecPerio = 7;
            incad.ExitFlujo = 8;
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new[] { incad.Modificar, incad.CambioDatos, incad.LiqProrro100,
                incad.AuEps180, incad.Dia31Pagos, incad.ModNroInca, incad.BoFecPerio, incad.ExitFlujo });
        }

        [Fact]
        public void Dispose_ClosesTheConnection()
        {
            var incad = server.Login();
            incad.Dispose();
            // The test expects a COMException from any call made after Dispose.
            Assert.Throws<COMException>(() => incad.Generic(new object[] { "a" }, out _));
        }

        [Fact]
        public void ServerFault_ReachesTheCallerAsCOMException()
        {
            using var incad = new KNmIncad();
            incad.Set_Appserver("localhost", server.Port);
            // No ProgramLogin was made, so the server's login check throws a FaultException that
            // names ProgramLogin. The test expects that reason to reach the caller inside a
            // COMException.
            var error = Assert.Throws<COMException>(() => incad.EjecutarSQL(new object[] { "SELECT 1" }, out _, out _));
            Assert.Contains("ProgramLogin", error.Message);
        }

        [Fact]
        public void ProgramLogin_WithNoServerReturnsZeroAndTheError()
        {
            using var incad = new KNmIncad();
            // Port 1 is used as a port with no server listening. In that case the test expects
            // ProgramLogin to return 0 rather than throw, with dataOut set to 0 and a non-empty
            // error.
            incad.Set_Appserver("localhost", "1");
            Assert.Equal(0, incad.ProgramLogin(new object[] { "ana" }, out object dataOut, out string error));
            Assert.Equal(0, dataOut);
            Assert.NotEmpty(error);
        }
    }
}
