/*
 * Links one StrightLine figure to a bound value. On load by a ScriptModule it fetches that value
 * by Guid and two Transformation event sources by name, then hooks handlers that recompute the
 * line's LineColor and Visibility each time a transformation fires. Each handler sends a table
 * pairing Boolean false with Int32 0 and true with 1, together with the current property value, to
 * an algorithm and assigns what it returns. _Stop must follow _KrugScriptLoad; it detaches the
 * same proxies and drops the references. Exceptions in the handlers and the user-code hooks are
 * logged as warnings and go no further.
 */
namespace Krugcea51052892746d69b1154f7eb2f6bb0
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
    /// Deriving from MarshalByRefObject means callers across application domains work with this
    /// instance through a proxy, not a copy.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject
    {

        /// <summary>
        /// Set during load; the handlers cast it to Figure and to Primitive to change its LineColor
        /// and Visibility.
        /// </summary>
        private StrightLine Client;
        private ScriptModule Module;
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private StrightLine _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// Null before load, or afterwards if the lookup returns null; the Value property guards
        /// against that.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;


        public bool Value
        {
           get
           {
                // With no bound value, the getter returns AsBoolean of a newly made Discrete
                // AttributeValue, and the setter below does nothing.
                if (Object.ReferenceEquals(_Value, null)) return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
                return _Value.GetValue().AsBoolean;
           }
           set
           {
                if (!Object.ReferenceEquals(_Value, null)) _Value.SetValue(new AttributeValue(value));
           }
        }


        /// <summary>
        /// The steps run in a required order: proxies first, then lookups, then subscriptions, and
        /// _StartUserCode only once both handlers are attached.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException if the client is not a StrightLine, before anything is
            // hooked.
            Client = (StrightLine)module.Client;
            // The argument engine must be an ArgumentEngineWithBoundValues for this cast; the
            // value is keyed by a fixed Guid.
            _Value = (Krug.Tools.Binding.BoundValue) ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("1a49ede0-74a1-4ae3-8f53-3d9f4f179287"));
            // The proxies are stored in fields so that _Stop can remove exactly the delegates
            // added here.
            _OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
            _OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
            _primitive = (StrightLine) Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation) Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation) Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // If either name lookup above returned null, this += throws NullReferenceException.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }

        /// <summary>
        /// Requires a prior _KrugScriptLoad and a single call, because the fields are dereferenced
        /// without checks.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            // Removal works because OnEvent is taken from the same proxy instances that were
            // subscribed; those fields are cleared only after this.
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
          // A fresh table on every event, holding two entries in order: Boolean false with Int32
          // 0, then true with 1.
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
          // The algorithm receives the current LineColor, the bound value, the table, the client
          // and a fixed Guid; its Color becomes the new LineColor. If it or the Figure cast
          // throws, LineColor stays as it was.
          Color color1 = AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure) (this.Client)).LineColor, this._Value, inOutCollection1, (IScriptModuleClient) this.Client, new Guid("1770ebc6-cf06-4a30-92cc-3a9611062ff1"));
          ((Krug.GraphicEngine.Figure) (this.Client)).LineColor = color1;
            }
            catch (Exception ex) 
            {
                // Traced as a warning with event id 0 and swallowed, so the transformation's
                // raiser is not interrupted.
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
          // Uses the same false/0, true/1 table; the returned VisibilityX is assigned to
          // Visibility, and a throw leaves Visibility unchanged.
          VisibilityX visibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive) (this.Client)).Visibility, this._Value, inOutCollection1, (IScriptModuleClient) this.Client, new Guid("010e5ab6-62ec-4f37-9862-7bbd132e1a0e"));
          ((Krug.GraphicEngine.Primitive) (this.Client)).Visibility = visibilityX;
            }
            catch (Exception ex) 
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Invoked last in _KrugScriptLoad, after both subscriptions; exceptions are logged only.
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
        /// Invoked first in _Stop, while both handlers are still subscribed.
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
