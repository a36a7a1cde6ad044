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
namespace Zensatix
{
	/// <summary>
	/// Script for a whole screen, a Mnemoscheme. It has no bindings or handlers; it only holds the
	/// client and its event source.
	/// </summary>
	public sealed class _RalvatixScriptLoader : MarshalByRefObject, Ralvatix.Tools.Scripting.IStandartScript
	{
		private Ralvatix.GraphicEngine.Mnemoscheme Client;
		private Ralvatix.Tools.Scripting.ScriptModule Module;
		private Ralvatix.GraphicEngine.Mnemoscheme _primitive;
		public void _RalvatixScriptLoad(Ralvatix.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Ralvatix.GraphicEngine.Mnemoscheme)module.Client;
			// The cast assumes that "_primitive" resolves to a Mnemoscheme. Any other type throws
			// while loading.
			_primitive = (Ralvatix.GraphicEngine.Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		/// <summary>
		/// Stops user code and then releases the primitive. No event subscriptions exist, so there
		/// is nothing to undo.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		/// <summary>
		/// Empty start hook. Exceptions are logged as warnings and do not stop loading.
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
		/// Empty stop hook. Exceptions are logged so that the reference is still cleared.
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
