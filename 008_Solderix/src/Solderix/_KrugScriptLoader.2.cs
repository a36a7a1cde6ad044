/*
 * Prepares a script whose module client is an Image: loading keeps the module, client and
 * "_primitive" element and then runs the start hook; stopping runs the stop hook and releases the
 * element.
 */
using System;
using System.Drawing;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.GraphicEngine;

namespace Solderix
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{

		/// <summary>
		/// Typed view of module.Client; Module.Client is also the object used to look up
		/// _primitive.
		/// </summary>
		Krug.GraphicEngine.Primitives.Image Client;
		Krug.Tools.Scripting.ScriptModule Module;
		
// Ссылки на элементы внутри модуля
Krug.GraphicEngine.Primitives.Image _primitive;




		public void _KrugScriptLoad(ScriptModule module) {
			
			
			Module = module;

			
Client = (Krug.GraphicEngine.Primitives.Image) module.Client;


// Инициализация ссылок на элементы внутри модуля
_primitive = (Krug.GraphicEngine.Primitives.Image)Module.Client.GetEventSourceInstance("_primitive");



			_StartUserCode();
		}

		public void _Stop() {
			
			_StopUserCode();



			
// Удаление ссылок на элементы внутри модуля
_primitive = null;

		}
		

		private void _StartUserCode() {
			try {
			}
			catch (Exception e) {
				// Logged as a warning with id 0 and swallowed, so loading completes.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode() {
			try {
			}
			catch (Exception e) {
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
