/*
 * Binds a second Rectangle figure's LineColor and Visibility to a bound value. A ScriptModule's
 * load call resolves that value by Guid, finds two Transformation event sources by name and
 * subscribes one handler to each. On every transformation, the handler pairs Boolean false with
 * Int32 0 and true with 1, passes that table and the current property value to an algorithm, and
 * stores the result. _Stop undoes the load through the same proxies and requires the load to have
 * happened. Exceptions in the handlers and user-code hooks are logged as warnings and swallowed.
 */
namespace Krugd3ae4eb2322c465a8858f6a0934f4452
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
    /// Being a MarshalByRefObject, this loader is reached by reference through a proxy when called
    /// from another application domain.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject
    {

        /// <summary>
        /// Filled by _KrugScriptLoad; the handlers cast it to Figure and to Primitive before
        /// touching its properties.
        /// </summary>
        private Rectangle Client;
        private ScriptModule Module;
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Rectangle _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// Null until load, and still null if the lookup returns null; every reader of the bound
        /// value goes through this field.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;


        public bool Value
        {
           get
           {
                // When no bound value exists, reads fall back to AsBoolean of a new Discrete
                // AttributeValue, and the setter below skips the write.
                if (Object.ReferenceEquals(_Value, null)) return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
                return _Value.GetValue().AsBoolean;
           }
           set
           {
                if (!Object.ReferenceEquals(_Value, null)) _Value.SetValue(new AttributeValue(value));
           }
        }


        /// <summary>
        /// Proxies must exist before they are subscribed, and _StartUserCode runs only after both
        /// handlers are hooked.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // A client that is not a Rectangle makes this cast throw before any subscription
            // happens.
            Client = (Rectangle)module.Client;
            // Requires an ArgumentEngineWithBoundValues as the module's argument engine; the value
            // is looked up by a fixed Guid.
            _Value = (Krug.Tools.Binding.BoundValue) ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("0960ee73-bf1b-4df1-b713-1aad06f73932"));
            // Each proxy is held in a field so that _Stop can later remove the same OnEvent
            // delegate.
            _OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
            _OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
            _primitive = (Rectangle) Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation) Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation) Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // A null from either name lookup above makes this += throw NullReferenceException.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }

        /// <summary>
        /// _KrugScriptLoad must have run first, and this should run only once, since nothing here
        /// checks for null.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            // Because OnEvent comes from the same proxy instances as at load, the delegates match
            // and are removed; the proxies are cleared only afterwards.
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
          // Built anew per event, first pairing Boolean false with Int32 0 and then true with 1.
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
          // Sends the current LineColor, the bound value, the table, the client and a fixed Guid;
          // the Color returned becomes LineColor. Should this call or the Figure cast throw, no
          // assignment happens and the previous color stays.
          Color color1 = AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure) (this.Client)).LineColor, this._Value, inOutCollection1, (IScriptModuleClient) this.Client, new Guid("320c8883-cdf0-4ad1-a290-f7dcf8b24bf4"));
          ((Krug.GraphicEngine.Figure) (this.Client)).LineColor = color1;
            }
            catch (Exception ex) 
            {
                // Logged as a warning with event id 0 and not rethrown, so the exception stops
                // here.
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
          // Same table again; the returned VisibilityX replaces Visibility, and any exception
          // leaves the old Visibility in place.
          VisibilityX visibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive) (this.Client)).Visibility, this._Value, inOutCollection1, (IScriptModuleClient) this.Client, new Guid("e33e605f-ccd1-405b-98e2-c5cef0fb8c7a"));
          ((Krug.GraphicEngine.Primitive) (this.Client)).Visibility = visibilityX;
            }
            catch (Exception ex) 
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// The last step of _KrugScriptLoad, after both subscriptions; exceptions are only logged.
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
        /// The first step of _Stop, while both handlers are still attached.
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
