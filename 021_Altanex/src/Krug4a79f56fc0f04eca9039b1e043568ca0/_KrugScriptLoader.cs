/*
 * Drives Value2 with the logical OR of two Boolean bound arguments, Value and Value1.
 * _KrugScriptLoad resolves the three BoundValues by GUID from the module's argument engine and
 * subscribes to those whose argument is flagged IsStartScript. Each resulting notification reaches
 * OnAttributeChanged, which rereads both inputs and writes Value2. _Stop runs the stop hook and
 * then unadvises under the same conditions, so it depends on a prior load.
 */
using System;

using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;


using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Logging;
using Krug.Tools.Binding;

using Krug.ObjectModel;
using Krug.ObjectModel.ScriptManaging;

namespace Krug4a79f56fc0f04eca9039b1e043568ca0
{
	/// <summary>
	/// Класс, реализующий загрузку пользовательского кода
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{

		ScriptDescriptor Client;
		ScriptModule Module;
		private BoundValue _Value;
		public bool Value
		{
			get
			{
				// An unresolved binding reads as the AsBoolean of a fresh Boolean AttributeValue
				// rather than throwing.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value1;
		public bool Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value1.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value2;
		public bool Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value2.GetValue().AsBoolean;
			}
			// Writes are dropped when _Value2 is null, so an unbound output is never set.
			set { if (_Value2 != null) _Value2.SetValue(new AttributeValue(value)); }
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("fcda4ea7-b95e-46c5-bd36-d610a180490d"));
			_Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("128f32bd-c549-405a-bb2a-342bfb2110e3"));
			_Value2 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("6795c8ce-3fe5-40c3-9b6a-91649a82bf0f"));
			// Subscription needs both the IsStartScript flag on the argument and a non-null
			// BoundValue; other arguments never trigger OnAttributeChanged.
			if ((Module.ArgumentEngine.GetArgument(new Guid("fcda4ea7-b95e-46c5-bd36-d610a180490d")).IsStartScript && _Value != null)) _Value.Advise(this);
			if ((Module.ArgumentEngine.GetArgument(new Guid("128f32bd-c549-405a-bb2a-342bfb2110e3")).IsStartScript && _Value1 != null)) _Value1.Advise(this);
			if ((Module.ArgumentEngine.GetArgument(new Guid("6795c8ce-3fe5-40c3-9b6a-91649a82bf0f")).IsStartScript && _Value2 != null)) _Value2.Advise(this);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// These conditions mirror the Advise calls in _KrugScriptLoad, so each subscription
			// made there is released once.
			if ((Module.ArgumentEngine.GetArgument(new Guid("fcda4ea7-b95e-46c5-bd36-d610a180490d")).IsStartScript && _Value != null)) _Value.Unadvise(this);
			if ((Module.ArgumentEngine.GetArgument(new Guid("128f32bd-c549-405a-bb2a-342bfb2110e3")).IsStartScript && _Value1 != null)) _Value1.Unadvise(this);
			if ((Module.ArgumentEngine.GetArgument(new Guid("6795c8ce-3fe5-40c3-9b6a-91649a82bf0f")).IsStartScript && _Value2 != null)) _Value2.Unadvise(this);
		}

		/// <summary>
		/// Этот код вызывается при запуске скриптовой программы
		/// </summary>
		private void _StartUserCode()
		{
			#region #U User.StartUserCode


			try
			{

				
			}
			catch (Exception e)
			{
				// Exceptions from this region are traced as warnings and swallowed, so the load
				// still completes.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
			#endregion
		}

		/// <summary>
		/// Этот код вызывается при остановке скриптовой программы
		/// </summary>
		private void _StopUserCode()
		{
			#region #U User.StopUserCode


			try
			{

				
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
			#endregion
		}

		/// <summary>
		/// Обработка сообщений об изменениях атрибутов
		/// </summary>
		/// <param name="sender">Атрибут, изменивший свое значение</param>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				#region #U Main.OnAttributeChanged
				// This is Value OR Value1; sender is ignored and both inputs are reread. With
				// Value false and Value1 true, !Value1 is false, the AND is false and its negation
				// is true, so Value2 becomes true. With both false, Value2 becomes false.
				if (!(!Value &&
					!Value1))
                {
                    Value2 = true;
                }
                else
                {
                    Value2 = false;
                }

            	#endregion
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}

}
