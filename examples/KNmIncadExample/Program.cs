// Does the part of the Kactus payroll program that loads KNmIncadBD.KNmIncad over COM:
// dotnet run -- HOST PORT USER
using KNmIncadBD;
using System;

var incad = new KNmIncad();
incad.Set_Appserver(args[0], args[1]);
int login = incad.ProgramLogin(new object[] { args[2] }, out object _, out string error);
Console.WriteLine("ProgramLogin: " + login + " " + error);

object owner = null;
// Stores two rows under the provider first, so that AS_GetRecords below has rows to print.
incad.AS_ApplyUpdates("Incapacidades", new object[] { new object[] { 1, "Ana" }, new object[] { 2, "Luis" } }, -1, out int errors, ref owner);
object param = DBNull.Value;
var records = (object[])incad.AS_GetRecords("Incapacidades", -1, out int count, 0, "", ref param, ref owner);
Console.WriteLine("AS_GetRecords: " + count + " rows");
foreach (object[] row in records)
    Console.WriteLine("  " + string.Join(", ", row));
Console.WriteLine("BuscarFechaServidor: " + incad.BuscarFechaServidor());
// Later calls on this instance throw COMException, as Dispose_ClosesTheConnection shows.
incad.Dispose();
