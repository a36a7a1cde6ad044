/*
 * Keeps one output flag equal to "none of eight input flags is set". At load the script gets nine
 * bound values from the argument engine by GUID and subscribes itself to the ones whose arguments
 * are marked to start the script. Any notification re-reads all eight inputs in OnAttributeChanged
 * and writes the result into the ninth value. _Stop drops the same subscriptions, so
 * _KrugScriptLoad must have run first.
 */
using System;
using Krug.Tools;
using Krug.Scada.Core.BoundValues;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Diagnostics;
using System.Timers;
using Krug.Tools.Logging;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;

namespace Quamelor
{
	/// <summary>
	/// Класс исполняемого скрипта
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
	{
		/// <summary>
		/// Cast from module.Client at load; nothing else in this class reads it.
		/// </summary>
		ScriptDescriptor Client;
		/// <summary>
		/// Kept from load so _Stop can query the same argument flags; calling _Stop before
		/// _KrugScriptLoad throws a NullReferenceException here.
		/// </summary>
		Krug.Tools.Scripting.ScriptModule Module;
		
		/// <summary>
		/// _Value through _Value7 are the eight inputs; each stays null if the engine has no bound
		/// value for its GUID.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Value;
		
		Krug.Tools.Binding.BoundValue _Value1;
		
		Krug.Tools.Binding.BoundValue _Value2;
		
		Krug.Tools.Binding.BoundValue _Value3;
		
		Krug.Tools.Binding.BoundValue _Value4;
		
		Krug.Tools.Binding.BoundValue _Value5;
		
		Krug.Tools.Binding.BoundValue _Value6;
		
		Krug.Tools.Binding.BoundValue _Value7;
		
		/// <summary>
		/// The output value, and the only one this script writes.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Value8;
		
		[ScriptArgument(05, "ЭП01-ТВ01.Причина")]
		public bool Value
		{
			get
			{
				// With no bound value, the getter returns whatever a freshly created Boolean
				// AttributeValue reports, not a live reading.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(06, "ЭП02-ТВ01.Причина")]
		public bool Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value1.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(07, "ЭП03-ТВ01.Причина")]
		public bool Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value2.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(08, "ЭП04-ТВ01.Причина")]
		public bool Value3
		{
			get
			{
				if (_Value3 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value3.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(09, "ЭП05-ТВ01.Причина")]
		public bool Value4
		{
			get
			{
				if (_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value4.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(10, "ЭП06-ТВ01.Причина")]
		public bool Value5
		{
			get
			{
				if (_Value5 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value5.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(11, "ЭП07-ТВ01.Причина")]
		public bool Value6
		{
			get
			{
				if (_Value6 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value6.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(12, "ЭП08-ТВ01.Причина")]
		public bool Value7
		{
			get
			{
				if (_Value7 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value7.GetValue().AsBoolean;
			}
		}
		
		/// <summary>
		/// Value8 alone has a setter, which OnAttributeChanged uses to publish the combined result.
		/// </summary>
		[ScriptArgument(13, "ЭП09-ТВ01.Причина")]
		public bool Value8
		{
			get
			{
				if (_Value8 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value8.GetValue().AsBoolean;
			}
			set
			{
				// When the output is not bound, the write is dropped without an exception.
				if (_Value8 != null)
					_Value8.SetValue(new AttributeValue(value));
			}
		}
		
		/// <summary>
		/// Вызывается перед запуском скрипта.
		/// </summary>
		/// <param name="module">
		/// Класс, в котором содержатся данные о текущем запуске скрипта.
		/// Например, в свойстве ArgumentEngine содержатся значения всех аргументов скрипта. 
		/// Кроме того, этот класс содержит методы для взаимодействия со скриптом:
		/// _PrintLine(string format, params object[] args) - аналогична string.Format, пишет протокол работы скрипта в окно редактора скрипта.
		/// _Compile() - компилирует текущий текст скрипта. Возвращает false, если компиляция завершилась с ошибкой.
		/// _StartScript() - вызывает запуск текущего текста скрипта.
		/// _GetLastException() - возвращает последнее исключение, возникшее при запуске скрипта.
		/// </param>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)	//	Функция вызывается при инициализации скрипта.
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			// The cast requires the engine to be an ArgumentEngineWithBoundValues; otherwise an
			// InvalidCastException ends the load before any subscription.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("cc9558a2-7e01-4eb1-a058-e2c5147e7f17"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c29dc8b4-76f9-471b-ab8f-19b131c340a6"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("aa7d0dbf-c2f0-449a-af71-0add7f5673ae"));
			_Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2f42a076-14eb-4e42-a165-189516c04dd7"));
			_Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c4395ff1-f076-4960-ab61-d619f00d17ee"));
			_Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("457dc84a-0bdc-4d53-8366-6105aa4d8d89"));
			_Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("820a6e94-cfaa-4a66-a222-f3628cd9cc62"));
			_Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b0f75cfe-acd6-4f26-8d8a-5f75415eba0e"));
			_Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("004af13c-26af-4e3e-9948-876d055e544d"));
			
			// Only arguments flagged IsStartScript and actually bound get a subscription, and each
			// one routes its changes into OnAttributeChanged.
			if( Module.ArgumentEngine.GetArgument(new Guid("cc9558a2-7e01-4eb1-a058-e2c5147e7f17")).IsStartScript
				&& _Value != null )
					_Value.Advise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("c29dc8b4-76f9-471b-ab8f-19b131c340a6")).IsStartScript
				&& _Value1 != null )
					_Value1.Advise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("aa7d0dbf-c2f0-449a-af71-0add7f5673ae")).IsStartScript
				&& _Value2 != null )
					_Value2.Advise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("2f42a076-14eb-4e42-a165-189516c04dd7")).IsStartScript
				&& _Value3 != null )
					_Value3.Advise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("c4395ff1-f076-4960-ab61-d619f00d17ee")).IsStartScript
				&& _Value4 != null )
					_Value4.Advise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("457dc84a-0bdc-4d53-8366-6105aa4d8d89")).IsStartScript
				&& _Value5 != null )
					_Value5.Advise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("820a6e94-cfaa-4a66-a222-f3628cd9cc62")).IsStartScript
				&& _Value6 != null )
					_Value6.Advise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("b0f75cfe-acd6-4f26-8d8a-5f75415eba0e")).IsStartScript
				&& _Value7 != null )
					_Value7.Advise(this);
			
			// The output is subscribed under the same rule as the inputs, so if its argument is
			// flagged, its own changes also reach OnAttributeChanged.
			if( Module.ArgumentEngine.GetArgument(new Guid("004af13c-26af-4e3e-9948-876d055e544d")).IsStartScript
				&& _Value8 != null )
					_Value8.Advise(this);
			
			// User start code runs after all subscriptions are in place; here the hook holds no
			// statements.
			_StartUserCode();
		}
		
		/// <summary>
		/// Called by the host to shut the script down; it undoes what _KrugScriptLoad set up.
		/// </summary>
		public void _Stop()
		{
			// User stop code runs while notifications can still arrive, before any subscription is
			// removed.
			_StopUserCode();
			
			// Each condition mirrors its counterpart in _KrugScriptLoad, so only values that were
			// advised are unadvised.
			if( Module.ArgumentEngine.GetArgument(new Guid("cc9558a2-7e01-4eb1-a058-e2c5147e7f17")).IsStartScript
				&& _Value != null )
					_Value.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("c29dc8b4-76f9-471b-ab8f-19b131c340a6")).IsStartScript
				&& _Value1 != null )
					_Value1.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("aa7d0dbf-c2f0-449a-af71-0add7f5673ae")).IsStartScript
				&& _Value2 != null )
					_Value2.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("2f42a076-14eb-4e42-a165-189516c04dd7")).IsStartScript
				&& _Value3 != null )
					_Value3.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("c4395ff1-f076-4960-ab61-d619f00d17ee")).IsStartScript
				&& _Value4 != null )
					_Value4.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("457dc84a-0bdc-4d53-8366-6105aa4d8d89")).IsStartScript
				&& _Value5 != null )
					_Value5.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("820a6e94-cfaa-4a66-a222-f3628cd9cc62")).IsStartScript
				&& _Value6 != null )
					_Value6.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("b0f75cfe-acd6-4f26-8d8a-5f75415eba0e")).IsStartScript
				&& _Value7 != null )
					_Value7.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("004af13c-26af-4e3e-9948-876d055e544d")).IsStartScript
				&& _Value8 != null )
					_Value8.Unadvise(this);
			
		}
#region UserSource
		/// <summary>
		/// Start and stop hooks hold no statements; anything added inside the try is logged as a
		/// warning on failure instead of breaking load or stop.
		/// </summary>
		private void _StartUserCode()
		{
			try {
// =    Ваш код здесь.    ========================
			} catch (Exception ex) {
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}

		private void _StopUserCode()
		{
			try {
// =    Ваш код здесь.    ========================
			} catch (Exception ex) {
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}
#endregion
		/// <summary>
		/// Handles change notifications from every advised value, inputs and output alike.
		/// </summary>
		public void OnAttributeChanged( Krug.Tools.Binding.BoundValue sender )
		{
			// The sender is ignored and all eight inputs are read again, so the result never
			// depends on which value changed or in what order.
			try {
				// =    Ваш код здесь.    ========================
				if( !Value && !Value1 && !Value2 && !Value3 && !Value4 && !Value5 && !Value6 && !Value7 )
				{
					// Example: all eight inputs false gives Value8 = true.
					Value8 = true;
				}
				else
				{
					// Example: Value3 true and the other inputs false gives Value8 = false; one
					// set input is enough.
					Value8 = false;
				}
				
				
				
				// =    Конец кода.    ========================
			} catch (Exception ex) {
				// If a getter throws, the setter is never reached and Value8 keeps its previous
				// value.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}
	}
}
