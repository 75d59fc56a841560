namespace DataETL_1S_Solvonia.ServiceReferenceDrabetix {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://192.168.11.137/")]
    public class GetDataRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string StartDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string EndDate;
        
        public GetDataRequestBody() {
        }
        
        public GetDataRequestBody(string StartDate, string EndDate) {
            this.StartDate = StartDate;
            this.EndDate = EndDate;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class wservicePortTypeClient : System.ServiceModel.ClientBase<wservicePortType>, wservicePortType {
        
        public wservicePortTypeClient() {
        }
        
        public wservicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public wservicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wservicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wservicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TestRequestResponse wservicePortType.TestRequest(TestRequestRequest request) {
            return base.Channel.TestRequest(request);
        }
        
        public string TestRequest(System.DateTime Date, string Text) {
            TestRequestRequest inValue = new TestRequestRequest();
            inValue.Body = new TestRequestRequestBody();
            inValue.Body.Date = Date;
            inValue.Body.Text = Text;
            TestRequestResponse retVal = ((wservicePortType)(this)).TestRequest(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TestRequestResponse> wservicePortType.TestRequestAsync(TestRequestRequest request) {
            return base.Channel.TestRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TestRequestResponse> TestRequestAsync(System.DateTime Date, string Text) {
            TestRequestRequest inValue = new TestRequestRequest();
            inValue.Body = new TestRequestRequestBody();
            inValue.Body.Date = Date;
            inValue.Body.Text = Text;
            return ((wservicePortType)(this)).TestRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesResponse wservicePortType.GetSales(GetSalesRequest request) {
            return base.Channel.GetSales(request);
        }
        
        public string GetSales(string StartDate, string EndDate) {
            GetSalesRequest inValue = new GetSalesRequest();
            inValue.Body = new GetSalesRequestBody();
            inValue.Body.StartDate = StartDate;
            inValue.Body.EndDate = EndDate;
            GetSalesResponse retVal = ((wservicePortType)(this)).GetSales(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesResponse> wservicePortType.GetSalesAsync(GetSalesRequest request) {
            return base.Channel.GetSalesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSalesResponse> GetSalesAsync(string StartDate, string EndDate) {
            GetSalesRequest inValue = new GetSalesRequest();
            inValue.Body = new GetSalesRequestBody();
            inValue.Body.StartDate = StartDate;
            inValue.Body.EndDate = EndDate;
            return ((wservicePortType)(this)).GetSalesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDataResponse wservicePortType.GetData(GetDataRequest request) {
            return base.Channel.GetData(request);
        }
        
        public string GetData(string StartDate, string EndDate) {
            GetDataRequest inValue = new GetDataRequest();
            inValue.Body = new GetDataRequestBody();
            inValue.Body.StartDate = StartDate;
            inValue.Body.EndDate = EndDate;
            GetDataResponse retVal = ((wservicePortType)(this)).GetData(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDataResponse> wservicePortType.GetDataAsync(GetDataRequest request) {
            return base.Channel.GetDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDataResponse> GetDataAsync(string StartDate, string EndDate) {
            GetDataRequest inValue = new GetDataRequest();
            inValue.Body = new GetDataRequestBody();
            inValue.Body.StartDate = StartDate;
            inValue.Body.EndDate = EndDate;
            return ((wservicePortType)(this)).GetDataAsync(inValue);
        }
    }
}
namespace DataETL_1S_Solvonia.ServiceReferenceDrabetix {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://192.168.11.137/", ConfigurationName="ServiceReferenceDrabetix.wservicePortType")]
    public interface wservicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://192.168.11.137/#wservice:TestRequest", ReplyAction="*")]
        TestRequestResponse TestRequest(TestRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://192.168.11.137/#wservice:TestRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<TestRequestResponse> TestRequestAsync(TestRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://192.168.11.137/#wservice:GetSales", ReplyAction="*")]
        GetSalesResponse GetSales(GetSalesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://192.168.11.137/#wservice:GetSales", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSalesResponse> GetSalesAsync(GetSalesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://192.168.11.137/#wservice:GetData", ReplyAction="*")]
        GetDataResponse GetData(GetDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://192.168.11.137/#wservice:GetData", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDataResponse> GetDataAsync(GetDataRequest request);
    }
}
