/*
 * Turns each change notification into one of two numbered alarm-service events, chosen by the
 * bound boolean Value and tagged with the bound Name string. The host must call _KrugScriptLoad
 * first: it stores the module and client, resolves both bindings by fixed GUIDs, and passes this
 * instance to Advise for each start-script argument. _Stop reverses that with Unadvise.
 */
using System;
using System.Windows.Forms;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Metadata;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Shell;
using Krug.ObjectModel.AlarmServiceInterfaces;
using System.Diagnostics;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.Alarms;
using Krug.ObjectModel.AlarmAggregation;

using Krug.Tools.GED;
using Krug.Tools.Logging;
using Krug.Tools.Math;
using Krug.Tools.Recipes;
using Krug.Tools.Scripting.Library;
using Krug.Tools.TagQueries;
using Krug.Tools.Timers;
using Krug.Tools.DateTimeExtended;
using Krug.ObjectModel.ScriptManaging;

namespace Draneza
{   			
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {   		
	    
        /// <summary>
        /// Both are assigned only in _KrugScriptLoad. _Stop and OnAttributeChanged dereference
        /// them, so neither may run before loading.
        /// </summary>
        ScriptDescriptor Client;
        ScriptModule Module;
    	#region GENERATED CODE
        BoundValue _Name;
        ///<summary>
        ///Полное имя датчика
        ///</summary>
        public  string Name 
        {
            get 
            {
               // An unbound name yields the string of a fresh String-typed AttributeValue instead
               // of an exception. Value's getter does the same with a Boolean-typed one.
               if (_Name == null)
               {
                   return (new AttributeValue(AttributeValue.TypeCode.String)).AsString;
               }
               return _Name.GetValue().AsString;
            }
            set
            {
            	if (_Name != null)
            		_Name.SetValue(new AttributeValue(value));
            }
            
        }
    
        BoundValue _Value;
        ///<summary>
        ///Значение, при котором звучит клаксон
        ///</summary>
        public  bool Value
        {
            get
            {
               if (_Value == null)
               {
                   return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean;
               }
               return _Value.GetValue().AsBoolean;
            }
        }


        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // This cast and the ArgumentEngine casts below throw InvalidCastException on other
            // types, which aborts the load before anything is advised.
            Client = (ScriptDescriptor)module.Client;        
        	    _Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b7474913-5e47-47f8-97f7-173167285d6e"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bbfd5f7e-ef68-4749-8ef3-8dfa8a1a2c8b"));
        
        	    // Advise needs both IsStartScript and a resolved binding. A non-start-script
        	    // argument is still read through the properties, but this instance is not
        	    // registered with it.
        	    if (Module.ArgumentEngine.GetArgument(new Guid("b7474913-5e47-47f8-97f7-173167285d6e")).IsStartScript &&
        	        _Name != null)
        		    _Name.Advise(this);
        
        	    if (Module.ArgumentEngine.GetArgument(new Guid("bbfd5f7e-ef68-4749-8ef3-8dfa8a1a2c8b")).IsStartScript &&
        	        _Value != null)
        		    _Value.Advise(this);                
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            // Uses the same GUID and null test as the load, so Unadvise matches the earlier Advise
            // while IsStartScript gives the same answer. User stop code runs before it.
            if (Module.ArgumentEngine.GetArgument(new Guid("b7474913-5e47-47f8-97f7-173167285d6e")).IsStartScript&&
                _Name != null)
                _Name.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("bbfd5f7e-ef68-4749-8ef3-8dfa8a1a2c8b")).IsStartScript&&
                _Value != null)
                _Value.Unadvise(this);
        }
        #endregion

        //Пользовательский код
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        //Событие при изменении значения Value
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // sender is ignored, so an advised Name change also fires an event. For example,
                // Value true sends code 39 and false sends 40, each with the current Name and an
                // empty third argument.
                if (Value)
                {
                    AlarmServiceHelper.SendEvent(Client, Name, "", 39);                    
                }
                else
                {
                    AlarmServiceHelper.SendEvent(Client, Name, "", 40);                                        
                }
            }
            catch (Exception e)
            {
                // Exceptions from the reads or from SendEvent are logged as warnings with id 0 and
                // are not rethrown.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }      		
}
