/*
 * Computes a logical OR of eight bound boolean inputs, Value through Value7, and writes the result
 * to the bound output Value8. _KrugScriptLoad stores the module and client and resolves all nine
 * bound values by argument id. It then subscribes this object to every value whose argument is
 * flagged IsStartScript and is bound, and finally runs the empty user start hook. Any notification
 * recomputes the whole OR from the current values, so the order in which inputs change does not
 * matter. _Stop runs the stop hook and then unsubscribes under the same per-argument conditions.
 * It uses Module, so it must follow _KrugScriptLoad.
 */
using System;
using System.Reflection;
using System.CodeDom.Compiler;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Collections;
using Krug.Tools.Math;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
using ExternalScript;

namespace Krug5a19a1a606c64691b25bc710e3efad42
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Set during load; not otherwise used in this class.
		/// </summary>
		private ScriptDescriptor Client;
		private ScriptModule Module;
		/// <summary>
		/// Each field is null when its argument has no bound value; the matching property then
		/// falls back to a type default.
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
			get
			{
				// Unbound inputs read as the default of an empty Boolean-typed AttributeValue, so
				// a missing binding counts like that default in the OR rather than raising an
				// error.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value.GetValue().AsBoolean;
			}
		}

		public Boolean Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value1.GetValue().AsBoolean;
			}
		}

		public Boolean Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value2.GetValue().AsBoolean;
			}
		}

		public Boolean Value3
		{
			get
			{
				if (_Value3 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value3.GetValue().AsBoolean;
			}
		}

		public Boolean Value4
		{
			get
			{
				if (_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value4.GetValue().AsBoolean;
			}
		}

		public Boolean Value5
		{
			get
			{
				if (_Value5 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value5.GetValue().AsBoolean;
			}
		}

		public Boolean Value6
		{
			get
			{
				if (_Value6 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value6.GetValue().AsBoolean;
			}
		}

		public Boolean Value7
		{
			get
			{
				if (_Value7 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value7.GetValue().AsBoolean;
			}
		}

		public Boolean Value8
		{
			get
			{
				if (_Value8 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value8.GetValue().AsBoolean;
			}
			// Only the output property has a setter. When _Value8 is unbound, the assignment does
			// nothing, and no exception is raised.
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
			// All lookups finish before any Advise call, so a notification raised during
			// subscription already sees every field set.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("da33f5b3-207a-4064-9537-1ab3641cfb76"));
			_Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("741b0437-39a3-40cf-8632-73934a4d8c32"));
			_Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("fd2ff3d9-2668-4523-bfa0-d2464d43172e"));
			_Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("3eb30a43-d969-4825-8fe6-47527e64b488"));
			_Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("c2298f1f-1953-43f3-b522-e00a7c28a811"));
			_Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("969de857-6a0d-4c6c-af5b-f5e76e501836"));
			_Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("2a43db2b-76c5-4bf4-961f-9863a694cdee"));
			_Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("8ba7c71f-bde5-4b44-a4ef-66319224631b"));
			_Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("f01d06de-5a90-41fc-8958-afc2085cf952"));

			// Each input is subscribed only if its argument is marked IsStartScript and a bound
			// value exists; unmarked inputs are still read in the OR but do not trigger a
			// recomputation.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("da33f5b3-207a-4064-9537-1ab3641cfb76")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("741b0437-39a3-40cf-8632-73934a4d8c32")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("fd2ff3d9-2668-4523-bfa0-d2464d43172e")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("3eb30a43-d969-4825-8fe6-47527e64b488")).IsStartScript && _Value3 != null)
				_Value3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("c2298f1f-1953-43f3-b522-e00a7c28a811")).IsStartScript && _Value4 != null)
				_Value4.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("969de857-6a0d-4c6c-af5b-f5e76e501836")).IsStartScript && _Value5 != null)
				_Value5.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("2a43db2b-76c5-4bf4-961f-9863a694cdee")).IsStartScript && _Value6 != null)
				_Value6.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("8ba7c71f-bde5-4b44-a4ef-66319224631b")).IsStartScript && _Value7 != null)
				_Value7.Advise(this);
			// The output can be subscribed too. When it is, writing Value8 inside the callback may
			// raise a further notification, which recomputes the OR from the same inputs.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("f01d06de-5a90-41fc-8958-afc2085cf952")).IsStartScript && _Value8 != null)
				_Value8.Advise(this);
			// Runs after subscription; the hook's try block is empty, so it currently does
			// nothing.
			_StartUserCode();
		}

		public void _Stop()
		{
			// Unsubscribing repeats each load-time condition, so it removes the values that load
			// advised as long as IsStartScript has not changed in between.
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new System.Guid("da33f5b3-207a-4064-9537-1ab3641cfb76")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("741b0437-39a3-40cf-8632-73934a4d8c32")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("fd2ff3d9-2668-4523-bfa0-d2464d43172e")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("3eb30a43-d969-4825-8fe6-47527e64b488")).IsStartScript && _Value3 != null)
				_Value3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("c2298f1f-1953-43f3-b522-e00a7c28a811")).IsStartScript && _Value4 != null)
				_Value4.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("969de857-6a0d-4c6c-af5b-f5e76e501836")).IsStartScript && _Value5 != null)
				_Value5.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("2a43db2b-76c5-4bf4-961f-9863a694cdee")).IsStartScript && _Value6 != null)
				_Value6.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("8ba7c71f-bde5-4b44-a4ef-66319224631b")).IsStartScript && _Value7 != null)
				_Value7.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("f01d06de-5a90-41fc-8958-afc2085cf952")).IsStartScript && _Value8 != null)
				_Value8.Unadvise(this);
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// Value8 itself is not part of the OR. Example: if only Value3 is true, the
				// expression is true and Value8 is set to true. If all eight inputs read false,
				// the else branch writes false.
				if (Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7)
				{
					// The output is written on every notification, even when the OR result is
					// unchanged.
					Value8 = true;
				}
				else
				{
					Value8 = false;
				}
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
	}
}
