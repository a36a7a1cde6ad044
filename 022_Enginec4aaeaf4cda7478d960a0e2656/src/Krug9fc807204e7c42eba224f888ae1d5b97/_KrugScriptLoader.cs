/*
 * Loads a script against a Mnemoscheme. _KrugScriptLoad caches the module, the Mnemoscheme client
 * and its "_primitive" event source, then runs the start hook. _Stop runs the stop hook and drops
 * the source reference. Both hooks log any exception as a warning rather than rethrowing it.
 */
namespace Krug9fc807204e7c42eba224f888ae1d5b97 {
    
    
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        
        private Krug.GraphicEngine.Mnemoscheme Client;

        private Krug.Tools.Scripting.ScriptModule Module;

        private Krug.GraphicEngine.Mnemoscheme _primitive;
        
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Mnemoscheme)(module.Client));
            // Throws InvalidCastException if the named source is not a Mnemoscheme.
            this._primitive = ((Krug.GraphicEngine.Mnemoscheme)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            this._primitive = null;
        }

        private void _StartUserCode() {
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
