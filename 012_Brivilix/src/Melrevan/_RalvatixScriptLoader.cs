using System;
using System.Diagnostics;
using Ralvatix.Tools;
using Ralvatix.Tools.Binding;
using Ralvatix.GraphicEngine;
using Ralvatix.GraphicEngine.Primitives;
using Ralvatix.Tools.Placement;
using Ralvatix.GraphicEngine.Graphics.Text;
using Ralvatix.GraphicEngine.Graphics;
using Ralvatix.GraphicEngine.Graphics.Factories;
using Ralvatix.Tools.Scripting;
using Ralvatix.Tools.Logging;
using System.Reflection;
using Ralvatix.Tools.Scripting.Arguments;
using Ralvatix.Tools.Scripting.RalvatixLoader;
using System.Drawing;
using Ralvatix.Tools.Colors;
using Ralvatix.GraphicEngine.Algorithms;

namespace Melrevan
{
    /// <summary>
    /// Script hook for a rectangle with no transformations. It only runs the empty start and stop
    /// steps.
    /// </summary>
    public sealed class _RalvatixScriptLoader : System.MarshalByRefObject, Ralvatix.Tools.Scripting.IStandartScript
    {
		#region Private fields
		private Ralvatix.GraphicEngine.Primitives.Rectangle Client;
		private ScriptModule Module;
		private Ralvatix.GraphicEngine.Primitives.Rectangle _primitive;
		#endregion
		
		#region Methods
        public void _RalvatixScriptLoad(Ralvatix.Tools.Scripting.ScriptModule module)
        {
			Module = module;
			Client = (Ralvatix.GraphicEngine.Primitives.Rectangle)module.Client;
			// The cast fails with an exception if the event source is not a Rectangle.
			_primitive = (Ralvatix.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
        }
		
		/// <summary>
		/// User stop code runs before the primitive reference is released.
		/// </summary>
		public void _Stop() 
		{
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
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e); 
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
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex); 
			}
			#endregion
		}
		#endregion
		
    }
}
