/*
 * Loader for a script bound to a Mnemoscheme client. _KrugScriptLoad stores the module and its
 * client, looks up the event source named "_primitive" and then runs _StartUserCode; _Stop runs
 * _StopUserCode first and only then drops the primitive reference. Each user-code hook catches any
 * exception it throws and logs it as a warning, so neither loading nor stopping fails because of
 * it.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.ControlFlow;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Params;
using Krug.Tools.Scripting.TypeRepositories;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using supportingClasses = global::Supporting_Classes;
using supportingClassesNS = global::Supporting_Classes.Namespace;
using krugModelStateVars = global::Krug.Model.State.Variables;
using krugModelStateVarsNS = global::Krug.Model.State.Variables.Namespace;


namespace Krug1552430a44714b938ea49a45015cca64
{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Mnemoscheme Client;
		ScriptModule Module;

		Mnemoscheme _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			this.Module = module;
			this.Client = (Mnemoscheme) module.Client;
			// The cast throws InvalidCastException if the named event source is not a Mnemoscheme.
			// Nothing here catches it, so loading fails before the user start code runs.
			_primitive = (Mnemoscheme) module.Client.GetEventSourceInstance("_primitive");



			this._StartUserCode();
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
			catch(Exception ex)
			{
				// The exception is traced at Warning level with event id 0 and then swallowed.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		private void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
	}
}
