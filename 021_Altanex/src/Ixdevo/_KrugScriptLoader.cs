/*
 * Forwards a boolean bound value to the alarm service as an event, named by a bound string.
 * _KrugScriptLoad looks up both bindings by argument GUID and registers this object for change
 * callbacks. _Stop takes those registrations away. Each callback rereads the flag and sends one
 * event for the client script descriptor: on the AttentionTobe channel when the flag is true, on
 * AttentionIsOver when it is false.
 */
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.Tags.TagClasses;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using System;
using System.Diagnostics;

namespace Ixdevo
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript, IValueChangedCallback
    {
        ScriptDescriptor Client;
        ScriptModule Module;
        BoundValue _Name;
        BoundValue _Value;

        public string Name
        {
            // With no binding, the getter returns the AsString of a new String-typed
            // AttributeValue rather than null. The setter ignores writes in that case.
            get { return (_Name == null) ? new AttributeValue(AttributeValue.TypeCode.String).AsString : _Name.GetValue().AsString; }
            set { if (_Name != null) _Name.SetValue(new AttributeValue(value)); }
        }
        public bool Value
        {
            // Without a binding this returns the AsBoolean of a new Boolean-typed AttributeValue.
            // There is no setter, so the flag is only read here.
            get { return (_Value == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // The cast throws InvalidCastException if the client is another type, and load then
            // stops before any binding is looked up.
            Client = (ScriptDescriptor)module.Client;
            _Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5383f53c-6be8-4e15-9425-f03d55fad0da"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("eca7a135-69b6-4ad3-888c-a1caad75d312"));
            // The object subscribes only when the argument is flagged IsStartScript and a binding
            // was found. Otherwise the value is still read on demand but never raises
            // OnAttributeChanged.
            if (Module.ArgumentEngine.GetArgument(new Guid("5383f53c-6be8-4e15-9425-f03d55fad0da")).IsStartScript && _Name != null) _Name.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("eca7a135-69b6-4ad3-888c-a1caad75d312")).IsStartScript && _Value != null) _Value.Advise(this);
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            // Unsubscribing uses the same two conditions as the Advise lines, so a binding advised
            // at load is unadvised here.
            if (Module.ArgumentEngine.GetArgument(new Guid("5383f53c-6be8-4e15-9425-f03d55fad0da")).IsStartScript && _Name != null) _Name.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("eca7a135-69b6-4ad3-888c-a1caad75d312")).IsStartScript && _Value != null) _Value.Unadvise(this);
        }

        void _StartUserCode()
        {
            try
            {
            }
            catch (Exception exc)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exc);
            }
        }

        void _StopUserCode()
        {
            try
            {
            }
            catch (Exception exc)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exc);
            }
        }

        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // The flag is reread from its binding, so the event reflects the value at callback
                // time whichever binding raised it; sender is not used.
                if (Value)
                {
                    Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, string.Empty, Krug.ObjectModel.AlarmServiceInterfaces.Chanel.AttentionTobe, new object[] { });
                }
                else
                {
                    Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, string.Empty, Krug.ObjectModel.AlarmServiceInterfaces.Chanel.AttentionIsOver, new object[] { });
                }
            }
            catch (Exception exc)
            {
                // Failures while sending are logged as warnings and swallowed, so they do not
                // travel back into the caller of the callback.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exc);
            }
        }

    } 
} 
