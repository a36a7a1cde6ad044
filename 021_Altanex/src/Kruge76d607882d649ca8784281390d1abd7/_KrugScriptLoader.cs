/*
 * Watches eight bound boolean inputs, Value through Value7, and raises the bound output Value8 to
 * true when any of them is true. The load method stores the module and client and resolves all
 * nine bound values by argument id. It then subscribes this object to every bound value whose
 * argument is flagged IsStartScript, and runs the empty user start hook. Unlike a plain OR, the
 * callback only ever writes true. Nothing in this class sets Value8 back to false, so once raised
 * it stays true until something outside this class resets it. _Stop runs the stop hook and then
 * unsubscribes under the same conditions. It needs Module, so it must follow the load method.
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

namespace Kruge76d607882d649ca8784281390d1abd7
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Set during load and not otherwise used in this class.
		/// </summary>
		private ScriptDescriptor Client;
		private ScriptModule Module;
		/// <summary>
		/// A field is null when its argument has no bound value; the matching property then returns
		/// a type default instead of throwing.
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
				// An unbound input reads as the default of an empty Boolean-typed AttributeValue
				// and takes part in the OR as that value.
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
			// The only writable property. An unbound output makes the assignment a silent no-op.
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
			// All nine lookups are done before any subscription, so the getters already work when
			// the first notification arrives.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("5eb3d23e-f2c8-4e2c-af43-91c67698f8ed"));
			_Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("cb76fbd3-fc70-478b-9ff7-b70828700d18"));
			_Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("e7639aa9-ff74-4a28-a3b6-579e71bdb075"));
			_Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("8015a5d3-7e90-42eb-b492-2ad14e074add"));
			_Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("16518aed-8acb-44e8-8019-c67a7c6f23f7"));
			_Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("6cafa7c1-d9b6-47a0-b940-828a2538ecfd"));
			_Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("285ea9c5-2982-4445-a48a-6ca842b000f7"));
			_Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("f7379454-843f-431c-9ace-8302bd6e418e"));
			_Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("bdbfa97a-ea62-431e-8af4-8d7cd961a3b8"));

			// Inputs whose arguments are not flagged IsStartScript are still read in the OR, but
			// changes to them alone do not trigger the callback.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("5eb3d23e-f2c8-4e2c-af43-91c67698f8ed")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("cb76fbd3-fc70-478b-9ff7-b70828700d18")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("e7639aa9-ff74-4a28-a3b6-579e71bdb075")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("8015a5d3-7e90-42eb-b492-2ad14e074add")).IsStartScript && _Value3 != null)
				_Value3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("16518aed-8acb-44e8-8019-c67a7c6f23f7")).IsStartScript && _Value4 != null)
				_Value4.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("6cafa7c1-d9b6-47a0-b940-828a2538ecfd")).IsStartScript && _Value5 != null)
				_Value5.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("285ea9c5-2982-4445-a48a-6ca842b000f7")).IsStartScript && _Value6 != null)
				_Value6.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("f7379454-843f-431c-9ace-8302bd6e418e")).IsStartScript && _Value7 != null)
				_Value7.Advise(this);
			// When the output is subscribed, the true written in the callback can raise another
			// notification, which sees the same inputs and writes true again.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("bdbfa97a-ea62-431e-8af4-8d7cd961a3b8")).IsStartScript && _Value8 != null)
				_Value8.Advise(this);
			// The start hook's try block is empty, so loading ends after subscription.
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Each unsubscribe uses the same test as the matching subscribe, so it releases what
			// load advised as long as IsStartScript is unchanged.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("5eb3d23e-f2c8-4e2c-af43-91c67698f8ed")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("cb76fbd3-fc70-478b-9ff7-b70828700d18")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("e7639aa9-ff74-4a28-a3b6-579e71bdb075")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("8015a5d3-7e90-42eb-b492-2ad14e074add")).IsStartScript && _Value3 != null)
				_Value3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("16518aed-8acb-44e8-8019-c67a7c6f23f7")).IsStartScript && _Value4 != null)
				_Value4.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("6cafa7c1-d9b6-47a0-b940-828a2538ecfd")).IsStartScript && _Value5 != null)
				_Value5.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("285ea9c5-2982-4445-a48a-6ca842b000f7")).IsStartScript && _Value6 != null)
				_Value6.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("f7379454-843f-431c-9ace-8302bd6e418e")).IsStartScript && _Value7 != null)
				_Value7.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("bdbfa97a-ea62-431e-8af4-8d7cd961a3b8")).IsStartScript && _Value8 != null)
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
				// Value8 is not among the inputs. Example: Value5 true and the rest false sets
				// Value8 to true. If all eight are later false, the condition fails and Value8
				// keeps its previous value.
				if (Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7)
				{
					Value8 = true;
				}
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
	}
}
