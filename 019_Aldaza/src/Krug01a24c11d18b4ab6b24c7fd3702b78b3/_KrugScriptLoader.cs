namespace Krug01a24c11d18b4ab6b24c7fd3702b78b3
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
	
	/// <summary>
	/// Script bound to an Image shape; it binds no values and subscribes to no events, so load and
	/// stop only set and clear the primitive reference.
	/// </summary>
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Krug.GraphicEngine.Primitives.Image Client;
		ScriptModule Module;
		Krug.GraphicEngine.Primitives.Image _primitive = null;
		
		public void _KrugScriptLoad(ScriptModule module) 
		{
			this.Module = module;
			this.Client = (Krug.GraphicEngine.Primitives.Image)module.Client;
			// The cast throws if the "_primitive" event source is not an Image, which aborts the
			// load before any user code runs.
			this._primitive = (Krug.GraphicEngine.Primitives.Image)Module.Client.GetEventSourceInstance("_primitive");
			this._StartUserCode();
			
		}
		
		public void _Stop()
		{
			this._StopUserCode();
			this._primitive = null;
		}
		#region ScriptsEvents
		#endregion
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
