/*
 * Loader for an RtfText client that only stores references: load keeps the module, the cast client
 * and the "_primitive" event source, then calls the start hook; _Stop calls the stop hook and
 * nulls "_primitive".
 */
namespace Krugbffa1466ab8d4e168b2db675903cd9ac
{
	using System;
	using System.Diagnostics;
	using Krug.Tools.Logging;
	using Krug.Tools;
	using Krug.Tools.Scripting;
	using Primitive = Krug.GraphicEngine.Primitives.RtfText;
    using Type1 = Krug.GraphicEngine.Primitives.RtfText;

	
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		private Type1 Client;
		private ScriptModule Module;
		private Type1 _primitive;
		#region Производные свойства
		#endregion

		#region Инициализация скрипта
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Type1) module.Client;
			// The cast fails with InvalidCastException when the source is not RtfText, and load
			// ends there.
			_primitive = (Type1) Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}

		#endregion


		#region Скриптованные методы на старт и стоп

		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}


		#endregion
	}
}
