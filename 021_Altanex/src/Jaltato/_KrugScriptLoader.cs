/*
 * Drives one boolean output from eight boolean inputs bound to script arguments, setting it true
 * when at least one of the inputs is true and false otherwise. The host calls _KrugScriptLoad
 * first to resolve each bound value by its argument Guid and subscribe to the ones marked
 * IsStartScript. Each change on a subscribed value then reaches OnAttributeChanged, which reads
 * the inputs again and writes the result. _Stop relies on Module having been set by
 * _KrugScriptLoad and removes the same subscriptions.
 */
namespace Jaltato
{
	using Krug.Components.Oilfield.Equipment.UnitFeatures;
	using Krug.ObjectModel;
	using Krug.ObjectModel.ScriptManaging;
	using Krug.ObjectModel.Trend;
	using Krug.OilField;
	using Krug.PublicInterfaces;
	using Krug.ObjectModel.AlarmServiceInterfaces;
	using Krug.ObjectModel.AlarmServiceInterfaces.OilGas;
	using Krug.Tools;
	using Krug.Tools.Binding;
	using Krug.Tools.Logging;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using System;
	using System.Diagnostics;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
{
		/// <summary>
		/// Module is assigned in _KrugScriptLoad and read again in _Stop, so _Stop throws a
		/// NullReferenceException if it runs before loading.
		/// </summary>
		private ScriptDescriptor Client;
		private ScriptModule Module;
		/// <summary>
		/// _Value through _Value7 are only read, and _Value8 is the one value this script writes;
		/// any of them stays null when GetBoundValue finds no binding for its Guid.
		/// </summary>
		private BoundValue _Value;
		private BoundValue _Value1;
		private BoundValue _Value2;
		private BoundValue _Value3;
		private BoundValue _Value4;
		private BoundValue _Value5;
		private BoundValue _Value6;
		private BoundValue _Value7;
		private BoundValue _Value8;
	
		public Boolean Value
		{
			// An unbound input does not throw; it reads as the default of a fresh Boolean
			// AttributeValue instead of a live value.
			get { return  _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
		}

		public Boolean Value1
		{
			get { return  _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; }
		}

		public Boolean Value2
		{
			get { return  _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; }
		}

		public Boolean Value3
		{
			get { return  _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean; }
		}

		public Boolean Value4
		{
			get { return  _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean; }
		}

		public Boolean Value5
		{
			get { return  _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean; }
		}

		public Boolean Value6
		{
			get { return  _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean; }
		}

		public Boolean Value7
		{
			get { return  _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean; }
		}

		public Boolean Value8
		{
			get { return  _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean; }
			// Writing while _Value8 is unbound is silently dropped, so the handler can always
			// assign Value8 without a null check.
			set
			{
				if (_Value8 != null)
					_Value8.SetValue(new AttributeValue(value));
			}
		}

		public void _KrugScriptLoad(ScriptModule module)
{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			// The ArgumentEngine is cast to ArgumentEngineWithBoundValues on every lookup, so an
			// engine of another type fails here with an InvalidCastException before any
			// subscription is made.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("03cf361c-55d1-40ba-9ee9-14acd2d99c46"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8d1faeb9-7137-4f79-a55c-d91ba3cff78d"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("406adfff-dd2d-4343-94db-12df3f5fd117"));
			_Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7b658aab-c217-4b5a-91bb-a0e3bd7e9887"));
			_Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5f0277b5-c7b4-466f-b91d-5c8e1cb8db16"));
			_Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("752bcab2-cbea-40cb-b5c8-b52df3c30d60"));
			_Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("11f3e154-9f61-4a1e-8c30-27eb4d8d2818"));
			_Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e8abb8ef-d621-46ce-8eb9-139b3de63f24"));
			_Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a0b57105-9de1-465c-9b9e-0b999e42fb6e"));
			// Subscribing needs both the IsStartScript flag and a resolved value, and _Stop tests
			// the same pair for each Guid so every Advise has a matching Unadvise.
			if (Module.ArgumentEngine.GetArgument(new Guid("03cf361c-55d1-40ba-9ee9-14acd2d99c46")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("8d1faeb9-7137-4f79-a55c-d91ba3cff78d")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("406adfff-dd2d-4343-94db-12df3f5fd117")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("7b658aab-c217-4b5a-91bb-a0e3bd7e9887")).IsStartScript && _Value3 != null)
				_Value3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5f0277b5-c7b4-466f-b91d-5c8e1cb8db16")).IsStartScript && _Value4 != null)
				_Value4.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("752bcab2-cbea-40cb-b5c8-b52df3c30d60")).IsStartScript && _Value5 != null)
				_Value5.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("11f3e154-9f61-4a1e-8c30-27eb4d8d2818")).IsStartScript && _Value6 != null)
				_Value6.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("e8abb8ef-d621-46ce-8eb9-139b3de63f24")).IsStartScript && _Value7 != null)
				_Value7.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("a0b57105-9de1-465c-9b9e-0b999e42fb6e")).IsStartScript && _Value8 != null)
				_Value8.Advise(this);
			// User start code runs only after all subscriptions are in place.
			_StartUserCode();
}

		public void _Stop()
{
			_StopUserCode();
			// The conditions are evaluated again rather than remembered, so each Unadvise matches
			// an earlier Advise only while the arguments' IsStartScript flags are unchanged.
			if (Module.ArgumentEngine.GetArgument(new Guid("03cf361c-55d1-40ba-9ee9-14acd2d99c46")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("8d1faeb9-7137-4f79-a55c-d91ba3cff78d")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("406adfff-dd2d-4343-94db-12df3f5fd117")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("7b658aab-c217-4b5a-91bb-a0e3bd7e9887")).IsStartScript && _Value3 != null)
				_Value3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5f0277b5-c7b4-466f-b91d-5c8e1cb8db16")).IsStartScript && _Value4 != null)
				_Value4.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("752bcab2-cbea-40cb-b5c8-b52df3c30d60")).IsStartScript && _Value5 != null)
				_Value5.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("11f3e154-9f61-4a1e-8c30-27eb4d8d2818")).IsStartScript && _Value6 != null)
				_Value6.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("e8abb8ef-d621-46ce-8eb9-139b3de63f24")).IsStartScript && _Value7 != null)
				_Value7.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("a0b57105-9de1-465c-9b9e-0b999e42fb6e")).IsStartScript && _Value8 != null)
				_Value8.Unadvise(this);
		}

		/// <summary>
		/// Any exception thrown here is logged as a warning and does not escape to the loader.
		/// </summary>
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
		/// sender is ignored: every notification recomputes the output from all eight inputs, so
		/// the result does not depend on which value fired or in what order.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender
)
		{
try
			{
				// The double negation is an OR of Value through Value7; for example, with only
				// Value3 true, the inner AND is false, its negation is true, and Value8 becomes
				// true, while with all eight inputs false it becomes false.
				if (!(!Value && !Value1 && !Value2 && !Value3 && !Value4 && !Value5 && !Value6 &&!Value7))
				{
					 Value8 = true;
				}
				else
				{
					Value8 = false;				
				}
				
			}
			catch(Exception ex)
			{
				// A failed read or write is logged as a warning and the callback returns normally,
				// leaving Value8 as it was before the failure.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}	
}
}
