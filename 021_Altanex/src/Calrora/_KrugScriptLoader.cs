/*
 * Exposes nine bound Boolean script arguments and keeps the ninth, Value8, equal to the logical OR
 * of the other eight. _KrugScriptLoad must run first: it stores Module, resolves each binding by
 * GUID, and subscribes this object to the bindings whose argument is flagged IsStartScript. Each
 * change notification then calls OnAttributeChanged, which rereads all eight inputs and writes the
 * result. _Stop uses the stored Module to unsubscribe under the same per-argument conditions, so
 * calling it before a load fails on a null Module.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Krug.Tools;
using Krug.ObjectModel;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.AlarmServiceInterfaces;

using PathMacroses = Krug.Tools.PathMacroses;

using Krug.ObjectModel.ScriptManaging;

namespace Calrora
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Assigned during load from the module's Client, cast to ScriptDescriptor.
		/// </summary>
		private ScriptDescriptor Client;
		
		/// <summary>
		/// Stored by _KrugScriptLoad and needed again by _Stop to look up the same arguments.
		/// </summary>
		private ScriptModule Module;
		
		// Argument properties
		
		private BoundValue _Value;
		
		public System.Boolean Value
		{
			get
			{
				// A binding can be missing, so the getter falls back to the default of a new
				// Boolean AttributeValue instead of failing.
				if(_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value.GetValue().AsBoolean;
			}
		}
		
		private BoundValue _Value1;
		
		public System.Boolean Value1
		{
			get
			{
				if(_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value1.GetValue().AsBoolean;
			}
		}
		
		private BoundValue _Value2;
		
		public System.Boolean Value2
		{
			get
			{
				if(_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value2.GetValue().AsBoolean;
			}
		}
		
		private BoundValue _Value3;
		
		public System.Boolean Value3
		{
			get
			{
				if(_Value3 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value3.GetValue().AsBoolean;
			}
		}
		
		private BoundValue _Value4;
		
		public System.Boolean Value4
		{
			get
			{
				if(_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value4.GetValue().AsBoolean;
			}
		}
		
		private BoundValue _Value5;
		
		public System.Boolean Value5
		{
			get
			{
				if(_Value5 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value5.GetValue().AsBoolean;
			}
		}
		
		private BoundValue _Value6;
		
		public System.Boolean Value6
		{
			get
			{
				if(_Value6 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value6.GetValue().AsBoolean;
			}
		}
		
		private BoundValue _Value7;
		
		public System.Boolean Value7
		{
			get
			{
				if(_Value7 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value7.GetValue().AsBoolean;
			}
		}
		
		private BoundValue _Value8;
		
		public System.Boolean Value8
		{
			get
			{
				if(_Value8 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value8.GetValue().AsBoolean;
			}
			// Only Value8 is writable, because it is the output that OnAttributeChanged fills.
			set
			{
				// With no binding the assignment is silently dropped, so the computed result goes
				// nowhere.
				if(_Value8 != null)
					_Value8.SetValue(new AttributeValue(value));
			}
		}
		
		/// <summary>
		/// Метод вызывается при загрузке модуля скриптов.
		/// </summary>
		/// <param name="module">Описатель модуля скриптов, от имени которого выполняется код сценариев.</param>
		public void _KrugScriptLoad(ScriptModule module)
		{
			// Получаем ссылки на объекты модели объектов.

			Module = module;
			Client = (ScriptDescriptor)module.Client;

			// Получаем ссылки на объекты привязки и подписываемся на
			// их изменения, если в начало выполнения соответствующих
			// сценариев (или сразу всех) необходимо опрашивать значения.

			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"d0fa50b5b61d40b4962b1f716949185a"));
			// Each lookup casts the engine to ArgumentEngineWithBoundValues, which throws
			// InvalidCastException if the engine is another type. A null result is kept and
			// handled by the property getters.
			_Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"1fd5029ae1774d9297e21ab898f7e576"));
			_Value2 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"b0aff5e261fa49ee8c2e77b0db50239e"));
			// Guid accepts both the hyphenated and the plain 32-digit form, so this mix of formats
			// is valid.
			_Value3 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"65608524-9e04-469a-be66-d4f5341b6e82"));
			_Value4 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"0f426b79ce1c4758984f164fec11ab11"));
			_Value5 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"5d618f146e5f48548999" + @"19be7a7cf2b0"));
			_Value6 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"71734620dbda4eaeb9d3" + @"df8c55efdc1a"));
			_Value7 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"4bcf39e2cc6042cbb2b3663193c1c738"));
			_Value8 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"5e96ee6bcc2c4d19acf7a5442966294a"));
			
			// Only start-script arguments with a binding get a subscription. The other values are
			// still read through their properties, but changes to them alone never start a
			// recalculation.
			if(Module.ArgumentEngine.GetArgument(new Guid(@"d0fa50b5b61d40b4962b1f716949185a")).IsStartScript && _Value != null) _Value.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"1fd5029ae1774d9297e21ab898f7e576")).IsStartScript && _Value1 != null) _Value1.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"b0aff5e261fa49ee8c2e77b0db50239e")).IsStartScript && _Value2 != null) _Value2.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"65608524-9e04-469a-be66-d4f5341b6e82")).IsStartScript && _Value3 != null) _Value3.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"0f426b79ce1c4758984f164fec11ab11")).IsStartScript && _Value4 != null) _Value4.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"5d618f146e5f48548999" + @"19be7a7cf2b0")).IsStartScript && _Value5 != null) _Value5.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"71734620dbda4eaeb9d3" + @"df8c55efdc1a")).IsStartScript && _Value6 != null) _Value6.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"4bcf39e2cc6042cbb2b3663193c1c738")).IsStartScript && _Value7 != null) _Value7.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"5e96ee6bcc2c4d19acf7a5442966294a")).IsStartScript && _Value8 != null) _Value8.Advise(this);
			// Активируем личный программный код.

			_StartUserCode();
		}
		
		/// <summary>
		/// Этот метод вызывается при выгрузке сценариев отдельного приложения клиента.
		/// </summary>
		public void _Stop()
		{
			// Деактивируем и устряняем собственный программный код, созданный в ходе
			// выполнения механизмом импорта узла проекта, устраняя тем перекрестные
			// зависимости.
			
			_StopUserCode();

			// Отменяем подпись на изменения привязанных к аргументам сценариев значений в
			// объектах привязки.
			
			if(Module.ArgumentEngine.GetArgument(new Guid(@"d0fa50b5b61d40b4962b1f716949185a")).IsStartScript && _Value != null) _Value.Unadvise(this);
			// Repeats the exact test used at load, so each Unadvise pairs with an earlier Advise
			// only while the GUIDs and the IsStartScript flags stay the same in both methods.
			if(Module.ArgumentEngine.GetArgument(new Guid(@"1fd5029ae1774d9297e21ab898f7e576")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"b0aff5e261fa49ee8c2e77b0db50239e")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"65608524-9e04-469a-be66-d4f5341b6e82")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"0f426b79ce1c4758984f164fec11ab11")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"5d618f146e5f48548999" + @"19be7a7cf2b0")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"71734620dbda4eaeb9d3" + @"df8c55efdc1a")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"4bcf39e2cc6042cbb2b3663193c1c738")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"5e96ee6bcc2c4d19acf7a5442966294a")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
		}
		
		/// <summary>
		/// Этот метод запускает личный программный код пользователя, входящий в состав сценариев.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception Error)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
		
		/// <summary>
		/// Этот метод деактивирует и устраняет личный программный код пользователя,
		/// входящий в состав сценариев.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception Error)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
		
		/// <summary>
		/// Метод вызывается при изменении значения любого из значений, привязанных к
		/// аргументам исполняемых сценариев.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			// Any failure while reading or writing the bindings is logged as a warning instead of
			// reaching the caller that raised the change.
			try
			{
				// The sender is ignored and all eight inputs are reread, so the result does not
				// depend on which binding changed. For example, if only Value3 is true the
				// condition holds and Value8 becomes true, and when all eight are false it becomes
				// false.
				if(Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7)
				{
					Value8 = true;
				}
				else
				{
					// The false branch is written out explicitly, so the output is cleared as soon
					// as every input drops.
					Value8 = false;
				}
			}
			catch(Exception Error)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
	}
}
