using System;
using System.Timers;
using System.Windows.Forms;
using System.Windows;
using System.Dynamic;
using System.Diagnostics;
using System.IO.Ports;

using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.SystemCallbacks.Standart;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.ClientServerBasedScripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Common;
using Krug.Common.Primitives;
using Krug.Common.Primitives.Algorithms;
using Krug.Common.Primitives.ArchiveMetrics;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Primitives.Algorithms;
using Krug.GraphicEngine.Primitives.Maths;
using Krug.GraphicEngine.Primitives.Compositions;
using Krug.VectorGraphic;
using Krug.VectorGraphic.Extenders.WPF.Widgets.Dynamic;
using Krug.VectorGraphic.Extenders.WinForms.Widgets.Dynamic;

namespace Rallator
{
    /// <summary>
    /// Script bound to one Ellipse shape. The host calls _KrugScriptLoad once when the shape's
    /// scripts load and _Stop when they stop.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// Reference to current Client object.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Ellipse Client;
        
        /// <summary>
        /// Represents script module. 
        /// </summary>
        private Krug.Tools.Scripting.ScriptModule Module;
        
        /// <summary>
        /// Object. Required. Represents current object on which script is executed. 
        /// </summary>
        private Krug.GraphicEngine.Primitives.Ellipse _primitive;
        
        /// <summary>
        /// This method will be called on script load. 
        /// </summary>
        /// <param name="module">Script module</param>
        public void _KrugScriptLoad(ScriptModule module)
        {
            // Module must be stored first, because the _primitive lookup below reads it through
            // this.Module.
            this.Module = module;
            // This is a direct cast. A module whose client is not an Ellipse throws
            // InvalidCastException here, and the load ends before user code runs.
            this.Client = (Krug.GraphicEngine.Primitives.Ellipse)module.Client;
            
            // object; Binding to Krug.GraphicEngine.Primitives.Ellipse with Id = '_primitive'.
            // For use this object in script, write _primitive here.
            this._primitive = (Krug.GraphicEngine.Primitives.Ellipse)this.Module.Client.GetEventSourceInstance("_primitive");
            
            // Runs last so that user code can rely on Module, Client and _primitive already being
            // assigned.
            _StartUserCode();
        }
        
        /// <summary>
        /// This method will be called on script stopping.
        /// </summary>
        public void _Stop()
        {
            // User stop code runs before _primitive is cleared, so it can still reach the shape.
            _StopUserCode();
            
            // object; Binding to Krug.GraphicEngine.Primitives.Ellipse with Id = '_primitive'.
            // For use this object in script, write _primitive here.
            this._primitive = null;
        }
        
        
        
        /// <summary>
        /// Called on script load.
        /// </summary>
        private void _StartUserCode()
        {
            // Code placed here runs once per load. Any exception it throws is caught below, so the
            // load still completes.
            try 
            {
                
            } 
            catch (Exception _e) 
            {
                // The exception is logged as a warning and swallowed, so the host that called the
                // load never sees the failure.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, _e);
            }
        }
        
        /// <summary>
        /// Called on script stopped.
        /// </summary>
        private void _StopUserCode()
        {
            // Code placed here runs once per stop, while _primitive is still set.
            try 
            {
                
            } 
            catch (Exception _e) 
            {
                // The exception is logged and swallowed, so _Stop still goes on to clear
                // _primitive.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, _e);
            }
        }
    }
}
