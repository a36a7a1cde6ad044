/*
 * Loader for an RtfText client with no event handlers: _KrugScriptLoad stores the module, casts
 * its client and resolves "_primitive", then runs the start hook; _Stop runs the stop hook and
 * clears "_primitive".
 */
namespace Krug40c56d3d6cec4226be08045dfd1742e0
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
			// A wrongly typed event source makes this cast throw, so _StartUserCode is skipped.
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
