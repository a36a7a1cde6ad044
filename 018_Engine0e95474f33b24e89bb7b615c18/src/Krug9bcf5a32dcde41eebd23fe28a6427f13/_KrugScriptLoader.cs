/*
 * Connects one script to its host module: loading stores the module, casts its client and its
 * "_primitive" event source to primitives and runs the start code; stopping runs the stop code,
 * then clears that event source.
 */
namespace Krug9bcf5a32dcde41eebd23fe28a6427f13
{
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        #region Fields
        private Krug.GraphicEngine.Primitive Client;
        #endregion
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.GraphicEngine.Primitive _primitive;
        #region Initialization
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;

            // If the client is not a Primitive, this cast throws InvalidCastException outside any
            // try, so loading fails before the start code runs.
            Client = (Krug.GraphicEngine.Primitive)module.Client;

            _primitive = (Krug.GraphicEngine.Primitive)Module.Client.GetEventSourceInstance("_primitive");

            _StartUserCode();
        }
        #endregion

        #region Script stop routine public for AppDomain unload operation
        public void _Stop()
        {
            _StopUserCode();

            // Cleared only after the stop code has run, so that code can still use it.
            _primitive = null;
        }
        #endregion

        #region User defined script main function
        private void _StartUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        private void _StopUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
