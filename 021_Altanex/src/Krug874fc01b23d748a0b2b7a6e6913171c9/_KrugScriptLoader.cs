#pragma warning disable 1591

namespace Krug874fc01b23d748a0b2b7a6e6913171c9
{
	/// <summary>
	/// Класс, загружающий привязки атрибутов для скрипта 'отображениеОткуцуда'.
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
		/// Кэшированная ссылка на текущее значение аргумента 'Знак'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'Знак'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value { get { if (_Value == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'Широта'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value1 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'Широта'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value1 { get { if (_Value1 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value1.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'Широта+'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value2 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'Широта+'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value2 { get { if (_Value2 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value2.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'Широта- '.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value3 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'Широта- '.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value3 { get { if (_Value3 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value3.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'z z+'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value4 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'z z+'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value4 { get { if (_Value4 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value4.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'z+'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value5 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'z+'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value5 { get { if (_Value5 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value5.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'z- z'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value6 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'z- z'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value6 { get { if (_Value6 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value6.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущее значение аргумента 'z-'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value7 = null;
		/// <summary>
		/// Получение значения, которое предоставляется аргументом 'z-'.
		/// </summary>
		/// <value>
		/// Булево значение: 'true' в случае, если аргумент не привязан.
		/// </value>
		public bool Value7 { get { if (_Value7 == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value7.GetValue().AsBoolean; } }
		/// <summary>
		/// Кэшированная ссылка на текущую привязку атрибута 'Value8' в объекте 'отображениеОткуцуда'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value8 = null;
		/// <summary>
		/// Получение или переопределение текущего значения атрибута 'Value8' объекта 'отображениеОткуцуда'.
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
			// Module is stored first because _Stop reads Module.ArgumentEngine.
			Module = module;
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

			// An unbound input gives a null BoundValue; its getter then returns a default Boolean
			// and it still takes part in the check below.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{01e5b74b-1b03-468e-bb3f-d38cd0bb6237}"));// 'Знак'
			_Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{5d06a2f3-e9d6-4122-b295-29ba6c9be1a0}"));// 'Широта'
			_Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{1eacf5ec-97eb-44c2-8ea8-72b56d679105}"));// 'Широта+'
			_Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{53f1c64a-212f-4796-9713-3d32d4b64afa}"));// 'Широта- '
			_Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{094f503b-6dc5-47f6-a711-7a14bb0441ab}"));// 'z z+'
			_Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{47a6ab7c-786f-4ce6-9183-41c12b327383}"));// 'z+'
			_Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{3c29d766-320c-4509-8def-6d54dbd35ffa}"));// 'z- z'
			_Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{76ffe08b-af3e-4453-99b4-0ac12c252914}"));// 'z-'
			_Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{26e39057-fbc1-4469-a913-1807a35c3e1a}"));// 'Value8'
			// Only arguments marked IsStartScript with a resolved binding are subscribed; changes
			// on the others are seen only when a subscribed input fires.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{01e5b74b-1b03-468e-bb3f-d38cd0bb6237}")).IsStartScript && !(_Value == null))
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{5d06a2f3-e9d6-4122-b295-29ba6c9be1a0}")).IsStartScript && !(_Value1 == null))
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{1eacf5ec-97eb-44c2-8ea8-72b56d679105}")).IsStartScript && !(_Value2 == null))
				_Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{53f1c64a-212f-4796-9713-3d32d4b64afa}")).IsStartScript && !(_Value3 == null))
				_Value3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{094f503b-6dc5-47f6-a711-7a14bb0441ab}")).IsStartScript && !(_Value4 == null))
				_Value4.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{47a6ab7c-786f-4ce6-9183-41c12b327383}")).IsStartScript && !(_Value5 == null))
				_Value5.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{3c29d766-320c-4509-8def-6d54dbd35ffa}")).IsStartScript && !(_Value6 == null))
				_Value6.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{76ffe08b-af3e-4453-99b4-0ac12c252914}")).IsStartScript && !(_Value7 == null))
				_Value7.Advise(this);
			// If Value8 is advised, each write below re-enters this handler; the recomputed value
			// is the same, so the nesting ends after one extra pass.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{26e39057-fbc1-4469-a913-1807a35c3e1a}")).IsStartScript && !(_Value8 == null))
				_Value8.Advise(this);

			_StartUserCode();
		}

		/// <summary>
		/// Обеспечивает подготовку скрипта к закрытию.
		/// </summary>
		public void _Stop()
		{
			// User stop code runs before the bindings are released.
			_StopUserCode();

			// Unadvise mirrors the Advise conditions in load exactly, so only attached handlers
			// are removed.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{01e5b74b-1b03-468e-bb3f-d38cd0bb6237}")).IsStartScript && !(_Value == null))
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{5d06a2f3-e9d6-4122-b295-29ba6c9be1a0}")).IsStartScript && !(_Value1 == null))
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{1eacf5ec-97eb-44c2-8ea8-72b56d679105}")).IsStartScript && !(_Value2 == null))
				_Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{53f1c64a-212f-4796-9713-3d32d4b64afa}")).IsStartScript && !(_Value3 == null))
				_Value3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{094f503b-6dc5-47f6-a711-7a14bb0441ab}")).IsStartScript && !(_Value4 == null))
				_Value4.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{47a6ab7c-786f-4ce6-9183-41c12b327383}")).IsStartScript && !(_Value5 == null))
				_Value5.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{3c29d766-320c-4509-8def-6d54dbd35ffa}")).IsStartScript && !(_Value6 == null))
				_Value6.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{76ffe08b-af3e-4453-99b4-0ac12c252914}")).IsStartScript && !(_Value7 == null))
				_Value7.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{26e39057-fbc1-4469-a913-1807a35c3e1a}")).IsStartScript && !(_Value8 == null))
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
				// The flag is true only when all eight inputs are false; any single true input
				// makes it false. Example: all false except 'z- z' gives Value8 = false.
				if (!this.Value && !this.Value1 && !this.Value2 && !this.Value3 && !this.Value4 && !this.Value5 && !this.Value6 && !this.Value7)
				{
					Value8 = true;
				}
				else {
					// Unlike a set-only version, this branch clears the flag, so Value8 always
					// follows the current inputs after each notification.
					Value8 = false;
				}
				
			}
			catch (System.Exception ex_)
			{
				// Errors while reading or writing bindings are logged as warnings and swallowed;
				// Value8 then keeps its previous value.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}
	}
}
#pragma warning restore 1591
