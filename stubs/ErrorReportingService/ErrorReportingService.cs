// Stand-in for the crash report web service, the SOAP service that the designer's BugzScoutURL
// setting names (ValsaRio.ReportErrors sends through ErrorReporting.ErrorReportingSoapClient when
// "send error reports" is on). It receives each report and appends it to a text file: time,
// project, area, e-mail, description and the extra information (stack trace), then a blank line.
// The answer is the report's number in this run.
//
// Start: mono ErrorReportingService.exe [url] [file]
//   (defaults http://localhost:41220/errorreporting/errorreporting.asmx and ErrorReports.log beside the exe)
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using ValsaRio.ErrorReporting;

namespace ErrorReportingService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class ErrorReportingService : ErrorReportingSoap
    {
        private readonly string _strFile;
        private int _iReports;

        public ErrorReportingService(string strFile)
        {
            _strFile = strFile;
        }

        public SubmitCrashReportResponse SubmitCrashReport(SubmitCrashReportRequest request)
        {
            SubmitCrashReportRequestBody r = request.Body ?? new SubmitCrashReportRequestBody();
            File.AppendAllText(_strFile, DateTime.Now + "\r\nProject: " + r.strProject + "\r\nArea: " + r.strArea + "\r\nEmail: " + r.strEmail +
                "\r\nDescription: " + r.strDescription + "\r\n" + r.strExtraInformation + "\r\n\r\n");
            _iReports++;
            return new SubmitCrashReportResponse(new SubmitCrashReportResponseBody(_iReports.ToString()));
        }

        static void Main(string[] args)
        {
            string strURL = args.Length > 0 ? args[0] : "http://localhost:41220/errorreporting/errorreporting.asmx";
            string strFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorReports.log");
            ServiceHost host = new ServiceHost(new ErrorReportingService(strFile), new Uri(strURL));
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = 2000000000;
            binding.ReaderQuotas.MaxStringContentLength = 2000000000;
            host.AddServiceEndpoint(typeof(ErrorReportingSoap), binding, "");
            host.Open();
            Console.WriteLine("Error report stand-in at " + strURL + ", reports go to " + strFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
