/*
 * Script bound to an RtfText client with no arguments or reactions: load stores the module, casts
 * the client, looks up "_primitive" and runs an empty start hook; _Stop runs an empty stop hook
 * and clears _primitive.
 */
using System;

namespace Evmetro
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = module.Client as Krug.GraphicEngine.Primitives.RtfText;
			

			// The as-cast leaves _primitive null if the name is missing or of another type.
			_primitive = ((Krug.Tools.Scripting.ScriptModule)Module).Client.GetEventSourceInstance("_primitive") as Krug.GraphicEngine.Primitives.RtfText;

			_StartUserCode();
		}
		/// <summary>
		/// Unlike the reaction-based loader, this one has no subscriptions to remove, so calling it
		/// twice does not throw.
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
				Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
	}
}
