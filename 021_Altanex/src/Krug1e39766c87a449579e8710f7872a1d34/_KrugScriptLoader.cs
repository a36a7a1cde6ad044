/*
 * Keeps a ninth bound boolean equal to the logical OR of eight bound boolean inputs.
 * _KrugScriptLoad looks up nine BoundValue fields by argument GUID through the module's argument
 * engine. It subscribes this object to change notifications for every binding whose argument is
 * flagged IsStartScript, then runs the empty start hook. Each notification calls
 * OnAttributeChanged, which reads Value through Value7 through their getters and assigns the
 * result to Value8, whose setter writes it back to the bound attribute. _Stop depends on an
 * earlier _KrugScriptLoad, because it reads Module and unsubscribes under the same conditions used
 * when subscribing.
 */
using System;
using System.Diagnostics; 

using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Conversion;
using Krug.Tools.Calculation;
using Krug.Tools.IO;
using Krug.Tools.Animation;
using Krug.Tools.Files;
using Krug.Tools.Formatting;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Data;

using Krug.ObjectModel;
using Krug.ObjectModel.Attributes;
using Krug.ObjectModel.Visuals;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;

namespace Krug1e39766c87a449579e8710f7872a1d34
{
   /// <summary>
   /// Deriving from MarshalByRefObject means callers in another application domain reach this
   /// instance through a proxy, not through a serialized copy.
   /// </summary>
   public sealed class _KrugScriptLoader: MarshalByRefObject, IValueChangedCallback, IStandartScript  
   {
		#region declare
			private ScriptDescriptor Client;
		
			private ScriptModule Module;
			
			#region Argument
						/// <summary>
						/// Bound inputs, each filled in by _KrugScriptLoad; any of them may still
						/// be null afterwards, and the getters and subscription checks guard that
						/// case.
						/// </summary>
						private BoundValue				_Value;
						private BoundValue				_Value1;
						private BoundValue				_Value2;
						private BoundValue				_Value3;
						private BoundValue				_Value4;
						private BoundValue				_Value5;
						private BoundValue				_Value6;
						private BoundValue				_Value7;
						/// <summary>
						/// The output binding, written only through the Value8 setter from
						/// OnAttributeChanged.
						/// </summary>
						private BoundValue				_Value8;
			
			#endregion Argument
			#region ReadWriteArgument
			#endregion		
		#endregion declare
		#region Argument
		
		
		public bool Value
		{
			get
			{
				// With no binding, the getter returns the boolean view of a newly constructed
				// Discrete AttributeValue instead of dereferencing null.
				if(_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				// Nothing is cached: each access calls GetValue, so OnAttributeChanged always
				// combines the current input states.
				return (bool)(_Value.GetValue().AsBoolean);
			}
		}
		public bool Value1
		{
			get
			{
				if(_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value1.GetValue().AsBoolean);
			}
		}
		public bool Value2
		{
			get
			{
				if(_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value2.GetValue().AsBoolean);
			}
		}
		public bool Value3
		{
			get
			{
				if(_Value3 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value3.GetValue().AsBoolean);
			}
		}
		public bool Value4
		{
			get
			{
				if(_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value4.GetValue().AsBoolean);
			}
		}
		public bool Value5
		{
			get
			{
				if(_Value5 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value5.GetValue().AsBoolean);
			}
		}
		public bool Value6
		{
			get
			{
				if(_Value6 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value6.GetValue().AsBoolean);
			}
		}
		public bool Value7
		{
			get
			{
				if(_Value7 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value7.GetValue().AsBoolean);
			}
		}
		
		public bool Value8
		{
			get
			{
				if(_Value8 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value8.GetValue().AsBoolean);
			}
			set
			{
				// If the output is not bound, the assignment is dropped, and OnAttributeChanged
				// then changes nothing.
				if(_Value8 != null)
					_Value8.SetValue(new AttributeValue(value));
				
			}
		}
		#endregion Argument
		#region ReadWriteArgument
		#endregion ReadWriteArgument
		#region EntryPoint
			public void _KrugScriptLoad(ScriptModule module) 
			{
				Module = module;
				// Both this cast and the argument-engine casts below throw InvalidCastException
				// when the object has another type, which ends the load before any subscription.
				Client = (ScriptDescriptor)(module.Client);
				// All nine bindings are resolved before any Advise call, so every getter and
				// setter already has its field set when the first notification can arrive.
				_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("d711822a-77cb-4734-b254-342b46018a65"));
				_Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("ce16736a-52a9-47bf-9fba-62f593780e96"));
				_Value2 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("46e33eb5-b9c9-43e4-96ce-aa7e5a52bd54"));
				_Value3 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("b28a1d64-73b2-4697-8eed-f5914629d0e4"));
				_Value4 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("0d4ba00c-ab12-47d3-a1b2-255d2cf7dc90"));
				_Value5 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("62e9db49-0aea-49f6-96fc-aaa54faadda4"));
				_Value6 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("028bc3b6-b0fb-4ee8-973e-524f8451abed"));
				_Value7 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("006fa973-de85-4f9e-9c3f-ff161a10e954"));
				_Value8 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("cf18eced-d0b9-4445-9321-7f8ce8127f2c"));
				// Only arguments flagged IsStartScript subscribe this object, and the null test
				// keeps Advise off a missing binding; for example, a change to a subscribed Value3
				// leads to OnAttributeChanged.
				if(Module.ArgumentEngine.GetArgument(new System.Guid("d711822a-77cb-4734-b254-342b46018a65")).IsStartScript && _Value != null)
					_Value.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("ce16736a-52a9-47bf-9fba-62f593780e96")).IsStartScript && _Value1 != null)
					_Value1.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("46e33eb5-b9c9-43e4-96ce-aa7e5a52bd54")).IsStartScript && _Value2 != null)
					_Value2.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("b28a1d64-73b2-4697-8eed-f5914629d0e4")).IsStartScript && _Value3 != null)
					_Value3.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("0d4ba00c-ab12-47d3-a1b2-255d2cf7dc90")).IsStartScript && _Value4 != null)
					_Value4.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("62e9db49-0aea-49f6-96fc-aaa54faadda4")).IsStartScript && _Value5 != null)
					_Value5.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("028bc3b6-b0fb-4ee8-973e-524f8451abed")).IsStartScript && _Value6 != null)
					_Value6.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("006fa973-de85-4f9e-9c3f-ff161a10e954")).IsStartScript && _Value7 != null)
					_Value7.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("cf18eced-d0b9-4445-9321-7f8ce8127f2c")).IsStartScript && _Value8 != null)
					_Value8.Advise(this);
				
				// Runs after the subscriptions; its User region is empty.
				_StartUserCode();
			}
			public void _Stop()
			{
				// The stop hook runs first, while the bindings are still subscribed.
				_StopUserCode();
				// The IsStartScript and null conditions repeat the ones used in loading, so each
				// Unadvise matches an earlier Advise.
				if(Module.ArgumentEngine.GetArgument(new System.Guid("d711822a-77cb-4734-b254-342b46018a65")).IsStartScript && _Value != null)
					_Value.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("ce16736a-52a9-47bf-9fba-62f593780e96")).IsStartScript && _Value1 != null)
					_Value1.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("46e33eb5-b9c9-43e4-96ce-aa7e5a52bd54")).IsStartScript && _Value2 != null)
					_Value2.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("b28a1d64-73b2-4697-8eed-f5914629d0e4")).IsStartScript && _Value3 != null)
					_Value3.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("0d4ba00c-ab12-47d3-a1b2-255d2cf7dc90")).IsStartScript && _Value4 != null)
					_Value4.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("62e9db49-0aea-49f6-96fc-aaa54faadda4")).IsStartScript && _Value5 != null)
					_Value5.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("028bc3b6-b0fb-4ee8-973e-524f8451abed")).IsStartScript && _Value6 != null)
					_Value6.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("006fa973-de85-4f9e-9c3f-ff161a10e954")).IsStartScript && _Value7 != null)
					_Value7.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("cf18eced-d0b9-4445-9321-7f8ce8127f2c")).IsStartScript && _Value8 != null)
					_Value8.Unadvise(this);
				
			}
		#endregion EntryPoint
		#region UserCode
		private void _StartUserCode()
		{
			#region Protection
			#endregion Protection
			#region Try  
			try
			{
				#region User
				#endregion User
			}
			catch (Exception exc)
			{
				// The exception is logged as a warning with event id 0 and not rethrown, so it
				// does not reach the caller of _KrugScriptLoad.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
			#endregion Try
		}
		private void _StopUserCode()
		{
			#region Try 
			try
			{
				#region User
				#endregion User
			}
			catch (Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
			#endregion Try
		}
		public void OnAttributeChanged(BoundValue sender)
		{	
			#region Try
			try
			{
				#region User
				// The double negation is an OR: the inner AND is true only when all eight inputs
				// are false. Example: Value3 true and the rest false gives !(… && false && …) =
				// true, so Value8 is set true. All eight false gives !(true) = false.
				if (!((!Value) && (!Value1) && (!Value2) && (!Value3) && (!Value4) && (!Value5) && (!Value6) && (!Value7)))
	 {
			 Value8 = true; 
			}
	 else
	 {
	 Value8 = false; 
	 } 
				#endregion User
			}
			catch (Exception exc)
			{
				// An exception from a getter or the setter is logged here, and no output value is
				// written for this notification.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
			#endregion Try
		}
		#endregion UserCode
   }
}
