using Ralvatix.Tools;
using System;
using System.Diagnostics;
using RalvatixAlarmService = global::Ralvatix.ObjectModel.AlarmService;
using RalvatixAlarmServiceInterfaces = global::Ralvatix.ObjectModel.AlarmServiceInterfaces;
using RalvatixBinding = global::Ralvatix.Tools.Binding;
using RalvatixChart = global::Ralvatix.GraphicEngine.Chart;
using RalvatixCopyMove = global::Ralvatix.GraphicEngine.Algorithms.Reactions.CopyMove;
using RalvatixEventAction = global::Ralvatix.GraphicEngine.Algorithms.Reactions.EventAction;
using RalvatixGraphicEngine = global::Ralvatix.GraphicEngine;
using RalvatixGraphicEngineActions = global::Ralvatix.GraphicEngine.Algorithms.Reactions.Reactions;
using RalvatixLogging = global::Ralvatix.Tools.Logging;
using RalvatixPrimitives = global::Ralvatix.GraphicEngine.Primitives;
using RalvatixReaction = global::Ralvatix.GraphicEngine.Algorithms.Reactions.Reaction;
using RalvatixScripting = global::Ralvatix.Tools.Scripting;
using RalvatixTransform = global::Ralvatix.GraphicEngine.Transform;
namespace Dratenix
{
	/// <summary>
	/// Script for a rich text block. It has no bound values and no handlers; it only keeps the
	/// client and its event source.
	/// </summary>
	public sealed class _RalvatixScriptLoader : MarshalByRefObject, Ralvatix.Tools.Scripting.IStandartScript
	{
		private Ralvatix.GraphicEngine.Primitives.RtfText Client;
		private Ralvatix.Tools.Scripting.ScriptModule Module;
		private Ralvatix.GraphicEngine.Primitives.RtfText _primitive;
		public void _RalvatixScriptLoad(Ralvatix.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Ralvatix.GraphicEngine.Primitives.RtfText)module.Client;
			// The cast assumes that "_primitive" resolves to an RtfText. Any other type throws
			// while loading.
			_primitive = (Ralvatix.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		/// <summary>
		/// Stops user code and then drops the primitive reference. No subscriptions exist, so there
		/// is nothing to detach.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		/// <summary>
		/// Empty start hook. Exceptions are logged as warnings so that loading still finishes.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
		/// <summary>
		/// Empty stop hook. Exceptions are logged as warnings so that _Stop still clears the
		/// reference.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
	}
}
