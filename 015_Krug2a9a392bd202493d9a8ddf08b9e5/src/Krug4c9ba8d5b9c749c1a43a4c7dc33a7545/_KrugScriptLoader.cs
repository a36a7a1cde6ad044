/*
 * Drives a StrightLine client's line colour and visibility from one bound boolean. _KrugScriptLoad
 * fetches three bound arguments by GUID, finds the two Transformation event sources by name and
 * subscribes through EventProxy wrappers, so it must run before any event can fire. A LineColor
 * transformation sets the colour to Red when Value is true and Blue otherwise. A Visibility
 * transformation maps Value through a false-to-0, true-to-1 table into Client.Visibility. _Stop
 * undoes the subscriptions and clears the references.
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

namespace Krug4c9ba8d5b9c749c1a43a4c7dc33a7545
{
    /// <summary>
    /// As a MarshalByRefObject, this instance is reached from other application domains through a
    /// proxy instead of being copied.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {
        private StrightLine Client;
        private ScriptModule Module;
        /// <summary>
        /// Both proxies must survive until _Stop, so that the delegates removed there equal the
        /// ones added at load.
        /// </summary>
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private StrightLine _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// These are null until _KrugScriptLoad assigns them, which is why each accessor below
        /// tests for null.
        /// </summary>
        private BoundValue _Value;
        private BoundValue _LineColor;
        private BoundValue _Visible;


        public bool Value
        {
            get
            {
                // Without a binding, this returns AsBoolean of a new Boolean-typed AttributeValue
                // rather than throwing.
                if (_Value == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                // Without a binding, the write is silently ignored.
                if (_Value != null)
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));

            }
        }

        public object LineColor
        {
            get
            {
                // Without a binding, this returns the object form of a new Object-typed
                // AttributeValue.
                if (_LineColor == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
                else
                    return _LineColor.GetValue().AsObject;
            }
            set
            {
                if (_LineColor != null)
                    _LineColor.SetValue(new Krug.Tools.AttributeValue(value));

            }
        }

        /// <summary>
        /// Has the same null checks as Value and LineColor, over an Int32 value.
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

        public void _KrugScriptLoad(ScriptModule module)
        {
			Module = module;
            // Throws InvalidCastException unless the client is a StrightLine; the ArgumentEngine
            // casts below need an ArgumentEngineWithBoundValues in the same way.
            Client = (StrightLine)module.Client;

            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("24153c1b-642a-4741-98ff-e6f5c246b84a"));
            _LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9ee295cd-f7bd-4f09-86fb-05ca4ec713c3"));
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("04c6e2a3-33ca-461b-8cf2-f6f4d9b4075f"));
            
            this._OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationLineColor));
            this._OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationVisibility));
            // If a named lookup yields null, the cast still succeeds, but the subscription below
            // throws NullReferenceException.
            _primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

            Transformation_LineColor.OnTransformation += new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation += new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            _StartUserCode();
		}

		/// <summary>
		/// Throws NullReferenceException if called before load or a second time, since the
		/// transformation fields are null then.
		/// </summary>
		public void _Stop()
		{
            _StopUserCode();
            // A fresh delegate over the same proxy's OnEvent compares equal by target and method,
            // so it removes the handler added at load.
            Transformation_LineColor.OnTransformation -= new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            // Clearing happens only after unsubscribing, because the removals above dereference
            // these proxies.
            _OnOnTransformationLineColor_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
            Transformation_Visibility = null;
        }
		
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
                // For example, Value true stores Color.Red through the LineColor setter, and false
                // stores Color.Blue.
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
                // Exceptions are traced as a Warning with event id 0 and then swallowed, so they
                // do not reach the transformation raising the event.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ____exception);
            }
        }
		
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // Rebuilt on each event: input false pairs with output 0, and input true pairs
                // with output 1.
                InOutValuePairCollection _____inOutPairs = new InOutValuePairCollection();
                _____inOutPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject = false}, new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=0})); ;
                _____inOutPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject = true}, new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=1})); ;
                // Hands over the bound value object rather than its boolean, plus the current
                // Visibility, the table, the client and a fixed GUID.
                VisibilityX _____inOutValue = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,_____inOutPairs , Client, new System.Guid("e994619b-62b3-4b17-a534-5ef267570593"));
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
