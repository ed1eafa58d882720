/*
 * Starts the GsisService executable under mono, waits for its first output line, then calls all
 * three operations of the registry contract through the generated client. A known AFM gets its
 * registry.txt record with an empty error record. An unknown AFM gets an empty record and the
 * AFM_NOT_FOUND error. The server is killed in the finally block whatever the asserts do.
 */
using System;
using System.Diagnostics;
using System.IO;
using TALVERA.gsisService;
using Xunit;

namespace Talvera.Tests
{
    public class CompanyLookupTests
    {
        [Fact]
        public void KnownAfmGivesItsRecordUnknownOneTheErrorRecordAndTheVersionAnswers()
        {
            // The registry's stand-in, built beside the tests, at the address the client's endpoint names.
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "Talvera.Tests"),
                Path.Combine("stubs", "GsisService")), "GsisService.exe");
            // Standard output is redirected so the ReadLine below can wait for "Listening", which
            // Main prints only after host.Open, so the client calls cannot reach a server that is
            // not yet up.
            using (var registry = Process.Start(new ProcessStartInfo("mono", "\"" + server + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    Assert.StartsWith("Listening", registry.StandardOutput.ReadLine());
                    var client = new RgWsBasStoixNClient();
                    RgWsBasStoixNRtUser record = null;
                    GenWsErrorRtUser error = null;
                    decimal first = 0, second = 0;
                    client.rgWsBasStoixN("094014201", ref record, ref first, ref error);
                    Assert.Equal("ALFA DEMO TRADING SA", record.onomasia);
                    Assert.Equal(new DateTime(1998, 3, 2), record.registDate);
                    Assert.Null(error.errorCode);

                    RgWsBasStoixEpitRtUser unknown = null;
                    client.rgWsBasStoixEpit("000000000", ref unknown, ref second, ref error);
                    // Find returned no fields, so Record built a new record with nothing set.
                    Assert.Null(unknown.afm);
                    Assert.Equal("AFM_NOT_FOUND", error.errorCode);
                    // Registry runs as a single instance whose counter Find raises with
                    // Interlocked.Increment on every look-up, so consecutive calls differ by one.
                    Assert.Equal(first + 1, second);

                    Assert.NotEmpty(client.rgWsBasStoixNVersionInfo());
                    client.Close();
                }
                finally
                {
                    registry.Kill();
                }
            }
        }
    }
}
