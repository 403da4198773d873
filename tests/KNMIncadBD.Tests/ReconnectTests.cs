/*
 * Tests what a KNmIncad client does when the server restarts during its session. IClassFixture
 * gives this class its own StandIn, and its own collection keeps the restarts away from the shared
 * server. A restart loses every session and all the rows kept in memory.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace KNMIncadBD.Tests
{
    /// <summary>Restarts its own stand-in, so it runs in a collection of its own.</summary>
    [Collection("Reconnect")]
    public class ReconnectTests : IClassFixture<StandIn>
    {
        readonly StandIn server;
        object owner;

        public ReconnectTests(StandIn server) { this.server = server; }

        [Fact]
        public void AfterARestart_RetryingCallsLogInAgain_AndGenericThrows()
        {
            using var records = server.Login();
            using var sql = server.Login();
            // Both clients logged in before the restart. Their sessions exist only on the process
            // that was killed.
            server.Restart();

            var error = Assert.Throws<COMException>(() => records.Generic(new object[] { "a" }, out _));
            Assert.Contains("El tiempo de inactividad ha sido superado", error.Message);

            object param = DBNull.Value;
            // The new server has no rows, so the call returns an empty array and count is 0.
            Assert.Equal(new object[0], records.AS_GetRecords("Reconexion", -1, out int count, 0, "", ref param, ref owner));
            Assert.Equal(0, count);
            Assert.Equal(1, sql.EjecutarSQL(new object[] { "SELECT 1" }, out object dataOut, out _));
            Assert.Equal(new object[] { "SELECT 1" }, dataOut);
        }

        [Fact]
        public void AfterARestart_ARefusedLoginReachesTheCaller()
        {
            // Login ignores the result of ProgramLogin, so this client holds a login that the
            // server refused.
            using var incad = server.Login("");
            server.Restart();
            object param = DBNull.Value;
            var error = Assert.Throws<COMException>(() => incad.AS_GetRecords("Reconexion", -1, out _, 0, "", ref param, ref owner));
            Assert.Equal("Usuario no informado", error.Message);
        }
    }
}
