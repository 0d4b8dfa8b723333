namespace PowerStation.DuplexService {
    using System;
    using System.Diagnostics;
    using System.Windows;


    /// <summary>
    /// Event arguments for the GetValueCompleted event.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        /// <summary>
        /// Creates a new GetValueCompletedEventArgs instance.
        /// </summary>
        /// <param name="results"/>
        /// <param name="exception"/>
        /// <param name="cancelled"/>
        /// <param name="userState"/>
        public GetValueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Gets the result of the service operation.
        /// </summary>
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
