/*
 * Attaches to a Mnemoscheme client with no bound arguments or event handlers. _KrugScriptLoad
 * stores the module, casts its client, resolves the _primitive event source by name and then runs
 * the start hook; _Stop runs the stop hook before releasing _primitive.
 */
namespace Krug80b628e54791425cbba2c5b029957e98 {
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Datasources;
    using Krug.Tools;
    using Krug.Tools.Binding;
    using Krug.Tools.Configuration;
    using Krug.Tools.Datasources.DataProvider;
    using Krug.Tools.Datasources.DataProvider.OpcShared.Opc;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AuxObjects;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.ScriptView.Configuration;
    using Krug.Tools.Security.Authentication;
    using Krug.Tools.Security.Authentication.DatabaseExtension.Linq;
    using Krug.Tools.Security.Authentication.Linq;
    using Krug.Tools.Servers;
    using Krug.Tools.Type;
    using Krug.Tools.Utility;
    using System;
    using System.Diagnostics;
    using System.Security;
    
    
    /// <summary>
    /// Derives from MarshalByRefObject, so it is reached across application domains by proxy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject {
        
        private Mnemoscheme Client;
        
        private ScriptModule Module;
        
        private Mnemoscheme _primitive;
        
        /// <summary>
        /// Casts throw if the client, or the event source named "_primitive", is not a Mnemoscheme;
        /// nothing here catches them.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = ((Mnemoscheme)(module.Client));
            this._primitive = ((Mnemoscheme)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        /// <summary>
        /// Runs the stop hook before clearing _primitive.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            this._primitive = null;
        }
        
        /// <summary>
        /// Exceptions in either hook's try are logged as warnings, not rethrown.
        /// </summary>
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
