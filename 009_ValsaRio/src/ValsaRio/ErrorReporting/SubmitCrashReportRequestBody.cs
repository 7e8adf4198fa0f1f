namespace ValsaRio.ErrorReporting
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://crashreports.example/")]
    public class SubmitCrashReportRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string strProject;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string strArea;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string strEmail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string strDescription;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string strExtraInformation;
        
        public SubmitCrashReportRequestBody()
        {
        }
        
        public SubmitCrashReportRequestBody(string strProject, string strArea, string strEmail, string strDescription, string strExtraInformation)
        {
            this.strProject = strProject;
            this.strArea = strArea;
            this.strEmail = strEmail;
            this.strDescription = strDescription;
            this.strExtraInformation = strExtraInformation;
        }
    }
}
