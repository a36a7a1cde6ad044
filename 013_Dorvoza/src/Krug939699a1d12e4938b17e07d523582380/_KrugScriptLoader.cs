/*
 * Attaches scripted behavior to one Rectangle figure. When a ScriptModule loads it, it looks up a
 * bound value by Guid and two Transformation event sources by name, then hooks handlers that
 * recompute the figure's LineColor and Visibility from that bound value. Each handler builds a
 * two-entry table, passes it with the current property value to an algorithm, and writes the
 * result back. _KrugScriptLoad must run before _Stop, which unhooks the same proxies and clears
 * the references. Exceptions in the handlers and in the user-code hooks are logged as warnings and
 * not rethrown.
 */
namespace Krug939699a1d12e4938b17e07d523582380
{
    using System;
    using System.Drawing;
    using System.Xml.Serialization;
    using System.Reflection;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Resources;
    using Krug.Tools;
    using Krug.Tools.Extensions;
    using Krug.Tools.Scripting;
    using Krug.Tools.Maths;
    using Krug.Tools.Windows;
    using Krug.Tools.Binding;
    using Krug.Tools.Mathematical;
    using Krug.Tools.History;
    using Krug.Tools.Configurations;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.GraphicPackage;
    using Krug.GraphicEngine.Viewer;
    using Krug.GraphicEngine.Viewer.WinFormsBinder;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.Mathematical;
    using Krug.GraphicEngine.Physical;
    using Krug.GraphicEngine.Algorithms;
    using EventProxy = Krug.Tools.Scripting.EventsBasedScripting.EventProxy;
    using ValueProxy = Krug.Tools.Scripting.DynamicBindingScripting.ValueProxy;
    using Krug;
    using Krug.Runtime;
    using Krug.Tools.Aplication;
    using Krug.Tools.ComputerGraphic;
    using Krug.Tools.Conversion;
    using Krug.Tools.Db.Xml;
    using Krug.Tools.Expressions;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Ui;
    using Krug.GraphicEngine.Binding;
    using Krug.GraphicEngine.Conversion;
    using Krug.GraphicEngine.GraphicElements;
    using Krug.GraphicEngine.Scripting.Arguments;
    using Krug.GraphicEngine.Serialization;
    using Krug.GraphicEngine.ViewerExtension;
    using Krug.Runtime.DataBinding;
    using Rectangle = Krug.GraphicEngine.Primitives.Rectangle;


    /// <summary>
    /// Because it derives from MarshalByRefObject, callers in another application domain reach this
    /// loader through a proxy, not a serialized copy.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject
    {

        /// <summary>
        /// Set by _KrugScriptLoad; the handlers cast it to Figure and to Primitive to read and
        /// write its properties.
        /// </summary>
        private Rectangle Client;
        private ScriptModule Module;
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Rectangle _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// Null until load, and still null if the lookup yields null; Value and both handlers read
        /// it from here.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;


        public bool Value
        {
           get
           {
                // With no bound value the getter falls back to AsBoolean of a fresh Discrete
                // AttributeValue, and the setter below drops the write.
                if (Object.ReferenceEquals(_Value, null)) return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
                return _Value.GetValue().AsBoolean;
           }
           set
           {
                if (!Object.ReferenceEquals(_Value, null)) _Value.SetValue(new AttributeValue(value));
           }
        }


        /// <summary>
        /// Order matters here: the proxies must exist before they are subscribed, and
        /// _StartUserCode runs only after both subscriptions are in place.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException if the module's client is not a Rectangle, before any
            // event is hooked.
            Client = (Rectangle)module.Client;
            // The argument engine must be an ArgumentEngineWithBoundValues or this cast throws;
            // the value is found by a fixed Guid.
            _Value = (Krug.Tools.Binding.BoundValue) ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("b20c73f0-44ee-496f-916a-d3801ba8c33a"));
            // Each proxy is kept in a field so that _Stop can detach the very OnEvent delegate
            // that was attached.
            _OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
            _OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
            _primitive = (Rectangle) Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation) Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation) Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // If either name lookup above yields null, this += throws NullReferenceException.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }

        /// <summary>
        /// _KrugScriptLoad must have run first, and this is meant to run once, because the fields
        /// below are dereferenced without null checks.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            // Removal uses OnEvent on the same proxy instances that were added, so the delegates
            // compare equal and detach; the proxies are cleared only afterwards.
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
            Transformation_Visibility = null;
        }


        private void OnOnTransformationLineColor(Object sender, EventArgs e)
        {
            try 
            {
          // The table is rebuilt on every event, first pairing Boolean false with Int32 0, then
          // true with 1.
          InOutValuePairCollection inOutCollection1 = new InOutValuePairCollection();
          AttributeValue attributeValue1 = new AttributeValue(AttributeValue.TypeCode.Boolean);
          attributeValue1.AsObject = (Object) false;
          AttributeValue attributeValue2 = new AttributeValue(AttributeValue.TypeCode.Int32);
          attributeValue2.AsInt32 = 0;
          inOutCollection1.Add(new InOutValuePair(attributeValue1, attributeValue2));
          AttributeValue attributeValue3 = new AttributeValue(AttributeValue.TypeCode.Boolean);
          attributeValue3.AsObject = (Object) true;
          AttributeValue attributeValue4 = new AttributeValue(AttributeValue.TypeCode.Int32);
          attributeValue4.AsInt32 = 1;
          inOutCollection1.Add(new InOutValuePair(attributeValue3, attributeValue4));
          // Passes the current LineColor, the bound value, the table, the client and a fixed Guid;
          // the returned Color replaces LineColor. If this call or the Figure cast throws, the
          // assignment is skipped and the old color stays.
          Color color1 = AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure) (this.Client)).LineColor, this._Value, inOutCollection1, (IScriptModuleClient) this.Client, new Guid("9237d81b-1dcd-43cf-89f4-8245353bc28d"));
          ((Krug.GraphicEngine.Figure) (this.Client)).LineColor = color1;
            }
            catch (Exception ex) 
            {
                // Traced as a warning with event id 0 and swallowed, so the exception never
                // reaches whoever raised OnTransformation.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        private void OnOnTransformationVisibility(Object sender, EventArgs e)
        {
            try 
            {
          InOutValuePairCollection inOutCollection1 = new InOutValuePairCollection();
          AttributeValue attributeValue1 = new AttributeValue(AttributeValue.TypeCode.Boolean);
          attributeValue1.AsObject = (Object) false;
          AttributeValue attributeValue2 = new AttributeValue(AttributeValue.TypeCode.Int32);
          attributeValue2.AsInt32 = 0;
          inOutCollection1.Add(new InOutValuePair(attributeValue1, attributeValue2));
          AttributeValue attributeValue3 = new AttributeValue(AttributeValue.TypeCode.Boolean);
          attributeValue3.AsObject = (Object) true;
          AttributeValue attributeValue4 = new AttributeValue(AttributeValue.TypeCode.Int32);
          attributeValue4.AsInt32 = 1;
          inOutCollection1.Add(new InOutValuePair(attributeValue3, attributeValue4));
          // Uses the same false/0, true/1 table; the returned VisibilityX replaces Visibility, and
          // a throw leaves Visibility unchanged.
          VisibilityX visibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive) (this.Client)).Visibility, this._Value, inOutCollection1, (IScriptModuleClient) this.Client, new Guid("1667e94e-28b7-4b2d-9b16-17c383b7ad8c"));
          ((Krug.GraphicEngine.Primitive) (this.Client)).Visibility = visibilityX;
            }
            catch (Exception ex) 
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Called last in _KrugScriptLoad, once the handlers are attached; exceptions are logged,
        /// not rethrown.
        /// </summary>
        private void _StartUserCode()
        {
            try 
            {
            
            }
            catch (Exception ex) 
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }


        /// <summary>
        /// Called first in _Stop, while both handlers are still attached.
        /// </summary>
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
