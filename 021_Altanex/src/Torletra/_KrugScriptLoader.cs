/*
 * Sets a boolean output true whenever any of eight boolean inputs is true, and false otherwise.
 * All nine values are bound values from the module's argument engine, resolved by fixed
 * identifiers during loading. Each argument flagged as start-script with a bound value subscribes
 * this object to change notifications, and _Stop unsubscribes under the same test. On every
 * notification the whole OR is recomputed and written to the output, so the result does not depend
 * on which input fired or on the order of changes.
 */
#pragma warning disable 1591
namespace Torletra
{ 
	using System;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.GraphLayout;
	using Krug.ObjectModel;
	using Krug.ObjectModel.ScriptManaging;
	using Krug.Objects.Oilstore;
	using Krug.Client.Scripting;
	using Krug.Client.Oilstore;
			
	/// <summary>
	/// Derives from MarshalByRefObject, so callers in another application domain reach it through a
	/// proxy rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private BoundValue _Value;
		public bool Value
		{
			get
			{
				// An input with no bound value reads as the default of a new Boolean
				// AttributeValue, so unbound inputs simply drop out of the OR instead of causing
				// an exception.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value1;
		public bool Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value1.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value2;
		public bool Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value2.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value3;
		public bool Value3
		{
			get
			{
				if (_Value3 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value3.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value4;
		public bool Value4
		{
			get
			{
				if (_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value4.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value5;
		public bool Value5
		{
			get
			{
				if (_Value5 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value5.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value6;
		public bool Value6
		{
			get
			{
				if (_Value6 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value6.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value7;
		public bool Value7
		{
			get
			{
				if (_Value7 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value7.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value8;
		public bool Value8
		{
			get
			{
				// Reading the output uses the same fallback as the inputs when it is not bound.
				if (_Value8 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value8.GetValue().AsBoolean;
			}
			set
			{
				// Only the output has a setter, and a write is ignored when it is unbound.
				if (_Value8 != null)
					_Value8.SetValue(new AttributeValue(value));
			}
		}
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			this.Module = module;
			Client = (ScriptDescriptor)module.Client;
			// Each lookup casts the engine to ArgumentEngineWithBoundValues, which throws
			// InvalidCastException for any other engine type before anything is subscribed. A
			// lookup may return null, which the checks below and the getters handle.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6f7f9c2f-65c7-44a8-a909-b55afa89be7d"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("78b1985b-b907-40fd-a1db-f8ac0a8d1052"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ffa4709d-56af-4ad8-9b8d-ec5465362d2e"));
			_Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("85aa0547-7f3d-4cbe-8909-f34f7d495ae4"));
			_Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("01767fe9-1637-478b-ba76-c9afd6a58809"));
			_Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9776e00d-6866-49c3-ad0f-904eef33c032"));
			_Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("803109aa-3ee6-4ab6-b716-7a568774a611"));
			_Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5929357f-3c3a-49d3-ae53-bb558bca2707"));
			_Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7a52b166-bcd2-428b-914e-e388e11336dd"));
			// Advise is called only when the argument is start-script and the value is bound, and
			// _Stop repeats exactly this test so the number of Unadvise calls matches.
			if (Module.ArgumentEngine.GetArgument(new Guid("6f7f9c2f-65c7-44a8-a909-b55afa89be7d")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("78b1985b-b907-40fd-a1db-f8ac0a8d1052")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("ffa4709d-56af-4ad8-9b8d-ec5465362d2e")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("85aa0547-7f3d-4cbe-8909-f34f7d495ae4")).IsStartScript && _Value3 != null)
				_Value3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("01767fe9-1637-478b-ba76-c9afd6a58809")).IsStartScript && _Value4 != null)
				_Value4.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("9776e00d-6866-49c3-ad0f-904eef33c032")).IsStartScript && _Value5 != null)
				_Value5.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("803109aa-3ee6-4ab6-b716-7a568774a611")).IsStartScript && _Value6 != null)
				_Value6.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5929357f-3c3a-49d3-ae53-bb558bca2707")).IsStartScript && _Value7 != null)
				_Value7.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("7a52b166-bcd2-428b-914e-e388e11336dd")).IsStartScript && _Value8 != null)
				_Value8.Advise(this);
			// User start code runs after all subscriptions are made.
			_StartUserCode();
		}
		public void _Stop()
		{
			// User stop code runs while notifications are still subscribed, then each subscription
			// is removed in the same order it was added.
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new Guid("6f7f9c2f-65c7-44a8-a909-b55afa89be7d")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("78b1985b-b907-40fd-a1db-f8ac0a8d1052")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("ffa4709d-56af-4ad8-9b8d-ec5465362d2e")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("85aa0547-7f3d-4cbe-8909-f34f7d495ae4")).IsStartScript && _Value3 != null)
				_Value3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("01767fe9-1637-478b-ba76-c9afd6a58809")).IsStartScript && _Value4 != null)
				_Value4.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("9776e00d-6866-49c3-ad0f-904eef33c032")).IsStartScript && _Value5 != null)
				_Value5.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("803109aa-3ee6-4ab6-b716-7a568774a611")).IsStartScript && _Value6 != null)
				_Value6.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5929357f-3c3a-49d3-ae53-bb558bca2707")).IsStartScript && _Value7 != null)
				_Value7.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("7a52b166-bcd2-428b-914e-e388e11336dd")).IsStartScript && _Value8 != null)
				_Value8.Unadvise(this);
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception exc)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception exc)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
		public void OnAttributeChanged(BoundValue  sender)
		{
			try
			{
				// The || chain short-circuits: it stops reading at the first true input. Example:
				// if only Value5 is true, Value through Value4 are read as false, Value5 ends the
				// chain, Value6 and Value7 are never read, and Value8 becomes true; if all eight
				// are false, every input is read and Value8 becomes false.
				if (Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7)
				{
					// The output is written on every notification, even when its value does not
					// change.
					Value8 = true;
				}
				else
				{
					Value8 = false;
				}
			}
			catch (Exception exc)
			{
				// Exceptions from any read or the write are logged as warnings and swallowed, so
				// the notifier never sees them.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
	} 
}
