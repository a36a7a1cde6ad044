/*
 * Binds one boolean script argument of a rich-text client to the Value property and gives the host
 * a load and a stop entry point. _KrugScriptLoad stores the module and client, looks up the bound
 * value by a fixed Guid and the "_primitive" event source, then runs the start hook. _Stop runs
 * the stop hook and then drops the primitive reference. Value goes through the bound value on
 * every access and keeps no copy of its own.
 */
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms.Actions.ColorSetActions;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.Controls.Client;
using Krug.GraphicEngine.Controls.Commands;
using Krug.GraphicEngine.Controls.Reactions;
using Krug.GraphicEngine.Desktop;
using Krug.GraphicEngine.Validation;
using System;
using Krug.GraphicEngine.Template;
using Krug.GraphicEngine.Template.Algorithms;
using Krug.GraphicEngine.Template.Algorithms.Actions;
using Krug.GraphicEngine.Template.Algorithms.Reactions;
using Krug.GraphicEngine.Template.Client;
using Krug.GraphicEngine.Template.Commands;
using Krug.GraphicEngine.Template.Reactions;
using Krug.GraphicEngine.Template.Validation;
using Krug.GraphicEngine.Tools;
using Krug.GraphicEngine.Transformations;
using System.Runtime;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.Tools;
using Krug.Validation;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Validation;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.CompilationScripts;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments.ArgumentTypes;
using Krug.GraphicEngine.Primitives.Arguments;
using Krug.GraphicEngine.Primitives.Actions;
using Krug.GraphicEngine.Primitives.Reactions;
namespace Krugd28ca0adfe82451883d345877a3bf9b0
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets the host call this loader through a proxy from another
    /// application domain.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;
        private ScriptModule Module;
        private RtfText _primitive;
        private BoundValue _Value;
        /// <summary>
        /// When no bound value was found, get returns the AsBoolean of a fresh Boolean-typed
        /// AttributeValue and set does nothing, so a missing argument never causes a null
        /// dereference of _Value here.
        /// </summary>
        public bool Value
        {
            get
            {
                if (_Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                if (_Value != null) _Value.SetValue(new AttributeValue(value));
            }
        }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (RtfText) module.Client;
			// The cast requires the module's argument engine to be an
			// ArgumentEngineWithBoundValues; otherwise an InvalidCastException ends the load
			// before the start hook runs.
			_Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("ebbd1853-f248-427d-9c66-8a641904c3c5"));
			_primitive = (RtfText) Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
        }
        public void _Stop()
        {
		    _StopUserCode();
			_primitive = null;
        }
		private void _StartUserCode()
		{
			try 
			{

			}
			catch (Exception ex)
			{
				// Exceptions from the start hook are logged as warnings and not rethrown, so
				// loading still completes.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		private void _StopUserCode()
		{
			try 
			{

			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
    }
}
