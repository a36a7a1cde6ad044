/*
 * A script object the host drives through a module: _KrugScriptLoad takes its descriptor and two
 * bound values, looked up by fixed GUIDs, from the module's argument engine. It subscribes itself
 * for changes to each value whose argument is flagged IsStartScript, then runs the empty start
 * hook. On each notification OnAttributeChanged reads the boolean Value and passes the string Name
 * to AlarmServiceHelper.SendEvent with one of two codes. _Stop runs the stop hook and unsubscribes
 * with the same checks. _KrugScriptLoad must run first because it assigns Module and Client.
 */
using System;
using System.Runtime.InteropServices;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.Tools.Logging;
using Krug.Tools;
using System.Timers;

namespace Krug68ad4c5174554324a3e8b42621bd6e2b //29
{
    /// <summary>
    /// Because the class derives from MarshalByRefObject, a caller in another application domain
    /// reaches this instance through a proxy rather than a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
    {
        #region Generated

        /// <summary>
        /// Both fields stay null until _KrugScriptLoad assigns them, and _Stop and
        /// OnAttributeChanged use them.
        /// </summary>
        Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Binding.BoundValue _Name;    //Доступ к переменной 'Инф аварии СМ'
        private Krug.Tools.Binding.BoundValue _Value;   //Доступ к переменной 'Информ аварии'


        public string Name  //Доступ к переменной 'Инф аварии СМ'
            {
            get
                {
                // When the name is unbound, the getter returns the string form of a new
                // AttributeValue built from a fixed type code rather than null.
                return _Name != null ? _Name.GetValue().AsString : new Krug.Tools.AttributeValue((Krug.Tools.AttributeValue.TypeCode)0x0000000A).AsString;
                }
            set
                {
                // Writes made while unbound are dropped without an error.
                if (_Name != null)
                    _Name.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        public bool Value   //Доступ к переменной 'Информ аварии'
            {
            get
                {
                // An unbound value reads as false, so the callback takes the else branch.
                return _Value != null ? _Value.GetValue().AsBoolean : false;
                }
            }

        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
            {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            // The cast throws if the engine is not an ArgumentEngineWithBoundValues. A null result
            // is allowed and is checked before every use.
            _Name = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("be52b4ea-a316-41fe-a185-56e0917b411c"));
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7773e80c-c53e-4e42-99bf-3ffbed086c74"));
            // GetArgument must return an argument for this GUID, or the IsStartScript read throws.
            if (Module.ArgumentEngine.GetArgument(new Guid("be52b4ea-a316-41fe-a185-56e0917b411c")).IsStartScript && _Name != null)
                _Name.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Инф аварии СМ'
            if (Module.ArgumentEngine.GetArgument(new Guid("7773e80c-c53e-4e42-99bf-3ffbed086c74")).IsStartScript && _Value != null)
                _Value.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Информ аварии'
            _StartUserCode();
            }


        public void _Stop()
            {
            _StopUserCode();
            // The checks repeat the load conditions, so this unsubscribes what was subscribed as
            // long as IsStartScript and the bindings are unchanged.
            if (Module.ArgumentEngine.GetArgument(new Guid("be52b4ea-a316-41fe-a185-56e0917b411c")).IsStartScript && _Name != null)
                _Name.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Инф аварии СМ'
            if (Module.ArgumentEngine.GetArgument(new Guid("7773e80c-c53e-4e42-99bf-3ffbed086c74")).IsStartScript && _Value != null)
                _Value.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Информ аварии'
            }
        #endregion

        #region 679599a571f64604bc3699756c47cab1(Стартуем пользовательский код)

        private void _StartUserCode()
            {
            try
                {
                }
            catch (Exception ex)
                {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion

        #region 07f8cb7c372e4e0084c031bacc1aadea(Заглушаем пользовательский код)

        private void _StopUserCode()
            {
            try
                {
                }
            catch (Exception ex)
                {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion

        #region 0750149a7d6044e415fe73e2ac82ca36(1 == 1)


        /// <summary>
        /// The sender is ignored and the current state is re-read. For example, a change to Name
        /// while Value is true sends code 13 again with the new name.
        /// </summary>
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) //Информ аварии
            {
            try
                {
                if (Value == true)
                    {
                    //Send the information event.
                    AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 13);
                    }
                else
                    {
                    //Send the information complete event.
                    AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 14);
                    }
                }
            catch (Exception ex)
                {
                // The exception is logged as a warning and not rethrown, so it never reaches the
                // code that raised the notification.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion




        }
}
