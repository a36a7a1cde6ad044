/*
 * Hosts a script for an RtfText primitive with bound Boolean and Int32 arguments and no event
 * handlers. Loading caches the module, casts the client, resolves the two bound values by Guid and
 * fetches the "_primitive" event source before running the start hook. Stopping runs the stop hook
 * and drops the primitive reference.
 */
namespace Kruge86199b6b00e4819af384df68065a4c2
{
	using System;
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
		RtfText Client;
		ScriptModule Module;
		RtfText _primitive = null;
		
		/// <summary>
		/// Reads and writes go through the bound value. Without a binding, the getter returns a new
		/// Boolean AttributeValue's default and the setter discards the value.
		/// </summary>
		public bool Value 
		{
			get
			{
				if (this._Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return this._Value.GetValue().AsBoolean;
			}
			
			set
			{
				if (this._Value != null)
					this._Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		public int Visible 
		{
			get
			{
				if (this._Visible == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				else
					return this._Visible.GetValue().AsInt32;
			}
			
			set
			{
				if (this._Visible != null)
					this._Visible.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private BoundValue _Value;
		private BoundValue _Visible;

		public void _KrugScriptLoad(ScriptModule module) 
		{
			this.Module = module;
			// A direct cast, so a client of another type throws InvalidCastException and no
			// binding is fetched.
			this.Client = (RtfText)module.Client;
			this._Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("42b321b2-b895-4dcf-bf28-1cb6915b0446"));
			this._Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("90c3ca36-d1cd-4ee2-95d4-504cd8eaa0b1"));
			this._primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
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
