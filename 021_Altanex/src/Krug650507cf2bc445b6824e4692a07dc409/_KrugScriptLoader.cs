/*
 * Writes the OR of two bound boolean inputs to a bound output each time a subscribed input
 * changes. _KrugScriptLoad looks up the three BoundValue fields by argument GUID, advises this
 * object on every binding whose argument is flagged IsStartScript, and then runs an empty start
 * hook. OnAttributeChanged reads Value and Value1 and sets Value2. _Stop runs the empty stop hook
 * and unadvises under the same conditions, so it must follow a load that set Module.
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

namespace Krug650507cf2bc445b6824e4692a07dc409
{
   public sealed class _KrugScriptLoader: MarshalByRefObject, IValueChangedCallback, IStandartScript  
   {
		#region declare
			private ScriptDescriptor Client;
		
			private ScriptModule Module;
			
			#region Argument
						private BoundValue				_Value;
						private BoundValue				_Value1;
			
			#endregion Argument
			#region ReadWriteArgument
						/// <summary>
						/// Output binding, written through the Value2 setter.
						/// </summary>
						private BoundValue				_Value2;
			#endregion		
		#endregion declare
		#region Argument
		
		
		public bool Value
		{
			get
			{
				// An unbound input yields the boolean view of a new Discrete AttributeValue
				// instead of a null dereference.
				if(_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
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
		#endregion Argument
		#region ReadWriteArgument
		public bool Value2
		{
			get
			{
				if(_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value2.GetValue().AsBoolean);
			}
			set
			{
				// An unbound output turns the write into a no-op.
				if(_Value2 != null)
					_Value2.SetValue(new AttributeValue(value));
				
			}
		}
		#endregion ReadWriteArgument
		#region EntryPoint
			public void _KrugScriptLoad(ScriptModule module) 
			{
				Module = module;
				Client = (ScriptDescriptor)(module.Client);
				// The cast to ArgumentEngineWithBoundValues throws InvalidCastException for any
				// other engine type, so the load stops before subscribing.
				_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("dac9e716-7878-4b1f-ac75-80e3be153548"));
				_Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("bad5ec08-d6e3-48a5-ba21-70eb497ac41c"));
				_Value2 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("f255f3c0-3e85-4535-9d07-7c0534012232"));
				// Advise is called only for IsStartScript arguments whose binding is non-null.
				if(Module.ArgumentEngine.GetArgument(new System.Guid("dac9e716-7878-4b1f-ac75-80e3be153548")).IsStartScript && _Value != null)
					_Value.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("bad5ec08-d6e3-48a5-ba21-70eb497ac41c")).IsStartScript && _Value1 != null)
					_Value1.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("f255f3c0-3e85-4535-9d07-7c0534012232")).IsStartScript && _Value2 != null)
					_Value2.Advise(this);
				
				_StartUserCode();
			}
			public void _Stop()
			{
				_StopUserCode();
				// Matches the load conditions so that each unsubscription pairs with a
				// subscription.
				if(Module.ArgumentEngine.GetArgument(new System.Guid("dac9e716-7878-4b1f-ac75-80e3be153548")).IsStartScript && _Value != null)
					_Value.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("bad5ec08-d6e3-48a5-ba21-70eb497ac41c")).IsStartScript && _Value1 != null)
					_Value1.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("f255f3c0-3e85-4535-9d07-7c0534012232")).IsStartScript && _Value2 != null)
					_Value2.Unadvise(this);
				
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
				// The negated AND of the negations is an OR. Value true and Value1 false gives
				// !(false && true) = true, so Value2 is true. Value2 is false only when both
				// inputs are false.
				if (!((!Value) && (!Value1)))
	 {
			 Value2 = true; 
			}
	 else
	 {
	 Value2 = false; 
	 } 
				#endregion User
			}
			catch (Exception exc)
			{
				// Logged as a warning with event id 0, and the exception goes no further.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
			#endregion Try
		}
		#endregion UserCode
   }
}
