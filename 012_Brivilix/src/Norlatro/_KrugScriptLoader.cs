/*
 * Connects a script to an RtfText primitive client. On load, it records the module, casts the
 * module's client, resolves "_primitive" through the client's event sources and then runs the
 * start hook. On stop, it runs the stop hook and then forgets the primitive. Because it inherits
 * MarshalByRefObject, a host across an application domain boundary reaches it by reference through
 * a remoting proxy.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Placement;
using Krug.GraphicEngine.Graphics.Text;
using Krug.GraphicEngine.Graphics;
using Krug.GraphicEngine.Graphics.Factories;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using System.Reflection;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.KrugLoader;
using Krug.Tools.Colors;
using Krug.GraphicEngine.Algorithms;

namespace Norlatro
{
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
		#region Private fields
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private ScriptModule Module;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		#endregion
		
		#region Methods
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
			Module = module;
			// The client must be an RtfText. Otherwise this cast throws InvalidCastException and
			// nothing after it runs.
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			// This lookup reads Module, so the assignment at the top of the method must precede
			// it.
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
        }
		
		public void _Stop() 
		{
			// The stop hook runs before _primitive is cleared, so the element is still reachable
			// from it.
			_StopUserCode();
			_primitive = null;
		}
		
        private void _StartUserCode()
        {
			#region try catch
			try
			{
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e); 
			}
			#endregion
        }

		private void _StopUserCode()
		{
			#region try catch
			try
			{
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex); 
			}
			#endregion
		}
		#endregion
		
    }
}
