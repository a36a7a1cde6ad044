/*
 * Latches one boolean output from eight boolean inputs. Whenever a subscribed input reports a
 * change and any of Value through Value7 is true, Value8 is written true. The handler has no
 * branch that writes false, so once set here, Value8 stays true even after all inputs return to
 * false. _KrugScriptLoad resolves the bound values by GUID, advises those whose argument is
 * flagged IsStartScript, then runs _StartUserCode. _Stop runs _StopUserCode and unadvises under
 * the same conditions, so it relies on Module from an earlier load.
 */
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

namespace Krug96f7a41687534092be37b43ef895bf65 {
    /// <summary>
    /// Объект, выполняющий пользовательский код сценариев, основных и обработчиков событий.
    /// 
    /// Объекты, принадлежащие сценарию:
    /// 
    /// Value - synchro.Alarm, Параметр поворота ПСА достиг уставки.Тревоги
    /// Value1 - synchro.Alarm, Синхронный двигатель 1-го каскада была остановлена во вре поворотом лопахт.Тревоги
    /// Value2 - synchro.Warning, Осевая вершина оборотов ротора 1-го каскада МПЦ.Предупреждения
    /// Value3 - synchro.Warning, Радиальная вершина оборотов ротора 1-го каскада МПЦ.Предупреждения
    /// Value4 - synchro.Warning, Осевая вершина оборотов ротора 2-го и 3-го каскада МПЦ.Предупреждения
    /// Value5 - synchro.Warning, Радиальная вершина оборотов ротора 2-го и 3-го каскада МПЦ.Предупреждения
    /// Value6 - synchro.Warning, Вторчиный контур пароконденсатора.Предупреждения
    /// Value7 - synchro, ODNOVREM.Тревоги
    /// Value8 - synchro, Пускается СБ.Тревоги
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        ScriptDescriptor Client;
        /// <summary>
        /// Assigned only in _KrugScriptLoad; _Stop dereferences it, so calling _Stop before a load
        /// throws NullReferenceException.
        /// </summary>
        ScriptModule Module;
        
        /// <summary>
        /// Stays null before load, or when the engine has no bound value for its GUID; the getters
        /// guard against that.
        /// </summary>
        BoundValue _Value;
        public bool Value
        {
            get
            {
                // An unbound input yields the Boolean of a newly built Boolean AttributeValue; a
                // bound one is read live on every access, not cached.
                return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
        }
        BoundValue _Value1;
        public bool Value1
        {
            get
            {
                return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean;
            }
        }
        BoundValue _Value2;
        public bool Value2
        {
            get
            {
                return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean;
            }
        }
        BoundValue _Value3;
        public bool Value3
        {
            get
            {
                return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean;
            }
        }
        BoundValue _Value4;
        public bool Value4
        {
            get
            {
                return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean;
            }
        }
        BoundValue _Value5;
        public bool Value5
        {
            get
            {
                return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean;
            }
        }
        BoundValue _Value6;
        public bool Value6
        {
            get
            {
                return _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean;
            }
        }
        BoundValue _Value7;
        public bool Value7
        {
            get
            {
                return _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean;
            }
        }
        /// <summary>
        /// Output of the latch; OnAttributeChanged sets it, and the setter does nothing when the
        /// output is unbound.
        /// </summary>
        BoundValue _Value8;
        public bool Value8
        {
            get
            {
                return _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean;
            }
            set
            {
                // A dropped write leaves no trace in the log, so an unbound output fails silently.
                if (_Value8 != null) _Value8.SetValue(new AttributeValue(value));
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
            // Throws InvalidCastException if module.Client is not a ScriptDescriptor, stopping the
            // load before anything is advised.
            Client = (ScriptDescriptor)module.Client;
            // Every field is resolved before any Advise, so if a callback arrives during
            // subscription, the handler finds all inputs assigned rather than null. The cast fails
            // with InvalidCastException if the engine is not an ArgumentEngineWithBoundValues.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e5fbaccf-8e2f-4af4-85e7-c6f77adbf8c3"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3d291a5e-abc3-48fc-91bd-149e55429c51"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ec7aba2d-6552-4f79-8672-44081f59a026"));
            _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("735f5665-367f-436c-8151-5fb144b54375"));
            _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6d03379e-19d1-4f58-a760-f8cd7e105a42"));
            _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1b0fde7f-9325-4024-9edb-013c509022db"));
            _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5bbc93b3-e80f-4f08-99f9-41ed3fada649"));
            _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ad8358e9-eaf1-4946-8d83-8b865fe58538"));
            _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9799c7ce-3a87-4f16-9ca2-6bf0074a085a"));
            // Advised only if its argument is flagged IsStartScript and the bound value exists. An
            // unflagged input is still read when another input fires, but its own changes do not
            // start the handler.
            if (Module.ArgumentEngine.GetArgument(new Guid("e5fbaccf-8e2f-4af4-85e7-c6f77adbf8c3")).IsStartScript && _Value != null) _Value.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("3d291a5e-abc3-48fc-91bd-149e55429c51")).IsStartScript && _Value1 != null) _Value1.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("ec7aba2d-6552-4f79-8672-44081f59a026")).IsStartScript && _Value2 != null) _Value2.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("735f5665-367f-436c-8151-5fb144b54375")).IsStartScript && _Value3 != null) _Value3.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6d03379e-19d1-4f58-a760-f8cd7e105a42")).IsStartScript && _Value4 != null) _Value4.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("1b0fde7f-9325-4024-9edb-013c509022db")).IsStartScript && _Value5 != null) _Value5.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("5bbc93b3-e80f-4f08-99f9-41ed3fada649")).IsStartScript && _Value6 != null) _Value6.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("ad8358e9-eaf1-4946-8d83-8b865fe58538")).IsStartScript && _Value7 != null) _Value7.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("9799c7ce-3a87-4f16-9ca2-6bf0074a085a")).IsStartScript && _Value8 != null) _Value8.Advise(this);
            // Runs after all subscriptions are in place.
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
            // User teardown runs before unsubscribing. The conditions and GUIDs below must stay
            // identical to those in _KrugScriptLoad, or a subscription is left behind or an
            // Unadvise targets one never made.
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("e5fbaccf-8e2f-4af4-85e7-c6f77adbf8c3")).IsStartScript && _Value != null) _Value.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("3d291a5e-abc3-48fc-91bd-149e55429c51")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("ec7aba2d-6552-4f79-8672-44081f59a026")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("735f5665-367f-436c-8151-5fb144b54375")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6d03379e-19d1-4f58-a760-f8cd7e105a42")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("1b0fde7f-9325-4024-9edb-013c509022db")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("5bbc93b3-e80f-4f08-99f9-41ed3fada649")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("ad8358e9-eaf1-4946-8d83-8b865fe58538")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("9799c7ce-3a87-4f16-9ca2-6bf0074a085a")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
        }

        #endregion

        #region Method _StartUserCode

        private void _StartUserCode()
		{
			// Hook for initializing outside objects; exceptions are logged as warnings with event
			// id 0 and swallowed, so loading still finishes.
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
			// Teardown hook; a thrown exception is logged and swallowed so that _Stop still
			// unadvises every bound value.
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Does not look at sender; it re-reads the inputs, so the outcome does not depend on which
		/// one changed.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// The OR stops at the first true input, so later inputs are not read on that call.
				if (Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7)
				{
					// Nothing in this handler writes false. Example: with Value2 true, Value8
					// becomes true. When Value2 later drops to false and the rest are false, this
					// branch is skipped and Value8 keeps true.
					Value8 = true;
				}
			}
			catch (Exception ex)
			{
				// A failure while reading inputs or writing Value8 is logged as a warning and
				// ignored; Value8 keeps its previous value.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}
}
