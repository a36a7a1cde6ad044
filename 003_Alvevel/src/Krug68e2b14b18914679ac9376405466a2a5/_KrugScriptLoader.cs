using System.Windows.Forms;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Logging.StackTraceSupport;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.AttributeBasedScripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Attribute=Krug.Tools.Scripting.AttributeBasedScripting.Attribute;
namespace Krug68e2b14b18914679ac9376405466a2a5
{
    using System;
    using Krug=Krug.GraphicEngine.Primitives.TextString;
    public sealed class _KrugScriptLoader:MarshalByRefObject,IStandartScript
    {
        /// <summary>
        /// Assigned by the cast in _KrugScriptLoad. A client of any other type makes the cast throw
        /// before _primitive is read.
        /// </summary>
        private Krug Client;
        private ScriptModule Module;
        private TextString _primitive;
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            Client=(Krug)module.Client;
            _primitive=(TextString)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            _primitive=null;
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch(Exception _e)
            {
                // Exceptions from the start hook are written to the system log as warnings and do
                // not escape _KrugScriptLoad.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,_e);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch(Exception _e)
            {
                // Logging here instead of rethrowing lets _Stop continue on to clear _primitive.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,_e);
            }
        }
    }
}
