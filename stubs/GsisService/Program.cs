// Stand-in for the tax registry's company look-up service (RgWsBasStoixN), which can't be reached
// from here: a small WCF server on this machine hosting the project's own contract and data
// contracts. It answers from registry.txt, one line per AFM:
// afm|onomasia|commerTitle|doy|doyDescr|postalAddress|postalAddressNo|postalZipCode|parDescription|actLongDescr|firmPhone|registDate
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using TALVERA.gsisService;

namespace GsisService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Registry : RgWsBasStoixN
    {
        private int calls;

        // The record's fields, or null with the error record filled for an AFM the file lacks.
        private string[] Find(string pAfm, ref decimal pCallSeqId_out, ref GenWsErrorRtUser pErrorRec_out)
        {
            pCallSeqId_out = Interlocked.Increment(ref calls);
            var fields = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry.txt"))
                .Select(l => l.Split('|')).FirstOrDefault(f => f[0] == pAfm);
            pErrorRec_out = fields != null ? new GenWsErrorRtUser()
                : new GenWsErrorRtUser { errorCode = "AFM_NOT_FOUND", errorDescr = "No record for AFM " + pAfm };
            return fields;
        }

        // A record with the file's fields set by name (registDate, the last, as a date); empty for no fields.
        private static T Record<T>(string[] fields) where T : new()
        {
            var record = new T();
            for (int i = 0; fields != null && i < Names.Length; i++)
            {
                typeof(T).GetProperty(Names[i]).SetValue(record, i == Names.Length - 1
                    ? (object)DateTime.Parse(fields[i], CultureInfo.InvariantCulture) : fields[i]);
            }
            return record;
        }

        private static readonly string[] Names = { "afm", "onomasia", "commerTitle", "doy", "doyDescr", "postalAddress",
            "postalAddressNo", "postalZipCode", "parDescription", "actLongDescr", "firmPhone", "registDate" };

        public void rgWsBasStoixN(string pAfm, ref RgWsBasStoixNRtUser pBasStoixNRec_out, ref decimal pCallSeqId_out, ref GenWsErrorRtUser pErrorRec_out)
        {
            pBasStoixNRec_out = Record<RgWsBasStoixNRtUser>(Find(pAfm, ref pCallSeqId_out, ref pErrorRec_out));
        }

        public void rgWsBasStoixEpit(string pAfm, ref RgWsBasStoixEpitRtUser pBasStoixEpitRec_out, ref decimal pCallSeqId_out, ref GenWsErrorRtUser pErrorRec_out)
        {
            pBasStoixEpitRec_out = Record<RgWsBasStoixEpitRtUser>(Find(pAfm, ref pCallSeqId_out, ref pErrorRec_out));
        }

        public string rgWsBasStoixNVersionInfo()
        {
            return "RgWsBasStoixN stand-in 1.0";
        }

        public static void Main()
        {
            string address = ConfigurationManager.AppSettings["Address"];
            using (var host = new ServiceHost(new Registry(), new Uri(address)))
            {
                host.AddServiceEndpoint(typeof(RgWsBasStoixN), new BasicHttpBinding(), "");
                host.Open();
                Console.WriteLine("Listening on " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
