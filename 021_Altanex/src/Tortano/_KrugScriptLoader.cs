/*
 * Sets one bound boolean output, Value8, to true whenever any of eight bound boolean inputs is
 * true. _KrugScriptLoad looks up all nine bindings by GUID in the module's argument engine. It
 * passes this object to Advise for each binding whose argument is a start-script argument, then
 * runs _StartUserCode. OnAttributeChanged re-reads the inputs on every call and writes Value8
 * through its setter. _Stop runs _StopUserCode and then calls Unadvise under the same checks used
 * for Advise.
 */
using System;
using System.Windows.Automation;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Defines;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;

namespace Tortano
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor				Client;
		private ScriptModule					Module;
		/// <summary>
		/// _Value through _Value7 are read-only inputs, and _Value8 is the only binding this class
		/// writes.
		/// </summary>
		private BoundValue						_Value;
		private BoundValue						_Value1;
		private BoundValue						_Value2;
		private BoundValue						_Value3;
		private BoundValue						_Value4;
		private BoundValue						_Value5;
		private BoundValue						_Value6;
		private BoundValue						_Value7;
		private BoundValue						_Value8;

		public bool				Value
		{
			get
			{
				// An unbound input falls back to a fresh Boolean-typed AttributeValue rather than
				// dereferencing null, so a missing binding does not throw here. Value1 through
				// Value8 repeat this pattern.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value.GetValue().AsBoolean;
			}
		}

		public bool				Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value1.GetValue().AsBoolean;
			}
		}

		public bool				Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value2.GetValue().AsBoolean;
			}
		}

		public bool				Value3
		{
			get
			{
				if (_Value3 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value3.GetValue().AsBoolean;
			}
		}

		public bool				Value4
		{
			get
			{
				if (_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value4.GetValue().AsBoolean;
			}
		}

		public bool				Value5
		{
			get
			{
				if (_Value5 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value5.GetValue().AsBoolean;
			}
		}

		public bool				Value6
		{
			get
			{
				if (_Value6 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value6.GetValue().AsBoolean;
			}
		}

		public bool				Value7
		{
			get
			{
				if (_Value7 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value7.GetValue().AsBoolean;
			}
		}

		public bool				Value8
		{
			get
			{
				if (_Value8 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value8.GetValue().AsBoolean;
			}

			set
			{
				// Writes to an unbound output are silently dropped, so the assignment in
				// OnAttributeChanged does nothing when _Value8 is null.
				if (_Value8 != null)
					_Value8.SetValue(new AttributeValue(value));
			}
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			// Module must be assigned before the lookups below, because every one of them goes
			// through Module.ArgumentEngine.
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			// Each GUID must appear identically here, in its GetArgument check below and in _Stop.
			// A mismatch could leave a binding advised but never unadvised, or unadvised without
			// having been advised. The cast throws InvalidCastException if the engine is not an
			// ArgumentEngineWithBoundValues.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d0fa50b5-b61d-40b4-962b-1f716949185a"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1fd5029a-e177-4d92-97e2-1ab898f7e576"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b0aff5e2-61fa-49ee-8c2e-77b0db50239e"));
			_Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("65608524-9e04-469a-be66-d4f5341b6e82"));
			_Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0f426b79-ce1c-4758-984f-164fec11ab11"));
			_Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5d618f14-6e5f-4854-8999-19be7a7cf2b0"));
			_Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("71734620-dbda-4eae-b9d3-df8c55efdc1a"));
			_Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4bcf39e2-cc60-42cb-b2b3-663193c1c738"));
			_Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5e96ee6b-cc2c-4d19-acf7-a5442966294a"));
			// The null check skips Advise for any GUID that resolved to no binding, even when its
			// argument is a start-script argument.
			if (Module.ArgumentEngine.GetArgument(new Guid("d0fa50b5-b61d-40b4-962b-1f716949185a")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("1fd5029a-e177-4d92-97e2-1ab898f7e576")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("b0aff5e2-61fa-49ee-8c2e-77b0db50239e")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("65608524-9e04-469a-be66-d4f5341b6e82")).IsStartScript && _Value3 != null)
				_Value3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("0f426b79-ce1c-4758-984f-164fec11ab11")).IsStartScript && _Value4 != null)
				_Value4.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5d618f14-6e5f-4854-8999-19be7a7cf2b0")).IsStartScript && _Value5 != null)
				_Value5.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("71734620-dbda-4eae-b9d3-df8c55efdc1a")).IsStartScript && _Value6 != null)
				_Value6.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("4bcf39e2-cc60-42cb-b2b3-663193c1c738")).IsStartScript && _Value7 != null)
				_Value7.Advise(this);
			// The output goes through the same check as the inputs, so it is advised as well when
			// its argument is a start-script argument.
			if (Module.ArgumentEngine.GetArgument(new Guid("5e96ee6b-cc2c-4d19-acf7-a5442966294a")).IsStartScript && _Value8 != null)
				_Value8.Advise(this);
			// User code starts only after every Advise call above has run.
			_StartUserCode();
		}

		/// <summary>
		/// User code stops first. Then each binding is unadvised under the same IsStartScript and
		/// null conditions used in _KrugScriptLoad, so only callbacks that were registered are
		/// removed.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			// Module is assigned only in _KrugScriptLoad, so calling _Stop before it throws
			// NullReferenceException on this line.
			if (Module.ArgumentEngine.GetArgument(new Guid("d0fa50b5-b61d-40b4-962b-1f716949185a")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("1fd5029a-e177-4d92-97e2-1ab898f7e576")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("b0aff5e2-61fa-49ee-8c2e-77b0db50239e")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("65608524-9e04-469a-be66-d4f5341b6e82")).IsStartScript && _Value3 != null)
				_Value3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("0f426b79-ce1c-4758-984f-164fec11ab11")).IsStartScript && _Value4 != null)
				_Value4.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5d618f14-6e5f-4854-8999-19be7a7cf2b0")).IsStartScript && _Value5 != null)
				_Value5.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("71734620-dbda-4eae-b9d3-df8c55efdc1a")).IsStartScript && _Value6 != null)
				_Value6.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("4bcf39e2-cc60-42cb-b2b3-663193c1c738")).IsStartScript && _Value7 != null)
				_Value7.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5e96ee6b-cc2c-4d19-acf7-a5442966294a")).IsStartScript && _Value8 != null)
				_Value8.Unadvise(this);
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception E)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, E);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception E)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, E);
			}
		}

		
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// The sender is ignored and the inputs are re-read, and || stops at the first true
				// one. For example, if Value is false and Value1 is true, then Value2 to Value7
				// are never read and Value8 is set to true.
				if (Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7)
				{
					// Value8 is only ever set to true here. When every input is false it keeps
					// whatever it held, and nothing in this class clears it.
					Value8 = true;
				}
			}
			catch (Exception E)
			{
				// Exceptions from reading or writing any binding are logged as warnings with id 0
				// and swallowed, so the caller of OnAttributeChanged never sees them.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, E);
			}
		}
	}
}
