using System;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using System.Diagnostics;

namespace Lantedor
{
    /// <summary>
    /// Script bound to a StrightLine element. It derives from MarshalByRefObject so the host can
    /// call it across an application domain boundary.
    /// </summary>
    public sealed class _KrugScriptLoader
        : MarshalByRefObject
        , IStandartScript
    {
        StrightLine Client;
        ScriptModule Module;
        StrightLine _primitive;

#region " Control Script Section "

        // control startup code execution
        public void _KrugScriptLoad( ScriptModule module )
        {
            this.Module = module;
            // The cast throws InvalidCastException if the client is not a StrightLine, so this
            // script must stay attached to an element of that type.
            this.Client = ( StrightLine ) module.Client;

            // Get instances of referenced objects (only scoped vaiables) and assign them to the variables
            this._primitive = ( StrightLine ) this.Module.Client.GetEventSourceInstance( "_primitive" );

            // Runs after the referenced objects are assigned, so code placed here can use them.
            this._StartUserCode();
        }

        // Control script release code execution
        public void _Stop()
        {
            // Runs before the references are cleared, so code placed here can still use them.
            this._StopUserCode();

            // Release instances of referenced objects (only non-static variables) here
            this._primitive = null;
        }

#region " Run-time code "

        private void _StartUserCode()
        {
            try
            {
            }
            catch( Exception e )
            {
                // The exception is logged as a warning and not rethrown, so a failure here never
                // stops loading.
                Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, e );
            }
        }

        private void _StopUserCode()
        {
            try
            {
            }
            catch( Exception e )
            {
                Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, e );
            }
        }
#endregion

#endregion
    }
}
