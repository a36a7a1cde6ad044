/*
 * Keeps one bound boolean, Value2, equal to the OR of two others, Value and Value1.
 * _KrugScriptLoad stores the module, resolves the three bound values by Guid and subscribes this
 * object to those whose argument is marked IsStartScript. Each notification runs
 * OnAttributeChanged, which recomputes and writes Value2, and _Stop later removes the same
 * subscriptions.
 */
namespace Pelravio
{
	using Krug.Tools;
	using Krug.Tools.Binding;
	using Krug.Tools.Logging;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using System;
	using System.Diagnostics;
	using Krug.ObjectModel;
	using Krug.ObjectModel.ScriptManaging;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
{
		private ScriptDescriptor Client;
		private ScriptModule Module;
		private BoundValue _Value;
		private BoundValue _Value1;
		private BoundValue _Value2;

	
		public Boolean Value
		{
			get { return  _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
		}

		public Boolean Value1
		{
			get { return  _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; }
		}

		public Boolean Value2
		{
			get { return  _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; }
			set
			{
				if (_Value2 != null)
					_Value2.SetValue(new AttributeValue(value));
			}
		}

		/// <summary>
		/// This must run before _Stop, which reads Module; a binding missing for a Guid leaves its
		/// field null, and the properties then fall back to a default.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("01d9e6b0-1fe0-4798-a17e-77b09aea8f9b"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c2cd188d-1994-4a5d-a421-8e94c66c6409"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7f9bdb07-181f-4697-8dc9-9e5b2fcd4665"));
			// Advise is called only when both conditions hold, and _Stop tests the same pair so
			// each subscription is undone.
			if (Module.ArgumentEngine.GetArgument(new Guid("01d9e6b0-1fe0-4798-a17e-77b09aea8f9b")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("c2cd188d-1994-4a5d-a421-8e94c66c6409")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("7f9bdb07-181f-4697-8dc9-9e5b2fcd4665")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			_StartUserCode();
}

		public void _Stop()
{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new Guid("01d9e6b0-1fe0-4798-a17e-77b09aea8f9b")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("c2cd188d-1994-4a5d-a421-8e94c66c6409")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("7f9bdb07-181f-4697-8dc9-9e5b2fcd4665")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
		}

		private void _StartUserCode()
		{
			try
			{
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		/// <summary>
		/// Both inputs are read again on each call, whichever value sent the notification.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender
)
		{
try
			{
				// Equivalent to Value || Value1: with Value false and Value1 true the inner AND is
				// false, so Value2 is set to true; with both false it is set to false.
				if (!(!Value && !Value1))
				{
					 Value2 = true;
				}
				else
				{
					Value2 = false;				}
				
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}	
}
}
