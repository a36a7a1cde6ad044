/*
 * Turns a boolean attribute into alarm-service Start and Stop events labelled with a string
 * attribute. The host calls _KrugScriptLoad with a ScriptModule. Load resolves both attributes by
 * fixed GUIDs into BoundValue fields, subscribes this object to those whose argument is marked
 * IsStartScript, and then runs the start hook. _Stop runs the stop hook and removes the same
 * subscriptions. Each change notification reaches OnAttributeChanged, which reads the current
 * Value and Name through the properties and sends one event for the stored Client.
 */
namespace Galtario
{
    /// <summary>
    /// The MarshalByRefObject base means a caller in another application domain reaches this
    /// instance through a proxy. IStandartScript and IValueChangedCallback give the host its load,
    /// stop and change entry points.
    /// </summary>
    public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Binding.IValueChangedCallback, global::Krug.Tools.Scripting.IStandartScript
    {
        global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        global::Krug.Tools.Scripting.ScriptModule Module;
        #region предопределённые глобальные переменные
        #region string _Name
        global::Krug.Tools.Binding.BoundValue _Name;
        public string Name
        {
            get
            {
                // When the attribute is unbound, returns the AsString of a new String-typed
                // AttributeValue instead of throwing.
                if (_Name == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.String).AsString;
                else return _Name.GetValue().AsString;
            }
            set
            {
                // A write to an unbound Name is dropped without error.
                if (_Name != null) _Name.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value
        global::Krug.Tools.Binding.BoundValue _Value;
        public bool Value
        {
            get
            {
                if (_Value == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value.GetValue().AsBoolean;
            }
        }
        #endregion
        #endregion
        public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            // Client is passed unchanged to every SendEvent call, so it has to be set before the
            // first notification can be handled.
            Client = (global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            #region связывание атрибутов
            _Name = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("65e6f543-a332-4abb-8304-a9bcb30183f3"));
            _Value = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("bf0c963d-0007-436c-8df2-9fd6351d6cfa"));
            // Subscribes only if the argument is marked IsStartScript and the binding exists; once
            // subscribed, changes to either attribute reach OnAttributeChanged.
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("65e6f543-a332-4abb-8304-a9bcb30183f3")).IsStartScript == true && _Name != null) _Name.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("bf0c963d-0007-436c-8df2-9fd6351d6cfa")).IsStartScript == true && _Value != null) _Value.Advise(this);
            #endregion
            _StartUserCode();
        }
        /// <summary>
        /// Needs a prior load because Module is dereferenced here. Unsubscribes under the same
        /// tests that load used to subscribe.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            #region разрушение связывания атрибутов
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("65e6f543-a332-4abb-8304-a9bcb30183f3")).IsStartScript == true && _Name != null) _Name.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("bf0c963d-0007-436c-8df2-9fd6351d6cfa")).IsStartScript == true && _Value != null) _Value.Unadvise(this);
            #endregion
        }
        void _StartUserCode()
        {
            try
            {
            }
            catch (global::System.Exception e)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        void _StopUserCode()
        {
            try
            {
            }
            catch (global::System.Exception e)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        /// <summary>
        /// Событие, возникающее при измении атрибута
        /// </summary>
        public void OnAttributeChanged(global::Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
                // Sender is ignored, so a change to Name also sends an event, chosen by the
                // current Value. For example, when Value is true, Start is sent with the current
                // Name and an empty third argument.
                if (Value)
                {
                    global::Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, string.Empty, global::Krug.ObjectModel.AlarmServiceInterfaces.EventTypeCode.Start);
                }
                else
                {
                    global::Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, string.Empty, global::Krug.ObjectModel.AlarmServiceInterfaces.EventTypeCode.Stop);
                }
            }
            catch (global::System.Exception e)
            {
                // Failures while reading the attributes or sending the event are traced as a
                // Warning and are not rethrown to the notifier.
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
