/*
 * Colors a straight line from a boolean bound argument: each line-color transformation event makes
 * LineColor Red when the binding reads true and Blue otherwise. _KrugScriptLoad binds Value and
 * Visible by Guid, resolves the named event sources, attaches the handler through an EventProxy
 * and then runs the start hook. _Stop runs the stop hook, detaches through the stored proxy and
 * clears the references. Visible wraps an integer binding that the handler does not read.
 */
namespace Ralrevex
{
	using System;
	using System.Drawing;
	
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Algorithms;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools;
	using Krug.Tools.Calculator;
	using Krug.Tools.Calculator.Expression;
	using Krug.Tools.Collections;
	using Krug.Tools.Expression;
	using Krug.Tools.Logging;
	using Krug.Tools.Expression.Expressions;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Scripting.EventsBasedScripting;
	
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
        private StrightLine Client;
        private ScriptModule Module;
        /// <summary>
        /// Stored so _Stop detaches the same delegate that load attached; a new proxy would be
        /// another target and remove nothing.
        /// </summary>
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private StrightLine _primitive;
        private Transformation Transformation_LineColor;
        private Krug.Tools.Binding.BoundValue _Value;
        private Krug.Tools.Binding.BoundValue _Visible;
        public bool Value
        {
            get
            {
                // Unbound, Value yields the Boolean value of a freshly made AttributeValue, which
                // then decides the color.
                if (_Value == null)
                return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Value.GetValue().AsBoolean;
            }
            set
            {
                // Nothing is written while unbound.
                if (_Value != null)
                _Value.SetValue(new AttributeValue(value));
            }
        }
        public int Visible
        {
            get
            {
                // Unbound, Visible yields the Int32 value of a freshly made AttributeValue of that
                // type.
                if (_Visible == null)
                return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
                return _Visible.GetValue().AsInt32;
            }
            set
            {
                if (_Visible != null)
                _Visible.SetValue(new AttributeValue(value));
            }
        }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // A client of another type throws here, outside any try, before any subscription.
            Client = (StrightLine)module.Client;
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bb39107f-5e15-4349-93d7-b6b7fbd4cefb"));
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2e254b10-b48c-41f5-b2c5-508823cb4f18"));
            _OnOnTransformationLineColor_Proxy = new EventProxy(this.OnOnTransformationLineColor);
            _primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            // Attached only after every lookup has succeeded.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
        	// The start hook runs with the handler already attached.
        	_StartUserCode();
        }
        public void _Stop()
        {
        	// The stop hook runs before detaching, while the fields are still valid.
        	_StopUserCode();
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            // The proxy is nulled after the -= above, which still reads its OnEvent.
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
                // Value is checked on each event: true gives Color.Red and false gives Color.Blue,
                // overwriting LineColor.
                if( Value )
                {
                    ((Figure)Client).LineColor = Color.Red;
                }
                else
                {
                    ((Figure)Client).LineColor = Color.Blue;
                }
            }
            catch (Exception Exception)
            {
                // Exceptions, such as a failed Figure cast, are traced as a Warning with id 0 and
                // swallowed, so the previous color remains.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
            }
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception Exception)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception Exception)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
            }
        }	
	}
}
