#pragma warning disable 1591

namespace Krug2eba518be2d649bb8d85bc2d962b4b8c {
	using System;
	using Krug.Tools.Scripting.EventsBasedScripting;
	using Krug.Tools.Scripting;
	using Krug.Tools.Collections.TypeBased;
	using Krug.Tools.Logging;
	

    /// <summary>
    ///   This class represents an instance of ScriptLoader that is generated to execute a script.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {

        // Define the script accessible client instance.
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        private ScriptModule Module;
        private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        
        /// <summary>
        /// Called by the host to attach this script; throws InvalidCastException when the client is
        /// another type than StrightLine.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            // Prepare the user script space accessing parameters.
            Module = module;
            Client = ((Krug.GraphicEngine.Primitives.StrightLine)(module.Client)) ;
            // Reads Module, so Module must be assigned first; the cast throws if the source named
            // _primitive has another type.
            _primitive = ((Krug.GraphicEngine.Primitives.StrightLine)((Module.Client.GetEventSourceInstance("_primitive"))));
            // Runs last so user code sees every field already set.
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            _primitive = null;
        }
        
        /// <summary>
        ///   This method is where the user startup code is located.
        /// </summary>
        private void _StartUserCode()
        {
            try {
            }
            catch(Exception e) {
                // Logged as a warning with id 0 and swallowed, so a failing hook never aborts load
                // or stop.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        

        private void _StopUserCode()
        {
            try {
            }
            catch(Exception e) {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
    }
}
