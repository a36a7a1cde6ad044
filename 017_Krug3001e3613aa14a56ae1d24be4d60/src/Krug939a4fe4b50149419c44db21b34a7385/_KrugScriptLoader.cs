/*
 * Attaches to a Mnemoscheme client without binding any argument or subscribing to any event.
 * _KrugScriptLoad stores the module and resolves the client and its "_primitive" event source,
 * then calls the start hook. _Stop calls the stop hook and clears the event source.
 */
namespace Krug939a4fe4b50149419c44db21b34a7385
{
    public sealed class _KrugScriptLoader : System.MarshalByRefObject
    {

        private Krug.GraphicEngine.Mnemoscheme Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.GraphicEngine.Mnemoscheme _primitive;

        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = ((Krug.GraphicEngine.Mnemoscheme)(Module.Client));
            // The cast fails with InvalidCastException if the "_primitive" source is not a
            // Mnemoscheme.
            _primitive = ((Krug.GraphicEngine.Mnemoscheme)(Module.Client.GetEventSourceInstance("_primitive")));
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            // Only _primitive is cleared, while Module and Client keep their references.
            _primitive = null;
        }

        private void _StartUserCode()
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
            }
        }

        private void _StopUserCode()
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
            }
        }

        public _KrugScriptLoader()
        {
        }
    }
}
