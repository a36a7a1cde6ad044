/*
 * Drives one Arc figure from a bound value. When a ScriptModule loads it, it resolves the bound
 * value by Guid and two Transformation event sources by name, then subscribes handlers that
 * recompute the arc's LineColor and Visibility. Each handler pairs Boolean false with Int32 0 and
 * true with 1, hands that table and the current property to an algorithm, and assigns the result.
 * _Stop reverses _KrugScriptLoad and requires it to have run. Failures in the handlers and the
 * user-code hooks are traced as warnings and swallowed.
 */
namespace Krug996656ae0b1b4449923dc94d8d6a8423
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


    /// <summary>
    /// As a MarshalByRefObject, this loader is used across application domain boundaries by
    /// reference through a proxy.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject
    {

        /// <summary>
        /// Assigned in _KrugScriptLoad; the handlers cast it to Figure and to Primitive to reach
        /// LineColor and Visibility.
        /// </summary>
        private Arc Client;
        private ScriptModule Module;
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Arc _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// Stays null if GetBoundValue returns null; the Value property checks for that case.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;


        public bool Value
        {
           get
           {
                // With no bound value, reads give AsBoolean of a new Discrete AttributeValue, and
                // writes in the setter below are ignored.
                if (Object.ReferenceEquals(_Value, null)) return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
                return _Value.GetValue().AsBoolean;
           }
           set
           {
                if (!Object.ReferenceEquals(_Value, null)) _Value.SetValue(new AttributeValue(value));
           }
        }


        /// <summary>
        /// The proxies are created before the subscriptions that use them, and _StartUserCode runs
        /// only after both handlers are hooked.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // An InvalidCastException here means the client is not an Arc; nothing has been
            // subscribed yet.
            Client = (Arc)module.Client;
            // The cast requires the module's argument engine to be an
            // ArgumentEngineWithBoundValues; the lookup key is a fixed Guid.
            _Value = (Krug.Tools.Binding.BoundValue) ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("1fcbe779-da09-4b22-b203-93f6d0d2cf0c"));
            // Both proxies are kept in fields so that _Stop can remove the same OnEvent delegates.
            _OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
            _OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
            _primitive = (Arc) Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation) Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation) Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // A null result from either name lookup above makes this subscription throw
            // NullReferenceException.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }

        /// <summary>
        /// Assumes _KrugScriptLoad has run and that this is called once, since the fields are used
        /// without null checks.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            // Detaching through the same proxy instances makes the removed delegates equal to the
            // added ones; the fields are nulled only after both removals.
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
          // Rebuilt on each event: the first entry pairs Boolean false with Int32 0, the second
          // pairs true with 1.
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
          // The current LineColor, the bound value, the table, the client and a fixed Guid go in,
          // and the returned Color replaces LineColor. A throw here or in the Figure cast skips
          // the assignment, so the old color remains.
          Color color1 = AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure) (this.Client)).LineColor, this._Value, inOutCollection1, (IScriptModuleClient) this.Client, new Guid("2ed5647a-cb0f-463a-9c85-f0bfbcba407f"));
          ((Krug.GraphicEngine.Figure) (this.Client)).LineColor = color1;
            }
            catch (Exception ex) 
            {
                // Logged as a warning with event id 0 and not rethrown, so the event source never
                // sees the exception.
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
          // Same table as the color handler; the returned VisibilityX replaces Visibility, and on
          // any exception Visibility keeps its old value.
          VisibilityX visibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive) (this.Client)).Visibility, this._Value, inOutCollection1, (IScriptModuleClient) this.Client, new Guid("6fbad97d-51c3-4d58-ad81-9a74ae212a91"));
          ((Krug.GraphicEngine.Primitive) (this.Client)).Visibility = visibilityX;
            }
            catch (Exception ex) 
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Runs last during load, after both handlers are hooked; exceptions are traced, not
        /// propagated.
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
        /// Runs first in _Stop, before either handler is detached.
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
