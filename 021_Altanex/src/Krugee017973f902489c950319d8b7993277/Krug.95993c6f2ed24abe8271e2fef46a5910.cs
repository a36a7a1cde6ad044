/*
 * Exposes eighteen bound values from its module's argument engine as bool properties, looked up by
 * fixed GUIDs, and sets seventeen of them to false whenever a subscribed one changes. The host
 * calls _KrugScriptLoad first. It stores the module, resolves every bound value, subscribes this
 * object for each value whose argument is flagged IsStartScript, and then runs the start hook.
 * Change notifications land in OnAttributeChanged, which writes false through the Value1 to
 * Value17 setters. _Stop runs the stop hook and then drops the subscriptions under the same tests
 * used to make them.
 */
using System;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using System.Diagnostics;
using Krug.Tools.Logging;

namespace Krugee017973f902489c950319d8b7993277
{
	/// <summary>
	/// Deriving from MarshalByRefObject lets the host reach this object through a proxy across an
	/// application domain boundary instead of copying it. All state is set in _KrugScriptLoad and
	/// nothing is prepared at construction, so every member called before load sees null fields.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		#region Variables

		/// <summary>
		/// Set from module.Client in _KrugScriptLoad with an explicit cast, so loading throws
		/// InvalidCastException if the client is some other type.
		/// </summary>
		private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
		/// <summary>
		/// Kept from _KrugScriptLoad so that _Stop can reach the same argument engine. It is null
		/// until load, so calling _Stop first throws NullReferenceException at the first
		/// GetArgument call.
		/// </summary>
		private ScriptModule Module;
		
		/// <summary>
		/// Each _ValueN field holds the BoundValue returned for one fixed GUID and may be null when
		/// the engine returns none. Every accessor and every Advise or Unadvise call tests for null
		/// before using it.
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
		private BoundValue _Value9;
		private BoundValue _Value10;
		private BoundValue _Value11;
		private BoundValue _Value12;
		private BoundValue _Value13;
		private BoundValue _Value14;
		private BoundValue _Value15;
		private BoundValue _Value16;
		private BoundValue _Value17;

		#endregion

		#region Attributes

		/// <summary>
		/// Read-only, since no setter exists, so OnAttributeChanged leaves this value as it is
		/// while it clears the other seventeen. When _Value is null, for example before load, the
		/// getter returns the AsBoolean of a freshly built Boolean-typed AttributeValue instead of
		/// throwing.
		/// </summary>
		public bool Value
		{
			get
			{
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}

		/// <summary>
		/// Value1 through Value17 follow one pattern. Reads fall back to a fresh Boolean
		/// AttributeValue when the field is null, and writes wrap the bool in a new AttributeValue
		/// and hand it to SetValue.
		/// </summary>
		public bool Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value1.GetValue().AsBoolean;
			}
			set
			{
				// A write to an unbound value is silently dropped, so assigning Value1 before
				// load, or when its GUID resolved to null, has no effect and raises no error.
				if (_Value1 != null)
					_Value1.SetValue(new AttributeValue(value));
			}
		}

		public bool Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value2.GetValue().AsBoolean;
			}
			set
			{
				if (_Value2 != null)
					_Value2.SetValue(new AttributeValue(value));
			}
		}

		public bool Value3
		{
			get
			{
				if (_Value3 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value3.GetValue().AsBoolean;
			}
			set
			{
				if (_Value3 != null)
					_Value3.SetValue(new AttributeValue(value));
			}
		}

		public bool Value4
		{
			get
			{
				if (_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value4.GetValue().AsBoolean;
			}
			set
			{
				if (_Value4 != null)
					_Value4.SetValue(new AttributeValue(value));
			}
		}

		public bool Value5
		{
			get
			{
				if (_Value5 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value5.GetValue().AsBoolean;
			}
			set
			{
				if (_Value5 != null)
					_Value5.SetValue(new AttributeValue(value));
			}
		}

		public bool Value6
		{
			get
			{
				if (_Value6 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value6.GetValue().AsBoolean;
			}
			set
			{
				if (_Value6 != null)
					_Value6.SetValue(new AttributeValue(value));
			}
		}

		public bool Value7
		{
			get
			{
				if (_Value7 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value7.GetValue().AsBoolean;
			}
			set
			{
				if (_Value7 != null)
					_Value7.SetValue(new AttributeValue(value));
			}
		}

		public bool Value8
		{
			get
			{
				if (_Value8 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value8.GetValue().AsBoolean;
			}
			set
			{
				if (_Value8 != null)
					_Value8.SetValue(new AttributeValue(value));
			}
		}

		public bool Value9
		{
			get
			{
				if (_Value9 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value9.GetValue().AsBoolean;
			}
			set
			{
				if (_Value9 != null)
					_Value9.SetValue(new AttributeValue(value));
			}
		}

		public bool Value10
		{
			get
			{
				if (_Value10 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value10.GetValue().AsBoolean;
			}
			set
			{
				if (_Value10 != null)
					_Value10.SetValue(new AttributeValue(value));
			}
		}

		public bool Value11
		{
			get
			{
				if (_Value11 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value11.GetValue().AsBoolean;
			}
			set
			{
				if (_Value11 != null)
					_Value11.SetValue(new AttributeValue(value));
			}
		}

		public bool Value12
		{
			get
			{
				if (_Value12 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value12.GetValue().AsBoolean;
			}
			set
			{
				if (_Value12 != null)
					_Value12.SetValue(new AttributeValue(value));
			}
		}

		public bool Value13
		{
			get
			{
				if (_Value13 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value13.GetValue().AsBoolean;
			}
			set
			{
				if (_Value13 != null)
					_Value13.SetValue(new AttributeValue(value));
			}
		}

		public bool Value14
		{
			get
			{
				if (_Value14 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value14.GetValue().AsBoolean;
			}
			set
			{
				if (_Value14 != null)
					_Value14.SetValue(new AttributeValue(value));
			}
		}

		public bool Value15
		{
			get
			{
				if (_Value15 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value15.GetValue().AsBoolean;
			}
			set
			{
				if (_Value15 != null)
					_Value15.SetValue(new AttributeValue(value));
			}
		}

		public bool Value16
		{
			get
			{
				if (_Value16 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value16.GetValue().AsBoolean;
			}
			set
			{
				if (_Value16 != null)
					_Value16.SetValue(new AttributeValue(value));
			}
		}

		public bool Value17
		{
			get
			{
				if (_Value17 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value17.GetValue().AsBoolean;
			}
			set
			{
				if (_Value17 != null)
					_Value17.SetValue(new AttributeValue(value));
			}
		}

		#endregion

		#region IStandartScript Members

		public void _KrugScriptLoad(ScriptModule module)
		{
			// Module must be set first because every lookup that follows goes through
			// Module.ArgumentEngine.
			Module = module;
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			
			// The engine is cast to ArgumentEngineWithBoundValues on each lookup, and the explicit
			// cast throws InvalidCastException if it is another type. All eighteen fields are
			// filled before any Advise, so a notification arriving during subscription finds every
			// setter already bound rather than dropping writes.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a85cd593-32cb-43da-a702-94dde38da74c"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("92bab4d7-cb72-4e37-a14a-1ed45cfa8b85"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("dd9bf987-9dc8-46b3-b51a-34d3a9e79fed"));
			_Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bf931260-7b1f-46a8-a201-309bfb7aae7f"));
			_Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("665835ac-019b-4cd2-a506-4d2e930b1000"));
			_Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("71685ec5-9733-49dc-be85-41f030ab6550"));
			_Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0fcb8810-0128-4fb0-bd3e-f5904535ae3e"));
			_Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("79eee3e3-a08e-4f19-a068-64cf5174a0ca"));
			_Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f929e240-21a3-4616-ad6a-88dbba94fb86"));
			_Value9 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("98d0cdd8-90ab-4b82-9e30-b347dea6cefc"));
			_Value10 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("cb31e78a-bcad-4c07-8211-558dba4b0817"));
			_Value11 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("51dbaf1a-82d5-4cd6-a552-c31ed406dd10"));
			_Value12 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("869eea7f-0535-4607-9cc1-f90c9b982960"));
			_Value13 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("45ff2fc9-9dc1-464b-ace8-980d61538d61"));
			_Value14 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2e86f822-3d7b-4ad0-95ce-8e209a40817f"));
			_Value15 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b19a4ca9-6690-4d80-8d37-3bb451146a4d"));
			_Value16 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a6e32226-d670-4859-92f5-059fe19328d9"));
			_Value17 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8c24e0ad-bcff-410c-b7cd-0a4be9cb239a"));
			
			// A value is subscribed only when its argument is flagged IsStartScript and its bound
			// value exists. For example, if the argument for _Value3 has IsStartScript false,
			// changes to _Value3 never reach OnAttributeChanged, though Value3 can still be read
			// and written. The same GUID is passed to GetBoundValue and GetArgument, which pairs
			// each field with its argument.
			if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null)
				_Value.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("92bab4d7-cb72-4e37-a14a-1ed45cfa8b85")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("dd9bf987-9dc8-46b3-b51a-34d3a9e79fed")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("bf931260-7b1f-46a8-a201-309bfb7aae7f")).IsStartScript && _Value3 != null)
				_Value3.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("665835ac-019b-4cd2-a506-4d2e930b1000")).IsStartScript && _Value4 != null)
				_Value4.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("71685ec5-9733-49dc-be85-41f030ab6550")).IsStartScript && _Value5 != null)
				_Value5.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("0fcb8810-0128-4fb0-bd3e-f5904535ae3e")).IsStartScript && _Value6 != null)
				_Value6.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("79eee3e3-a08e-4f19-a068-64cf5174a0ca")).IsStartScript && _Value7 != null)
				_Value7.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("f929e240-21a3-4616-ad6a-88dbba94fb86")).IsStartScript && _Value8 != null)
				_Value8.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("98d0cdd8-90ab-4b82-9e30-b347dea6cefc")).IsStartScript && _Value9 != null)
				_Value9.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("cb31e78a-bcad-4c07-8211-558dba4b0817")).IsStartScript && _Value10 != null)
				_Value10.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("51dbaf1a-82d5-4cd6-a552-c31ed406dd10")).IsStartScript && _Value11 != null)
				_Value11.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("869eea7f-0535-4607-9cc1-f90c9b982960")).IsStartScript && _Value12 != null)
				_Value12.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("45ff2fc9-9dc1-464b-ace8-980d61538d61")).IsStartScript && _Value13 != null)
				_Value13.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("2e86f822-3d7b-4ad0-95ce-8e209a40817f")).IsStartScript && _Value14 != null)
				_Value14.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("b19a4ca9-6690-4d80-8d37-3bb451146a4d")).IsStartScript && _Value15 != null)
				_Value15.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("a6e32226-d670-4859-92f5-059fe19328d9")).IsStartScript && _Value16 != null)
				_Value16.Advise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("8c24e0ad-bcff-410c-b7cd-0a4be9cb239a")).IsStartScript && _Value17 != null)
				_Value17.Advise(this);	
			
			// The start hook runs last, after subscriptions are in place. Its catch means an
			// exception inside it is logged rather than escaping load.
			_StartUserCode();
		}

		public void _Stop()
		{
			// The stop hook runs before any Unadvise, so code placed in it still executes while
			// this object is registered for change callbacks.
			_StopUserCode();
			
			// Each Unadvise is guarded by the same IsStartScript and null test as its Advise in
			// _KrugScriptLoad. A value that was never subscribed is therefore not unsubscribed, as
			// long as the argument's flag reads the same at stop as at load.
			if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("92bab4d7-cb72-4e37-a14a-1ed45cfa8b85")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("dd9bf987-9dc8-46b3-b51a-34d3a9e79fed")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("bf931260-7b1f-46a8-a201-309bfb7aae7f")).IsStartScript && _Value3 != null)
				_Value3.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("665835ac-019b-4cd2-a506-4d2e930b1000")).IsStartScript && _Value4 != null)
				_Value4.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("71685ec5-9733-49dc-be85-41f030ab6550")).IsStartScript && _Value5 != null)
				_Value5.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("0fcb8810-0128-4fb0-bd3e-f5904535ae3e")).IsStartScript && _Value6 != null)
				_Value6.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("79eee3e3-a08e-4f19-a068-64cf5174a0ca")).IsStartScript && _Value7 != null)
				_Value7.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("f929e240-21a3-4616-ad6a-88dbba94fb86")).IsStartScript && _Value8 != null)
				_Value8.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("98d0cdd8-90ab-4b82-9e30-b347dea6cefc")).IsStartScript && _Value9 != null)
				_Value9.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("cb31e78a-bcad-4c07-8211-558dba4b0817")).IsStartScript && _Value10 != null)
				_Value10.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("51dbaf1a-82d5-4cd6-a552-c31ed406dd10")).IsStartScript && _Value11 != null)
				_Value11.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("869eea7f-0535-4607-9cc1-f90c9b982960")).IsStartScript && _Value12 != null)
				_Value12.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("45ff2fc9-9dc1-464b-ace8-980d61538d61")).IsStartScript && _Value13 != null)
				_Value13.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("2e86f822-3d7b-4ad0-95ce-8e209a40817f")).IsStartScript && _Value14 != null)
				_Value14.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("b19a4ca9-6690-4d80-8d37-3bb451146a4d")).IsStartScript && _Value15 != null)
				_Value15.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("a6e32226-d670-4859-92f5-059fe19328d9")).IsStartScript && _Value16 != null)
				_Value16.Unadvise(this);
if (Module.ArgumentEngine.GetArgument(new Guid("8c24e0ad-bcff-410c-b7cd-0a4be9cb239a")).IsStartScript && _Value17 != null)
				_Value17.Unadvise(this);	
		}

		#endregion

		#region User code

		/// <summary>
		/// Anything placed inside this try is caught, and its exception is written to Log.System as
		/// a Warning trace with event id 0. A failure here therefore does not stop _KrugScriptLoad
		/// from returning.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}

		/// <summary>
		/// Uses the same guard as _StartUserCode. Exceptions are logged as warnings, so _Stop still
		/// goes on to unadvise every subscribed value.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}
		#region Diagnostics support

		/// <summary>
		/// The sender argument is not inspected, so a change on any subscribed value has the same
		/// effect. Each of Value1 to Value17 is set to false through its property, and setters
		/// whose field is null skip the write.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// The writes run in order inside one try. If SetValue throws for Value5, say, then
				// Value6 to Value17 keep their old values for this notification and the exception
				// is only logged.
				Value1 = false;
				Value2 = false;
				Value3 = false;
				Value4 = false;
				Value5 = false;
				Value6 = false;
				Value7 = false;
				Value8 = false;
				Value9 = false;
				Value10 = false;
				Value11 = false;
				Value12 = false;
				Value13 = false;
				Value14 = false;
				Value15 = false;
				Value16 = false;
				Value17 = false;	  
			}
			catch (Exception exc)
			{
				// Logged as a Warning with event id 0, the same form the user code hooks use. The
				// exception is not rethrown to whoever invoked the callback.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}

		#endregion

		#endregion
	}
}
