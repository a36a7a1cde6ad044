/*
 * Connects a script module to an RtfText primitive for the script host. _KrugScriptLoad stores the
 * module and casts its client. It then looks up the "_primitive" event source and runs the start
 * hook. _Stop runs the stop hook and then drops the primitive reference. Each hook catches its own
 * exceptions and logs them as warnings, so they never reach the host.
 */
using Krug.Tools;
using System;
using System.Diagnostics;
using KrugAlarmService = global::Krug.ObjectModel.AlarmService;
using KrugAlarmServiceInterfaces = global::Krug.ObjectModel.AlarmServiceInterfaces;
using KrugBinding = global::Krug.Tools.Binding;
using KrugChart = global::Krug.GraphicEngine.Chart;
using KrugCopyMove = global::Krug.GraphicEngine.Algorithms.Reactions.CopyMove;
using KrugEventAction = global::Krug.GraphicEngine.Algorithms.Reactions.EventAction;
using KrugGraphicEngine = global::Krug.GraphicEngine;
using KrugGraphicEngineActions = global::Krug.GraphicEngine.Algorithms.Reactions.Reactions;
using KrugLogging = global::Krug.Tools.Logging;
using KrugPrimitives = global::Krug.GraphicEngine.Primitives;
using KrugReaction = global::Krug.GraphicEngine.Algorithms.Reactions.Reaction;
using KrugScripting = global::Krug.Tools.Scripting;
using KrugTransform = global::Krug.GraphicEngine.Transform;
namespace Dratenix
{
	/// <summary>
	/// Because the class derives from MarshalByRefObject, callers in another application domain
	/// reach this instance through a proxy instead of receiving a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			// The cast throws InvalidCastException when the module's client is not an RtfText, so
			// loading stops before the start hook runs.
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			// The start hook runs last, so Module, Client and _primitive are all assigned before
			// it runs.
			_StartUserCode();
		}
		public void _Stop()
		{
			// The stop hook runs while _primitive is still set. Only after it returns is the
			// reference cleared.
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
				// The exception is logged at Warning level with event id 0 and is not rethrown.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
	}
}
