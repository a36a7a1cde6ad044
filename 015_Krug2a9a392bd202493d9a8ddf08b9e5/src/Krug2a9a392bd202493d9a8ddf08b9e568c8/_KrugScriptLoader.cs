/*
 * Drives a Polygon client's line colour and visibility from one bound boolean. _KrugScriptLoad
 * resolves three bound arguments by GUID, finds the two Transformation event sources by name and
 * subscribes to them through EventProxy wrappers, so it must run before any event fires. On a
 * LineColor transformation the colour becomes Red when Value is true and Blue otherwise. On a
 * Visibility transformation, Value is mapped through a false-to-0, true-to-1 table into
 * Client.Visibility. _Stop removes both subscriptions and drops the references.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using Krug.Parameters;
using Krug.Tools;
using Krug.Tools.Algorithms;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Operators;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Coordinates;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting.EventsBasedScripting;

namespace Krug2a9a392bd202493d9a8ddf08b9e568c8
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain use this
    /// instance through a proxy rather than a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {
        private Polygon Client;
        private ScriptModule Module;
        /// <summary>
        /// The same proxy instances must still be held when _Stop runs, so that the removal
        /// delegates match the ones added.
        /// </summary>
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Polygon _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// These stay null until _KrugScriptLoad fetches them, and every property accessor below
        /// checks for null first.
        /// </summary>
        private BoundValue _LineColor;
        private BoundValue _Visible;
        private BoundValue _Value;


        public object LineColor
        {
            get
            {
                // When the binding is missing, this returns the object form of a new Object-typed
                // AttributeValue instead of throwing.
                if (_LineColor == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
                else
                    return _LineColor.GetValue().AsObject;
            }
            set
            {
                // When the binding is missing, the assignment is silently dropped.
                if (_LineColor != null)
                    _LineColor.SetValue(new Krug.Tools.AttributeValue(value));

            }
        }

        /// <summary>
        /// Uses the same null handling as LineColor, over an Int32 value.
        /// </summary>
        public int Visible
        {
            get
            {
                if (_Visible == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
                else
                    return _Visible.GetValue().AsInt32;
            }
            set
            {
                if (_Visible != null)
                    _Visible.SetValue(new Krug.Tools.AttributeValue(value));

            }
        }

        public bool Value
        {
            get
            {
                if (_Value == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                if (_Value != null)
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));

            }
        }

        public void _KrugScriptLoad(ScriptModule module)
        {
			Module = module;
            // Throws InvalidCastException if the client is not a Polygon; the ArgumentEngine casts
            // below likewise require an ArgumentEngineWithBoundValues.
            Client = (Polygon)module.Client;

            _LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("dea596c2-1bbd-4644-bd69-33a99a44c765"));
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("406e84d8-6238-4d2d-b375-23332aa73123"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5b52729d-d9f2-4dd6-a389-ba3ad9552b71"));
            
            this._OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationLineColor));
            this._OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationVisibility));
            // Event sources are looked up by name; a null result casts without error but makes the
            // += below throw NullReferenceException.
            _primitive = (Polygon)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

            Transformation_LineColor.OnTransformation += new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation += new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            _StartUserCode();
		}

		/// <summary>
		/// Calling this before load, or calling it twice, throws NullReferenceException because the
		/// transformation fields are then null.
		/// </summary>
		public void _Stop()
		{
            _StopUserCode();
            // Delegate equality compares target and method, so a new delegate over the same
            // proxy's OnEvent removes the one added at load.
            Transformation_LineColor.OnTransformation -= new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            // The proxies are cleared only after unsubscribing, because the two lines above
            // dereference them.
            _OnOnTransformationLineColor_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
            Transformation_Visibility = null;
        }
		
        /// <summary>
        /// For example, Value true writes Color.Red through the LineColor setter, and false writes
        /// Color.Blue.
        /// </summary>
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
                if (this.Value)
                {
                    this.LineColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.LineColor = System.Drawing.Color.Blue;
                }
            }
            catch (System.Exception ____exception)
            {
                // Exceptions are traced as a Warning with event id 0 and swallowed, so none
                // propagates back into the transformation that raised the event.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ____exception);
            }
        }
		
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // The table is rebuilt on every event: input false pairs with output 0, and input
                // true pairs with output 1.
                InOutValuePairCollection _____inOutPairs = new InOutValuePairCollection();
                _____inOutPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject = false}, new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=0})); ;
                _____inOutPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject = true}, new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=1})); ;
                // Passes the bound value object itself, not its boolean, together with the current
                // Visibility, the table, the client and a fixed GUID.
                VisibilityX _____inOutValue = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,_____inOutPairs , Client, new System.Guid("5d420b98-e506-48b1-bcfb-956da5e58e28"));
                Client.Visibility = _____inOutValue;
            }
            catch (System.Exception ____exception)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ____exception);
            }
        }
		
            private void _StartUserCode()
            {
                try
                {
                }
                catch (System.Exception ____exception)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ____exception);
                }
            }
		
            private void _StopUserCode()
            {
                try
                {
                }
                catch (System.Exception ____exception)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ____exception);
                }
            }
		
       	
    }
}
