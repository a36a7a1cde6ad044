using System;

namespace Evmetro
{
	/// <summary>
	/// Script for the text element. It only resolves its own primitive and runs empty start and
	/// stop hooks, with no bindings or reactions.
	/// </summary>
	public sealed class _RalvatixScriptLoader : MarshalByRefObject, Ralvatix.Tools.Scripting.IStandartScript
	{
		private Ralvatix.GraphicEngine.Primitives.RtfText Client;
		private Ralvatix.Tools.Scripting.ScriptModule Module;
		private Ralvatix.GraphicEngine.Primitives.RtfText _primitive;
		public void _RalvatixScriptLoad(Ralvatix.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = module.Client as Ralvatix.GraphicEngine.Primitives.RtfText;
			

			// This lookup yields null if the name is missing or has a different type. Nothing here
			// dereferences it.
			_primitive = ((Ralvatix.Tools.Scripting.ScriptModule)Module).Client.GetEventSourceInstance("_primitive") as Ralvatix.GraphicEngine.Primitives.RtfText;

			_StartUserCode();
		}
		/// <summary>
		/// Stop clears the primitive reference after the user stop hook, mirroring the load order.
		/// </summary>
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
			catch (Exception ex)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
	}
}
