/*
 * Binds a script to the scripting module that loads it. _KrugScriptLoad must run first: it keeps
 * the module, casts its client to a Group, fetches the "_primitive" event source, then runs the
 * start hook. _Stop runs the stop hook and then clears that reference.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Reactions;

using Krug.GraphicEngine.Widgets;
using Krug.GraphicEngine.Animation;
using Krug.GraphicEngine.ContourEditing;
using Krug.GraphicEngine.InteractiveWorkspace.InputModes;

namespace Pelrolor
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{

		Group Client;
		ScriptModule Module;

		private Group  _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{

			Module = module;
			// Throws InvalidCastException when the module's client is not a Group, before the
			// start hook can run.
			Client = (Group)module.Client;
			_primitive = (Group)Module.Client.GetEventSourceInstance("_primitive");

			// main driver

			_StartUserCode();
		}


		/// <summary>
		/// Interface Krug.Tools.Scripting.IStandartScript members.
		/// </summary>
		public void _Stop()
		{

			// main driver
			_StopUserCode();

			_primitive = null;

		}

		/// <summary>
		/// user code
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
				
			}
			catch (Exception e)
			{
				// Exceptions are logged as warnings and swallowed, so a failing hook never aborts
				// loading.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}

		}

		private void _StopUserCode()
		{
			try
			{
				
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}

		}
	}
}
