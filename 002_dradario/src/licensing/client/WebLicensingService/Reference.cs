namespace dradario.licensing.client.WebLicensingService {
    using System;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://weblicensing.example/")]
    public enum LicenseState {
        
        /// <remarks/>
        LIVE,
        
        /// <remarks/>
        INITIALIZE,
        
        /// <remarks/>
        PAUSED,
        
        /// <remarks/>
        TERMINATE,
        
        /// <remarks/>
        DEACTIVATE,
    }
}

namespace dradario.licensing.client.WebLicensingService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://weblicensing.example/")]
    public partial class CreateAccountResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int CreateAccountResult;
        
        public CreateAccountResponseBody() {
        }
        
        public CreateAccountResponseBody(int CreateAccountResult) {
            this.CreateAccountResult = CreateAccountResult;
        }
    }
}
