/*
 * Attaches a script to a Mnemoscheme client: _KrugScriptLoad stores the module, casts its client
 * and looks up the "_primitive" event source, then runs the start hook, while _Stop runs the stop
 * hook and drops that reference.
 */
using System;
using System.Windows;
using System.Reflection;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Logging;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;

namespace Krug0d6e157ea8cf4fefa2889d613db1525b
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Mnemoscheme Client;
        private ScriptModule Module;
        private Mnemoscheme _primitive;

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Mnemoscheme) module.Client;
            // The cast throws InvalidCastException if the object registered as "_primitive" is not
            // a Mnemoscheme, and load then stops before the start hook.
            _primitive = (Mnemoscheme) Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // Cleared only after the stop hook has run, so that hook can still use it.
            _primitive = null;
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch(Exception ex)
            {
                // Exceptions are logged as warnings with event id 0 and not rethrown, so load
                // completes.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch(Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
    }
}
