using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ALVOFEN.Main.Print.DistributeService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelRFQSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal CancelRFQSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::ALVOFEN.Main.Print.DistributeService.SuccessResultOfBoolean Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::ALVOFEN.Main.Print.DistributeService.SuccessResultOfBoolean)(this.results[0]));
            }
        }
    }

}
