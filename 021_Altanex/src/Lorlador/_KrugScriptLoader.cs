/*
 * Keeps a bound boolean output, Value8, equal to the logical OR of eight bound boolean inputs,
 * Value through Value7. Loading resolves all nine arguments by fixed GUIDs and subscribes to
 * change notifications for each one flagged as a start-script argument; the start and stop hooks
 * are empty. Any notification runs OnAttributeChanged, which reads all eight inputs afresh,
 * whichever argument fired, and writes the result back through the Value8 setter. _Stop removes
 * the subscriptions using the same tests applied at load.
 */
using System;
#line hidden
using System.Diagnostics;
using System.Drawing.Design;
using System.Data;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Timers;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Data;
using Krug.Tools.Hardware;
using Krug.Tools.Properties;
using Krug.Tools.Device;
using Krug.Tools.Drawing;
using Krug.Tools.Geometry;
using Krug.Tools.Graph;
using Krug.Tools.InterfaceObjectPlugin;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel;
using Krug.ObjectModel.CustomerVariables.Events;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces; 

namespace Lorlador {
#region Script Loader

public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
{

		#region fields
		
		// Объекты модели
		private ScriptDescriptor Client;
		private ScriptModule Module;
		
		// Аргументы
		
	#region  аргумента "11" 
	private BoundValue _Value;
	public Boolean Value
	{
		get{
#line 8812 
	// An unbound input reads as the Boolean default of a fresh AttributeValue, so it takes part in
	// the OR with that value instead of throwing.
	if (_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value.GetValue().AsBoolean;
 
		}
	}
	#endregion
	
	#region  аргумента "12" 
	private BoundValue _Value1;
	public Boolean Value1
	{
		get{
#line 8812 
	// Each input getter queries its binding on every read, so the handler always combines current
	// values, never cached ones.
	if (_Value1 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value1.GetValue().AsBoolean;
 
		}
	}
	#endregion
	
	#region  аргумента "13" 
	private BoundValue _Value2;
	public Boolean Value2
	{
		get{
#line 8812 
	if (_Value2 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value2.GetValue().AsBoolean;
 
		}
	}
	#endregion
	
	#region  аргумента "21" 
	private BoundValue _Value3;
	public Boolean Value3
	{
		get{
#line 8812 
	if (_Value3 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value3.GetValue().AsBoolean;
 
		}
	}
	#endregion
	
	#region  аргумента "22" 
	private BoundValue _Value4;
	public Boolean Value4
	{
		get{
#line 8812 
	if (_Value4 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value4.GetValue().AsBoolean;
 
		}
	}
	#endregion
	
	#region  аргумента "23" 
	private BoundValue _Value5;
	public Boolean Value5
	{
		get{
#line 8812 
	if (_Value5 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value5.GetValue().AsBoolean;
 
		}
	}
	#endregion
	
	#region  аргумента "31" 
	private BoundValue _Value6;
	public Boolean Value6
	{
		get{
#line 8812 
	if (_Value6 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value6.GetValue().AsBoolean;
 
		}
	}
	#endregion
	
	#region  аргумента "32" 
	private BoundValue _Value7;
	public Boolean Value7
	{
		get{
#line 8812 
	if (_Value7 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value7.GetValue().AsBoolean;
 
		}
	}
	#endregion
	
	#region  аргумента "общая" 
	/// <summary>
	/// Value8 alone has a setter, which makes it the value this script writes; the handler never
	/// reads it.
	/// </summary>
	private BoundValue _Value8;
	public Boolean Value8
	{
		get{
#line 8812 
	if (_Value8 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value8.GetValue().AsBoolean;
 
		}
		set{
#line 8821 
	// If the output argument is unbound, the computed result is discarded without error.
	if (_Value8 != null) _Value8.SetValue( new AttributeValue(value)); 
		}
	}
	#endregion
		
		
		#endregion fields
		
		#region Script Members
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			// The cast throws if the module's client is not a ScriptDescriptor, and in that case
			// no argument gets bound.
			Client = (ScriptDescriptor)module.Client;
			

#line 8821 
	// All nine lookups finish before any Advise, so each subscription test finds its field already
	// set.
	_Value=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("62c662c7-1788-41fd-ba00-67a4c77da286"));
	_Value1=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bf986a0d-de5b-4769-8448-0b606ac95a03"));
	_Value2=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("54352f9d-89e5-48cf-ae3b-26dfc7b8a870"));
	_Value3=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a179940a-ff62-4f5d-8281-8e75f09caa40"));
	_Value4=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("81ff9d54-0e70-46e1-b2c0-86da65ff528b"));
	_Value5=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("79eed8c3-8f31-4ad4-9ae3-067f037609ca"));
	_Value6=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a6ebe809-3297-45ac-a7e9-6f67dda58a17"));
	_Value7=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c87bbbaa-1436-45af-9195-723c2c1e4425"));
	_Value8=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7fb9047b-c89c-4a07-a765-a14a76cb4153"));
	// Each input is subscribed on its own terms; an argument that is not flagged IsStartScript or
	// is unbound is still read by the handler but does not itself trigger it.
	if ( Module.ArgumentEngine.GetArgument(new Guid("62c662c7-1788-41fd-ba00-67a4c77da286")).IsStartScript&&_Value!=null) _Value.Advise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("bf986a0d-de5b-4769-8448-0b606ac95a03")).IsStartScript&&_Value1!=null) _Value1.Advise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("54352f9d-89e5-48cf-ae3b-26dfc7b8a870")).IsStartScript&&_Value2!=null) _Value2.Advise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("a179940a-ff62-4f5d-8281-8e75f09caa40")).IsStartScript&&_Value3!=null) _Value3.Advise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("81ff9d54-0e70-46e1-b2c0-86da65ff528b")).IsStartScript&&_Value4!=null) _Value4.Advise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("79eed8c3-8f31-4ad4-9ae3-067f037609ca")).IsStartScript&&_Value5!=null) _Value5.Advise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("a6ebe809-3297-45ac-a7e9-6f67dda58a17")).IsStartScript&&_Value6!=null) _Value6.Advise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("c87bbbaa-1436-45af-9195-723c2c1e4425")).IsStartScript&&_Value7!=null) _Value7.Advise( this );
	// If Value8 is also flagged and bound, its notifications run the handler as well, which then
	// recomputes the output from the inputs.
	if ( Module.ArgumentEngine.GetArgument(new Guid("7fb9047b-c89c-4a07-a765-a14a76cb4153")).IsStartScript&&_Value8!=null) _Value8.Advise( this );

			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();

#line 8821 
	// These mirror the load-time conditions, so only the subscriptions made there are removed;
	// IsStartScript is queried again rather than remembered.
	if ( Module.ArgumentEngine.GetArgument(new Guid("62c662c7-1788-41fd-ba00-67a4c77da286")).IsStartScript&&_Value!=null) _Value.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("bf986a0d-de5b-4769-8448-0b606ac95a03")).IsStartScript&&_Value1!=null) _Value1.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("54352f9d-89e5-48cf-ae3b-26dfc7b8a870")).IsStartScript&&_Value2!=null) _Value2.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("a179940a-ff62-4f5d-8281-8e75f09caa40")).IsStartScript&&_Value3!=null) _Value3.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("81ff9d54-0e70-46e1-b2c0-86da65ff528b")).IsStartScript&&_Value4!=null) _Value4.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("79eed8c3-8f31-4ad4-9ae3-067f037609ca")).IsStartScript&&_Value5!=null) _Value5.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("a6ebe809-3297-45ac-a7e9-6f67dda58a17")).IsStartScript&&_Value6!=null) _Value6.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("c87bbbaa-1436-45af-9195-723c2c1e4425")).IsStartScript&&_Value7!=null) _Value7.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("7fb9047b-c89c-4a07-a765-a14a76cb4153")).IsStartScript&&_Value8!=null) _Value8.Unadvise( this );

		}

		
		#endregion
		
		#region User code


		private void _StartUserCode()
		{
			try
			{
#line 8826 

#line 8827
 
			}
			catch (Exception ex)
			{
#line 8829 
			 // Exceptions are traced as warnings and not rethrown to the host.
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}
		
		private void _StopUserCode()
		{
			try
			{
#line 8831 

#line 8832
 
			}
			catch (Exception ex)
			{
#line 8834 
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}


		#endregion
		
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
#line 8837 

 // The double negation is the OR of the eight inputs: the condition is false only when every input
 // is false. Example: Value3 true and the rest false makes the inner conjunction false, so the
 // condition is true and Value8 becomes true; with all eight false the inner conjunction is true,
 // so Value8 becomes false.
 if(!(!Value&&!Value1&&!Value2&&!Value3&&!Value4&&!Value5&&!Value6&&!Value7))
    {
       // The result is written on every notification, even when it equals the current output.
       Value8=true;
    }
           else
        {Value8=false; }
 
			}
			catch (Exception ex)
			{
#line 8850 
			 // A failure in reading the inputs or in writing the output is traced as a warning,
			 // and Value8 then keeps its previous value.
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}
}
#endregion Script Loader

}
