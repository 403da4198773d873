using KNmIncadBD;
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace KNMIncadBD.Tests
{
    [Collection("StandIn")]
    public class KNmIncadTests
    {
        readonly StandIn server;
        object owner;

        public KNmIncadTests(StandIn server) { this.server = server; }

        [Fact]
        public void ProgramLogin_ConnectsAndRefusesAMissingUser()
        {
            using var incad = new KNmIncad();
            incad.Set_Appserver("localhost", server.Port);
            Assert.Equal(0, incad.ProgramLogin(new object[] { "ana", "clave" }, out object dataOut, out string error));
            Assert.Equal(new object[] { "ana", "clave" }, dataOut);

            Assert.Equal(1, incad.ProgramLogin(new object[] { "" }, out _, out error));
            Assert.Equal("Usuario no informado", error);
        }
    }
}
