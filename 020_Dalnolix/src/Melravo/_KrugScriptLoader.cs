/*
 * Attaches a script to a mnemoscheme client. Loading stores the module, casts its client and looks
 * up the "_primitive" event source before running the start hook. _Stop runs the stop hook and
 * drops the primitive reference. No event is subscribed, so nothing else needs undoing.
 */
namespace Melravo
{
    using System;
    using System.Diagnostics;
    using Krug.Tools;
    using Krug.Tools.Scripting;
    using Krug.Tools.Binding;
    using Krug.Tools.Logging;
    using Krug.Tools.MathExpressions;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Primitives;

    public sealed class _KrugScriptLoader:
        MarshalByRefObject, IStandartScript
    {
        Mnemoscheme Client;
        Krug.Tools.Scripting.ScriptModule Module;
        Krug.GraphicEngine.Mnemoscheme _primitive;
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            // If the module's client is not a Mnemoscheme, this cast throws and the start hook
            // never runs.
            Client=(Krug.GraphicEngine.Mnemoscheme)module.Client;
            _primitive = (Krug.GraphicEngine.Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            _primitive = null;
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                // Start-hook exceptions become warning log entries with id 0 instead of failing
                // the load.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
