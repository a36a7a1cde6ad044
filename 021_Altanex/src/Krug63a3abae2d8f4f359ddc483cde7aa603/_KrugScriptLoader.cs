/*
 * Keeps a bound output equal to the OR of two bound boolean inputs. _KrugScriptLoad looks up three
 * BoundValue fields by argument GUID, subscribes to change notifications for those whose argument
 * is flagged IsStartScript, and runs the empty start hook. Each notification calls
 * OnAttributeChanged, which reads Value and Value1 and writes Value2. _Stop needs an earlier load,
 * because it reads Module and unsubscribes under the same conditions used when subscribing.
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

namespace Krug63a3abae2d8f4f359ddc483cde7aa603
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
						/// The read-write output; OnAttributeChanged writes to it through the
						/// Value2 setter.
						/// </summary>
						private BoundValue				_Value2;
			#endregion		
		#endregion declare
		#region Argument
		
		
		public bool Value
		{
			get
			{
				// With no binding, the getter falls back to the boolean view of a new Discrete
				// AttributeValue instead of dereferencing null.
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
				// When _Value2 is null, the written value is discarded.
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
				// The cast throws InvalidCastException when the argument engine has another type,
				// which stops the load before any Advise call.
				_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("4c639915-bd90-449f-9376-9ccd004e153e"));
				_Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("762dcc69-970f-481e-98f9-a3b749f2c4b6"));
				_Value2 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("4c21c33f-31e7-442a-95b2-edf127c55ca6"));
				// Subscribes only to IsStartScript arguments with a non-null binding.
				if(Module.ArgumentEngine.GetArgument(new System.Guid("4c639915-bd90-449f-9376-9ccd004e153e")).IsStartScript && _Value != null)
					_Value.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("762dcc69-970f-481e-98f9-a3b749f2c4b6")).IsStartScript && _Value1 != null)
					_Value1.Advise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("4c21c33f-31e7-442a-95b2-edf127c55ca6")).IsStartScript && _Value2 != null)
					_Value2.Advise(this);
				
				_StartUserCode();
			}
			public void _Stop()
			{
				_StopUserCode();
				// Uses the same conditions as the Advise calls, so each Unadvise matches a
				// subscription.
				if(Module.ArgumentEngine.GetArgument(new System.Guid("4c639915-bd90-449f-9376-9ccd004e153e")).IsStartScript && _Value != null)
					_Value.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("762dcc69-970f-481e-98f9-a3b749f2c4b6")).IsStartScript && _Value1 != null)
					_Value1.Unadvise(this);
				if(Module.ArgumentEngine.GetArgument(new System.Guid("4c21c33f-31e7-442a-95b2-edf127c55ca6")).IsStartScript && _Value2 != null)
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
				// The same as Value || Value1: Value false and Value1 true gives !(true && false)
				// = true, so Value2 becomes true. Only both inputs false gives false.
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
				// Failures are logged as warnings with event id 0 and not passed on to the
				// notifier.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
			#endregion Try
		}
		#endregion UserCode
   }
}
