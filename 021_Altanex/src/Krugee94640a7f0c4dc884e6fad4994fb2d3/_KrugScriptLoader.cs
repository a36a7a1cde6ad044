#pragma warning disable 1591

namespace Krugee94640a7f0c4dc884e6fad4994fb2d3
{
	/// <summary>
	/// Класс, загружающий привязки атрибутов для скрипта 'отображениеЯндекс'.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback,
		Krug.Tools.Scripting.IStandartScript
	{
		/// <summary>
		/// Текущий объект Krug.ObjectModel.ScriptManaging.ScriptDescriptor для данного скрипта.
		/// </summary>
		private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client = null;
		/// <summary>
		/// Текущий объект Krug.Tools.Scripting.ScriptModule для данного скрипта.
		/// </summary>
		private Krug.Tools.Scripting.ScriptModule Module = null;

		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'знак-'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'знак-'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value { get { if (_Value == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'z'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value1 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'z'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value1 { get { if (_Value1 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value1.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'z+'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value2 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'z+'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value2 { get { if (_Value2 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value2.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'z-'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value3 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'z-'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value3 { get { if (_Value3 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value3.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'Широта'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value4 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'Широта'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value4 { get { if (_Value4 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value4.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'Широта+'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value5 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'Широта+'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value5 { get { if (_Value5 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value5.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'Широта - '.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value6 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'Широта - '.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value6 { get { if (_Value6 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value6.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'Знак'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value7 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'Знак'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value7 { get { if (_Value7 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value7.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущую привязку атрибута 'Value8' в объекте 'отображениеЯндекс'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value8 = null;
		/// <summary>
		/// Получение или переопределение текущего значения атрибута 'Value8' объекта 'отображениеЯндекс'.
		/// </summary>
		/// <value>
		/// Булево значение, предоставляемое текущей привязкой (или связанное с ней выражением).
		/// </value>
		public bool Value8 { get { if (_Value8 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value8.GetValue().AsBoolean; } set { if (_Value8 != null) _Value8.SetValue(new Krug.Tools.AttributeValue(value)); } }

		/// <summary>
		/// Обеспечивает инициализацию скрипта.
		/// </summary>
		/// <remarks>
		/// Выполняется один раз в начале жизненного цикла загрузки.
		/// </remarks>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			// Module is stored first because _Stop reads Module.ArgumentEngine; if _Stop runs
			// without a completed load, Module is still null and the first check inside _Stop
			// throws.
			Module = module;
			// The cast throws InvalidCastException if the module's client is not a
			// ScriptDescriptor; nothing after this line runs in that case, so no bindings are
			// taken and no handlers are advised.
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

			// GetBoundValue may return null for an argument with no binding; every getter then
			// falls back to a fresh Boolean AttributeValue, so an unbound input counts as inactive
			// in the all-clear test below.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{6057e1bb-d6ac-4647-b54c-e3d06082a8e2}"));// '&=^'
			_Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{40785fd4-316e-4268-a80d-1d9aa2ae90e1}"));// 'z'
			_Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{62091754-feba-490f-a7bf-8fa935479e76}"));// 'z+'
			_Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{17dd5135-7e8f-4d76-90c0-01fefc7ac856}"));// 'z-'
			_Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{4642cfe9-e403-4f23-9e82-b593bacf1480}"));// 'Широта'
			_Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{3666b532-435e-47a7-a7a8-82a709e852e3}"));// 'Широта+'
			_Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{20514759-85aa-4154-a4e1-33bff7e88821}"));// 'Широта - '
			_Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{5712591b-158e-449b-be05-edca01aea6e3}"));// 'Знак'
			// Value8 is the only output of this script; it is also looked up through the argument
			// engine, so if it is unbound, the setter silently does nothing and the display flag
			// never changes.
			_Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{61ae1e3b-419e-4e16-9b01-72cf21b3746a}"));// 'Value8'
			// A binding is subscribed only when its argument is marked IsStartScript and it
			// resolved to a non-null BoundValue; inputs failing either test still take part in the
			// check but never trigger it.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{6057e1bb-d6ac-4647-b54c-e3d06082a8e2}")).IsStartScript && !(_Value == null))
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{40785fd4-316e-4268-a80d-1d9aa2ae90e1}")).IsStartScript && !(_Value1 == null))
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{62091754-feba-490f-a7bf-8fa935479e76}")).IsStartScript && !(_Value2 == null))
				_Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{17dd5135-7e8f-4d76-90c0-01fefc7ac856}")).IsStartScript && !(_Value3 == null))
				_Value3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{4642cfe9-e403-4f23-9e82-b593bacf1480}")).IsStartScript && !(_Value4 == null))
				_Value4.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{3666b532-435e-47a7-a7a8-82a709e852e3}")).IsStartScript && !(_Value5 == null))
				_Value5.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{20514759-85aa-4154-a4e1-33bff7e88821}")).IsStartScript && !(_Value6 == null))
				_Value6.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{5712591b-158e-449b-be05-edca01aea6e3}")).IsStartScript && !(_Value7 == null))
				_Value7.Advise(this);
			// If Value8 itself is advised, writing it from OnAttributeChanged calls this handler
			// again; that nested call repeats the same test and stops once the written value
			// matches.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{61ae1e3b-419e-4e16-9b01-72cf21b3746a}")).IsStartScript && !(_Value8 == null))
				_Value8.Advise(this);

			// User start code runs after all subscriptions, so a change notification can arrive
			// before it; here it is empty and only logs a thrown exception.
			_StartUserCode();
		}

		/// <summary>
		/// Обеспечивает подготовку скрипта к закрытию.
		/// </summary>
		public void _Stop()
		{
			// User stop code runs before unsubscribing, while notifications can still arrive.
			_StopUserCode();

			// Each Unadvise repeats the IsStartScript and null test used in load, so only handlers
			// that were actually advised are removed; changing one condition without the other
			// leaves a handler subscribed or removes one never added.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{6057e1bb-d6ac-4647-b54c-e3d06082a8e2}")).IsStartScript && !(_Value == null))
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{40785fd4-316e-4268-a80d-1d9aa2ae90e1}")).IsStartScript && !(_Value1 == null))
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{62091754-feba-490f-a7bf-8fa935479e76}")).IsStartScript && !(_Value2 == null))
				_Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{17dd5135-7e8f-4d76-90c0-01fefc7ac856}")).IsStartScript && !(_Value3 == null))
				_Value3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{4642cfe9-e403-4f23-9e82-b593bacf1480}")).IsStartScript && !(_Value4 == null))
				_Value4.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{3666b532-435e-47a7-a7a8-82a709e852e3}")).IsStartScript && !(_Value5 == null))
				_Value5.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{20514759-85aa-4154-a4e1-33bff7e88821}")).IsStartScript && !(_Value6 == null))
				_Value6.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{5712591b-158e-449b-be05-edca01aea6e3}")).IsStartScript && !(_Value7 == null))
				_Value7.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{61ae1e3b-419e-4e16-9b01-72cf21b3746a}")).IsStartScript && !(_Value8 == null))
				_Value8.Unadvise(this);
		}

		/// <summary>
		/// Подгружает пользовательские методы, объявленные в данном скрипте.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch (System.Exception ex_)
			{
				// Exceptions are logged as warnings and swallowed, so a failure here does not stop
				// the load.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}

		/// <summary>
		/// Выгружает пользовательские методы, объявленные в данном скрипте.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch (System.Exception ex_)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}

		/// <summary>
		/// Вызывается при обновлении значения, предоставляемого какой-либо из привязок атрибутов данного скрипта.
		/// </summary>
		public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
		{
			try
			{
				// All eight inputs must be false for the flag to be raised; one true input, or one
				// unbound input that reads as true, blocks it. Example: seven false and 'Широта+'
				// true leaves Value8 untouched.
				if (!this.Value && !this.Value1 && !this.Value2 && !this.Value3 && !this.Value4 && !this.Value5 && !this.Value6 && !this.Value7)
				{
					// There is no branch that clears Value8 here: once set to true it stays true
					// even after an input turns on again, until something outside this script
					// resets it.
					Value8 = true;
				}
			}
			catch (System.Exception ex_)
			{
				// Any exception from reading or writing a binding is logged as a warning and
				// dropped, so a failed update leaves Value8 unchanged with no retry.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}
	}
}
#pragma warning restore 1591
