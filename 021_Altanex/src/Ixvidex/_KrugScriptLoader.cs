/*
 * Raises an alarm-service event whenever a bound boolean argument changes, and tags the event with
 * a bound name string. The host calls _KrugScriptLoad with a script module, which resolves both
 * arguments by fixed GUIDs, subscribes to change notifications for each one flagged as a
 * start-script argument, and then runs the empty start hook. Each notification reaches
 * OnAttributeChanged, which reads Value and Name afresh and sends event code 79 when Value is true
 * or 80 when it is false. _Stop runs the empty stop hook and then removes the same subscriptions.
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

namespace Ixvidex {
#region Script Loader

public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
{

		#region fields
		
		// Объекты модели
		private ScriptDescriptor Client;
		private ScriptModule Module;
		
		// Аргументы
		
	#region  аргумента "Имя" 
	private BoundValue _Name;
	public String Name
	{
		get{
#line 7021 
	// With no binding, this returns the String-typed default of a fresh AttributeValue; otherwise
	// it reads the bound value on every access.
	if (_Name == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.String).AsString;
	else return _Name.GetValue().AsString;
 
		}
		set{
#line 7027 
	// A write is ignored when the argument was not bound.
	if (_Name != null) _Name.SetValue( new AttributeValue(value)); 
		}
	}
	#endregion
	
	#region  аргумента "Значение" 
	private BoundValue _Value;
	public Boolean Value
	{
		get{
#line 7021 
	if (_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value.GetValue().AsBoolean;
 
		}
	}
	#endregion
		
		
		#endregion fields
		
		#region Script Members
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			// The cast throws if the module's client is not a ScriptDescriptor, and in that case
			// neither argument gets bound.
			Client = (ScriptDescriptor)module.Client;
			

#line 7027 
	// Both lookups precede the Advise calls, which test these fields for null.
	_Name=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c85ea01f-f050-4cd4-93ea-382abb6ff321"));
	_Value=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bafa8d78-ef68-4899-93ad-10ec2d8f5319"));
	// A subscription is made only when the argument is flagged IsStartScript and was bound, so a
	// change to Name as well as to Value can run the handler.
	if ( Module.ArgumentEngine.GetArgument(new Guid("c85ea01f-f050-4cd4-93ea-382abb6ff321")).IsStartScript&&_Name!=null) _Name.Advise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("bafa8d78-ef68-4899-93ad-10ec2d8f5319")).IsStartScript&&_Value!=null) _Value.Advise( this );

			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();

#line 7027 
	// This repeats the load-time test so each Advise is undone, and it runs after the stop hook.
	if ( Module.ArgumentEngine.GetArgument(new Guid("c85ea01f-f050-4cd4-93ea-382abb6ff321")).IsStartScript&&_Name!=null) _Name.Unadvise( this );
	if ( Module.ArgumentEngine.GetArgument(new Guid("bafa8d78-ef68-4899-93ad-10ec2d8f5319")).IsStartScript&&_Value!=null) _Value.Unadvise( this );

		}

		
		#endregion
		
		#region User code


		private void _StartUserCode()
		{
			try
			{
#line 7032 

#line 7033
 
			}
			catch (Exception ex)
			{
#line 7035 
			 // Exceptions are traced as warnings and not rethrown to the host.
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}
		
		private void _StopUserCode()
		{
			try
			{
#line 7037 

#line 7038
 
			}
			catch (Exception ex)
			{
#line 7040 
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}


		#endregion
		
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
#line 7043 

 // Value is read fresh rather than from sender, so the event matches the current state whichever
 // argument changed.
 if (Value)
  {
    // Code 79 goes with true and 80 with false; the message is empty and no parameters are passed.
    AlarmServiceHelper.SendEvent(Client,this.Name,string.Empty,79, new object[]{});
  }
else
  {
    AlarmServiceHelper.SendEvent(Client,this.Name,string.Empty,80, new object[]{});
}
 
			}
			catch (Exception ex)
			{
#line 7056 
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}
}
#endregion Script Loader

}
