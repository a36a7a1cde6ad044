/*
 * Loading keeps the host module, casts its client and "_primitive" event source to primitives and
 * runs the start code; stopping runs the stop code, then clears that event source.
 */
namespace Krugfde9f61b42a441b283d6ad3c3f0194e4
{
	using System;
    using System.Drawing;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Binding;
	using Krug.Tools.Logging;
	using Krug.Tools.Scripting.EventsBasedScripting;
	
	using Krug.GraphicEngine.Core;
	using Krug.GraphicEngine.Primitives;
	using System.Diagnostics;
	
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Krug.GraphicEngine.Primitive Client;
		ScriptModule Module;
		Krug.GraphicEngine.Primitive _primitive = null;
		
		public void _KrugScriptLoad(ScriptModule module) 
		{
			this.Module = module;
			// A client that is not a Primitive throws InvalidCastException here, outside any try,
			// so loading stops before the start code.
			this.Client = (Krug.GraphicEngine.Primitive)module.Client;
			this._primitive = (Krug.GraphicEngine.Primitive)Module.Client.GetEventSourceInstance("_primitive");
			this._StartUserCode();
			
		}
		
		public void _Stop()
		{
			this._StopUserCode();
			// Cleared after the stop code, which can still use it.
			this._primitive = null;
		}
		#region Script Code
		private void _StartUserCode()
		{
			try
			{
			}
			catch (System.Exception e) { Log.System.TraceData(TraceEventType.Warning, 0, e); }

		}
		private void _StopUserCode()
		{
			try{}catch (System.Exception e) { Log.System.TraceData(TraceEventType.Warning, 0, e); }

		}
		#endregion

	}
}
