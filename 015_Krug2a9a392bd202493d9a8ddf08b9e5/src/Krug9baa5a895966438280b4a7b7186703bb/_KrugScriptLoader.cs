/*
 * Drives a Polygon client's line colour and visibility from one bound boolean. _KrugScriptLoad
 * resolves three bound arguments by GUID, looks up the two Transformation event sources by name
 * and attaches EventProxy-wrapped handlers, so it has to run before any event fires. A LineColor
 * transformation writes Red when Value is true and Blue otherwise. A Visibility transformation
 * maps Value through a false-to-0, true-to-1 table into Client.Visibility. _Stop detaches both
 * handlers and drops the references.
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

namespace Krug9baa5a895966438280b4a7b7186703bb
{
    /// <summary>
    /// MarshalByRefObject lets code in another application domain call this instance through a
    /// proxy instead of a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {
        private Polygon Client;
        private ScriptModule Module;
        /// <summary>
        /// The same proxy instances must still be held when _Stop runs, so the removal delegates
        /// match those added.
        /// </summary>
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Polygon _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// These remain null until _KrugScriptLoad fetches them, and each property accessor below
        /// checks for null first.
        /// </summary>
        private BoundValue _LineColor;
        private BoundValue _Visible;
        private BoundValue _Value;


        public object LineColor
        {
            get
            {
                // If the binding is missing, this returns the object form of a new Object-typed
                // AttributeValue instead of throwing.
                if (_LineColor == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
                else
                    return _LineColor.GetValue().AsObject;
            }
            set
            {
                // If the binding is missing, the assignment is silently dropped.
                if (_LineColor != null)
                    _LineColor.SetValue(new Krug.Tools.AttributeValue(value));

            }
        }

        /// <summary>
        /// Has the same null handling as LineColor, applied to an Int32 value.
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

            _LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2b207f42-58e9-4ab3-9a55-26b46dca6cb2"));
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6b038e92-2fe9-4402-866e-52b4ebcc1d8c"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4145123a-b69b-43aa-aca4-c56182ba8fb2"));
            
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
		/// Calling this before load, or twice, throws NullReferenceException because the
		/// transformation fields are then null.
		/// </summary>
		public void _Stop()
		{
            _StopUserCode();
            // Delegate equality compares target and method, so a new delegate over the same
            // proxy's OnEvent removes the one added at load.
            Transformation_LineColor.OnTransformation -= new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            // The proxies are cleared only after unsubscribing, since the two lines above
            // dereference them.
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
                // For example, Value true writes Color.Red through the LineColor setter, and false
                // writes Color.Blue.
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
                // propagates into the transformation that raised the event.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ____exception);
            }
        }
		
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // Rebuilt on every event: input false pairs with output 0, and input true pairs
                // with output 1.
                InOutValuePairCollection _____inOutPairs = new InOutValuePairCollection();
                _____inOutPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject = false}, new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=0})); ;
                _____inOutPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject = true}, new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=1})); ;
                // Passes the bound value object itself, not its boolean, together with the current
                // Visibility, the table, the client and a fixed GUID.
                VisibilityX _____inOutValue = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,_____inOutPairs , Client, new System.Guid("23133ddb-8564-4911-9d76-0989b6a39721"));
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
