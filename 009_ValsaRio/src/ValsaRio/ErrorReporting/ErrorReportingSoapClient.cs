namespace ValsaRio.ErrorReporting
{
    /// <summary>
    /// Client side of the crash report web service (an ASMX SOAP service): the contract, its
    /// request and response messages and the client that ReportErrors calls. The request body is
    /// SubmitCrashReportRequestBody.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://crashreports.example/", ConfigurationName="ErrorReporting.ErrorReportingSoap")]
    public interface ErrorReportingSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://crashreports.example/SubmitCrashReport", ReplyAction="*")]
        SubmitCrashReportResponse SubmitCrashReport(SubmitCrashReportRequest request);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SubmitCrashReportRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubmitCrashReport", Namespace="http://crashreports.example/", Order=0)]
        public SubmitCrashReportRequestBody Body;

        public SubmitCrashReportRequest()
        {
        }

        public SubmitCrashReportRequest(SubmitCrashReportRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SubmitCrashReportResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubmitCrashReportResponse", Namespace="http://crashreports.example/", Order=0)]
        public SubmitCrashReportResponseBody Body;

        public SubmitCrashReportResponse()
        {
        }

        public SubmitCrashReportResponse(SubmitCrashReportResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://crashreports.example/")]
    public class SubmitCrashReportResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SubmitCrashReportResult;

        public SubmitCrashReportResponseBody()
        {
        }

        public SubmitCrashReportResponseBody(string SubmitCrashReportResult)
        {
            this.SubmitCrashReportResult = SubmitCrashReportResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ErrorReportingSoapChannel : ErrorReportingSoap, System.ServiceModel.IClientChannel
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ErrorReportingSoapClient : System.ServiceModel.ClientBase<ErrorReportingSoap>, ErrorReportingSoap
    {
        public ErrorReportingSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SubmitCrashReportResponse ErrorReportingSoap.SubmitCrashReport(SubmitCrashReportRequest request)
        {
            return base.Channel.SubmitCrashReport(request);
        }

        public string SubmitCrashReport(string strProject, string strArea, string strEmail, string strDescription, string strExtraInformation)
        {
            SubmitCrashReportRequest inValue = new SubmitCrashReportRequest();
            inValue.Body = new SubmitCrashReportRequestBody(strProject, strArea, strEmail, strDescription, strExtraInformation);
            SubmitCrashReportResponse retVal = ((ErrorReportingSoap)(this)).SubmitCrashReport(inValue);
            return retVal.Body.SubmitCrashReportResult;
        }
    }
}
