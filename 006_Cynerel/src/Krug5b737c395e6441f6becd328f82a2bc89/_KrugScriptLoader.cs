/*
 * Binds a script to one StrightLine and a named transformation. _KrugScriptLoad stores the module
 * and client, wraps the handler in an EventProxy, fetches the "_primitive" and
 * "Transformation_LineColor" event sources, subscribes the proxy to OnTransformation, then calls
 * the start hook. _Stop reverses this: stop hook, unsubscribe, then clear the references, so it
 * must follow a completed load.
 */
using System;

namespace Krug5b737c395e6441f6becd328f82a2bc89
{
	public sealed class _KrugScriptLoader : MarshalByRefObject
	{
		private Krug.GraphicEngine.Primitives.StrightLine Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		private Krug.GraphicEngine.Primitives.StrightLine _primitive;
		private Krug.GraphicEngine.Transformation Transformation_LineColor;

		/// <summary>
		/// Entry Point
		/// </summary>
		/// 
		public void _KrugScriptLoad (Krug.Tools.Scripting.ScriptModule module)
		{
			this.Module = module;
			// Throws InvalidCastException here if the client is any other type, before anything is
			// subscribed.
			Krug.GraphicEngine.Primitives.StrightLine _client =(Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			this.Client = _client;
			this._OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			
			//		automatically generated code. don't change this line.	
			this._primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			this.Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			// The handler is attached through the stored proxy, so _Stop can detach an equal
			// delegate from the same proxy instance.
			this.Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
			_StartUserCode();
		
		}

		/// <summary>
		/// Exit point
		/// </summary>
		/// 
		public void _Stop()
		{
			_StopUserCode();
			//	Unsubscribe the events subscriptions here  
			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			// Cleared only after the unsubscribe above, which still reads the proxy to build the
			// matching delegate.
			_OnOnTransformationLineColor_Proxy = null;
			_primitive=null;
			Transformation_LineColor=null;
		
		}

		/// <summary>
		/// Runs for each OnTransformation raised while subscribed; its exceptions are logged as
		/// warnings, not rethrown.
		/// </summary>
		private void OnOnTransformationLineColor (object sender, System.EventArgs e)
		{		
			try
			{

			}
			catch (Exception ex) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
			}
		
		}
		private void _StartUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
			}
		
		}
		private void _StopUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
			}
		
		}
	}
}
