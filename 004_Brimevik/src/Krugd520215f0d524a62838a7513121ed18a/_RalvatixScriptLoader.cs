/*
 * Implements IStandartScript and IValueChangedCallback for the
 * Krugd520215f0d524a62838a7513121ed18a module. The host calls _KrugScriptLoad with a ScriptModule,
 * which is stored together with its Client before the start hook runs. _Stop runs the stop hook.
 * Every hook, and the value-change callback, traps exceptions and writes them to Log.System as
 * warnings rather than letting them escape. MarshalByRefObject lets callers in another application
 * domain use the instance through a proxy.
 */
using System;
using System.ServiceProcess;
using System.Diagnostics;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Reflection;
using System.Management;
using System.Management.Instrumentation;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;

using Krug.ObjectModel.AlarmServiceInterfaces;

using Krug.ObjectModel.ScriptManaging;

namespace Krugd520215f0d524a62838a7513121ed18a
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        ScriptDescriptor Client;
        ScriptModule Module;
        #region IStandartScript Members
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // This cast is not guarded, so an unexpected Client type throws InvalidCastException
            // to the host and skips the start hook.
            Client = (ScriptDescriptor) module.Client;
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
        }

        void _StartUserCode()
        {
            try
            {

            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        void _StopUserCode()
        {
            try
            {

            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        void IValueChangedCallback.OnAttributeChanged(BoundValue sender)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
