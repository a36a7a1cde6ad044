using System;
using Krug.ObjectModel;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.Enums;
using Krug.Shell.WpfShell.Controls.Visual.Charts.Trends;
using Krug.Shell.WpfShell.Controls.Visual.Charts.Trends.DataSource;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Documents;
using Krug.Tools.Enums;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Extensions;
using Krug.Tools.Scripting.Providers;
using Krug.Tools.Services;

namespace Kruge8251fb1a4d24d62b05a5affd5ccc873 {
    /// <summary>
    /// Объект, выполняющий пользовательский код сценариев, основных и обработчиков событий.
    /// 
    /// Объекты, принадлежащие сценарию:
    /// 
    /// Value - ScriptModule.CRAlarmWithMessage, Условие
    /// Value1 - ScriptModule.OR, Сработка тревоги
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        ScriptDescriptor Client;
        ScriptModule Module;
        
        BoundValue _Name;
        public string Name
        {
            get
            {
                // An unbound name reads as a fresh String attribute value rather than throwing.
                return _Name == null ? new AttributeValue(AttributeValue.TypeCode.String).AsString : _Name.GetValue().AsString;
            }
            set
            {
                if (_Name != null) _Name.SetValue(new AttributeValue(value));
            }
        }
        BoundValue _Value;
        public bool Value
        {
            get
            {
                return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
        }
        
        
        /// <summary>
        /// Метод, который вызывается непосредственно перед вызовом метода _RunProcess.
        /// Объявите локальные переменные, необходимые для сценария.
        /// Реализуйте обработку пользовательских методов. Такие методы не будут зарегистрированы в Инструментальном средстве, но смогут быть вызваны другими
        /// методами и сценариями.
        /// Добавьте код инициализации объектов, не принадлежащих данному компоненту, в методе _StartUserCode.
        /// </summary>
        /// <param name="module">Экземпляр компонента, выполняющий данный сценарий.</param>
        public void _KrugScriptLoad(ScriptModule module) {
            Module = module;
            Client = (ScriptDescriptor)module.Client;
            _Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("826ea7c2-7ff7-4792-bc03-7c1ce39c649e"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("fa8b4127-6471-4393-a54b-cf1f4b821d1b"));
            // Name is subscribed when marked IsStartScript, so renaming it re-sends the current
            // state under the new name.
            if (Module.ArgumentEngine.GetArgument(new Guid("826ea7c2-7ff7-4792-bc03-7c1ce39c649e")).IsStartScript && _Name != null) _Name.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("fa8b4127-6471-4393-a54b-cf1f4b821d1b")).IsStartScript && _Value != null) _Value.Advise(this);
            _StartUserCode();
        }

        #region Method _StopUserCode

        /// <summary>
        /// Метод, вызываемый непосредственно перед остановкой выполнения сценария или
        /// перекомпиляцией проекта.
        /// Вызывает метод _StopUserCode, в котором объект может реализовать код деинициализации объектов, не 
        /// принадлежащих данному компоненту.
        /// Все подключения к DDE-серверу, установленные в методе _StartUserCode, будут закрыты автоматически.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("826ea7c2-7ff7-4792-bc03-7c1ce39c649e")).IsStartScript && _Name != null) _Name.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("fa8b4127-6471-4393-a54b-cf1f4b821d1b")).IsStartScript && _Value != null) _Value.Unadvise(this);
        }

        #endregion

        #region Method _StartUserCode

        private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		#endregion

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Raises the named alarm event while Value is on and returns it to normal when off, with
		/// an empty text and no extra parameters.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// Every change sends an event, including a change of Name or a repeat of the same
				// state, so the alarm service may see the same state more than once.
				if (Value)
				{
					// The state is passed as the integer of AlarmStates.Alarm, as SendEvent takes
					// an int.
					AlarmServiceHelper.SendEvent(Client, Name, string.Empty, (int)AlarmStates.Alarm, /*Parameters*/ new object[0]);
				}
				else
				{
					AlarmServiceHelper.SendEvent(Client, Name, string.Empty, (int)AlarmStates.Normal, /*Parameters*/ new object[0]);
				}
			}
			catch (Exception ex)
			{
				// A failed send is logged as a warning and dropped; the next change tries again.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}
}
