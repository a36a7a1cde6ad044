namespace Melravo
{
    using System;
    using System.Diagnostics;
    using Ralvatix.Tools;
    using Ralvatix.Tools.Scripting;
    using Ralvatix.Tools.Binding;
    using Ralvatix.Tools.Logging;
    using Ralvatix.Tools.MathExpressions;
    using Ralvatix.GraphicEngine;
    using Ralvatix.GraphicEngine.Primitives;

    /// <summary>
    /// The diagram-level script attaches no handlers, so load and stop only manage the _primitive
    /// reference and the empty user hooks.
    /// </summary>
    public sealed class _RalvatixScriptLoader:
        MarshalByRefObject, IStandartScript
    {
        Mnemoscheme Client;
        Ralvatix.Tools.Scripting.ScriptModule Module;
        Ralvatix.GraphicEngine.Mnemoscheme _primitive;
        public void _RalvatixScriptLoad(Ralvatix.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client=(Ralvatix.GraphicEngine.Mnemoscheme)module.Client;
            // The cast throws if the event source is not a Mnemoscheme, which stops the load
            // before user start code runs.
            _primitive = (Ralvatix.GraphicEngine.Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // Only _primitive is cleared; Client and Module keep their references after stop.
            _primitive = null;
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
