/*
 * Sets Value2 to the logical OR of the Boolean bound arguments Value and Value1. On load, the
 * three BoundValues are looked up by GUID through the module's argument engine. Those whose
 * argument is flagged IsStartScript are advised, then the start hook runs. Each change
 * notification rereads both inputs in OnAttributeChanged and writes Value2. _Stop calls the stop
 * hook and unadvises under the same conditions.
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

namespace Krug990951c563f64c3c876913eff839764d
{
	/// <summary>
	/// Класс, реализующий загрузку пользовательского кода
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Module is read by _Stop, so calling _Stop before _KrugScriptLoad assigns it throws
		/// NullReferenceException.
		/// </summary>
		ScriptDescriptor Client;
		ScriptModule Module;
		private BoundValue _Value;
		public bool Value
		{
			get
			{
				// A null binding reads as the AsBoolean of a fresh Boolean AttributeValue instead
				// of throwing.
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
			// Assignment is ignored while _Value2 is null, so the result is lost when the output
			// is unbound.
			set { if (_Value2 != null) _Value2.SetValue(new AttributeValue(value)); }
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			// Each lookup casts the engine to ArgumentEngineWithBoundValues, so an engine of
			// another type throws InvalidCastException before any subscription is made.
			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("1a69ba40-d10f-41f2-aa43-c89177563055"));
			_Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("ac01e214-192e-4bc0-acc1-769982161437"));
			_Value2 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("3f9ebb94-bcb0-4fa2-b55d-76fbd2f6c47e"));
			// A value is advised only when its argument is flagged IsStartScript and the lookup
			// returned non-null; only those values reach OnAttributeChanged.
			if ((Module.ArgumentEngine.GetArgument(new Guid("1a69ba40-d10f-41f2-aa43-c89177563055")).IsStartScript && _Value != null)) _Value.Advise(this);
			if ((Module.ArgumentEngine.GetArgument(new Guid("ac01e214-192e-4bc0-acc1-769982161437")).IsStartScript && _Value1 != null)) _Value1.Advise(this);
			if ((Module.ArgumentEngine.GetArgument(new Guid("3f9ebb94-bcb0-4fa2-b55d-76fbd2f6c47e")).IsStartScript && _Value2 != null)) _Value2.Advise(this);
			_StartUserCode();
		}

		public void _Stop()
		{
			// The stop hook runs before the unadvise calls, while the inputs are still subscribed.
			_StopUserCode();
			if ((Module.ArgumentEngine.GetArgument(new Guid("1a69ba40-d10f-41f2-aa43-c89177563055")).IsStartScript && _Value != null)) _Value.Unadvise(this);
			if ((Module.ArgumentEngine.GetArgument(new Guid("ac01e214-192e-4bc0-acc1-769982161437")).IsStartScript && _Value1 != null)) _Value1.Unadvise(this);
			if ((Module.ArgumentEngine.GetArgument(new Guid("3f9ebb94-bcb0-4fa2-b55d-76fbd2f6c47e")).IsStartScript && _Value2 != null)) _Value2.Unadvise(this);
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
				
				// This equals Value OR Value1, recomputed from both inputs whatever sender is.
				// With Value true and Value1 false, !Value is false, so the AND is false and the
				// outer ! gives true, and Value2 becomes true. Only when both are false does
				// Value2 become false.
				if(!(!Value && 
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
