using System;
using System.Timers;
using System.Windows.Forms;
using System.Windows;
using System.Dynamic;
using System.Data;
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

namespace Ixvatra
{
    /// <summary>
    /// Script bound to one Polygon. Each OnTransformation event of
    /// Transformation_FillDirectionInfoY recomputes the polygon's FillDirectionInfoY from the bound
    /// byte value.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// Reference to current Client object.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Polygon Client;
        
        /// <summary>
        /// Represents script module. 
        /// </summary>
        private Krug.Tools.Scripting.ScriptModule Module;
        
        /// <summary>
        /// Proxy for Transformation_FillDirectionInfoY.OnTransformation event.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillDirectionInfoY_Proxy;
        
        /// <summary>
        /// Object. Required. Represents current object on which script is executed. 
        /// </summary>
        private Krug.GraphicEngine.Primitives.Polygon _primitive;
        
        /// <summary>
        /// Object. Binding to Krug.GraphicEngine.Transformation with Id = 'Transformation_FillDirectionInfoY'.
        /// </summary>
        private Krug.GraphicEngine.Transformation Transformation_FillDirectionInfoY;
        
        /// <summary>
        /// Binding to Client.FillDirectionInfoY - value, 
        /// with attribute Id='FillDirectionInfoY'
        /// in xml-file.
        /// In other words, the value of y-axis angle for starting a fill on image ([Degrees])
        /// </summary>
        private BoundValue _Value;
        
        /// <summary>
        /// Binding to Client.FillDirectionInfoY - value, 
        /// with attribute Id='FillDirectionInfoY'
        /// in xml-file.
        /// In other words, the value of y-axis angle for starting a fill on image ([Degrees])
        /// </summary>
        public byte Value
        {
            // When no binding was found, the getter returns the default byte of a fresh Byte
            // AttributeValue instead of throwing.
            get
            {
                // _Value is null when the argument engine held no bound value for the id, or
                // before the script has loaded.
                if (null == this._Value)
                    return new AttributeValue(AttributeValue.TypeCode.Byte).AsByte;
                else
                    return this._Value.GetValue().AsByte;
            }
            // Any byte can be written here. The getter's mapping only lists the points 0 and 100.
            set
            {
                // With no binding the write is silently dropped, so a later read still returns the
                // default.
                if (null != this._Value)
                    this._Value.SetValue(new AttributeValue(value));
            }
        }
        
        /// <summary>
        /// This method will be called on script load. 
        /// </summary>
        /// <param name="module">Script module</param>
        public void _KrugScriptLoad(ScriptModule module)
        {
            // Module is stored first, because the argument engine, the proxy targets and the event
            // sources below are all reached through it.
            this.Module = module;
            // This is a direct cast. A client that is not a Polygon throws InvalidCastException
            // here, before anything is subscribed.
            this.Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;
            
            // this; Binding to Client.FillDirectionInfoY - value, 
            // with attribute Id='FillDirectionInfoY'
            // in xml-file.
            // In other words, the value of y-axis angle for starting a fill on image ([Degrees])
            // For use this object in script, write Value here.
            this._Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("d26572c8-cc2c-455d-a048-ac32a35227d1"));
            
            
            // EventProxyForScript for _OnOnTransformationFillDirectionInfoY
            _OnOnTransformationFillDirectionInfoY_Proxy = new EventProxy(OnOnTransformationFillDirectionInfoY);
            
            // object; Binding to Krug.GraphicEngine.Primitives.Polygon with Id = '_primitive'.
            // For use this object in script, write _primitive here.
            this._primitive = (Krug.GraphicEngine.Primitives.Polygon)this.Module.Client.GetEventSourceInstance("_primitive");
            
            // object; Binding to Krug.GraphicEngine.Transformation with Id = 'Transformation_FillDirectionInfoY'.
            // For use this object in script, write Transformation_FillDirectionInfoY here.
            this.Transformation_FillDirectionInfoY = (Krug.GraphicEngine.Transformation)this.Module.Client.GetEventSourceInstance("Transformation_FillDirectionInfoY");
            
            // Subscribe event Transformation_FillDirectionInfoY.OnTransformation
            this.Transformation_FillDirectionInfoY.OnTransformation += _OnOnTransformationFillDirectionInfoY_Proxy.OnEvent;
            
            // Runs after the subscription, so an OnTransformation raised during user start code
            // already reaches the handler.
            _StartUserCode();
        }
        
        /// <summary>
        /// This method will be called on script stopping.
        /// </summary>
        public void _Stop()
        {
            // User stop code runs while the subscription, _primitive and the transformation are
            // all still in place.
            _StopUserCode();
            
            // Unsubscribe event Transformation_FillDirectionInfoY.OnTransformation
            this.Transformation_FillDirectionInfoY.OnTransformation -= _OnOnTransformationFillDirectionInfoY_Proxy.OnEvent;
            
            // Unload proxy for _OnOnTransformationFillDirectionInfoY.
            _OnOnTransformationFillDirectionInfoY_Proxy = null;
            
            // object; Binding to Krug.GraphicEngine.Primitives.Polygon with Id = '_primitive'.
            // For use this object in script, write _primitive here.
            this._primitive = null;
            
            // object; Binding to Krug.GraphicEngine.Transformation with Id = 'Transformation_FillDirectionInfoY'.
            // For use this object in script, write Transformation_FillDirectionInfoY here.
            this.Transformation_FillDirectionInfoY = null;
        }
        /// <summary>
        /// Called on Transformation_FillDirectionInfoY.OnTransformation event.
        /// </summary>
        private void OnOnTransformationFillDirectionInfoY(object sender, EventArgs e)
        {
            // The handler runs only while subscribed, that is between load and stop. Any exception
            // is logged and swallowed, so the raiser of the event never sees it.
            try 
            {
                // The mapping table is rebuilt on every event. Nothing from earlier calls is kept
                // between events.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection _InOutValuePairCollection0 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue _AttributeValue1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                // The input key is a boxed int 0, held in an Object-typed AttributeValue.
                _AttributeValue1.AsObject = ((object)0);
                Krug.Tools.AttributeValue _AttributeValue2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte);
                // The output is typed Byte but filled through AsInt32.
                _AttributeValue2.AsInt32 = 0;
                // First pair: bound value 0 maps to fill 0.
                _InOutValuePairCollection0.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_AttributeValue1,_AttributeValue2));
                Krug.Tools.AttributeValue _AttributeValue3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                // The second input key is a boxed int 100. Together with the first pair it sets
                // the 0–100 range the bound value is read against.
                _AttributeValue3.AsObject = ((object)100);
                Krug.Tools.AttributeValue _AttributeValue4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte);
                _AttributeValue4.AsInt32 = 100;
                // Second pair: bound value 100 maps to fill 100.
                _InOutValuePairCollection0.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_AttributeValue3,_AttributeValue4));
                // The current fill, the bound value, the table, the polygon and the fixed
                // algorithm id are passed in. If _Value is null, the result depends on how this
                // call treats null.
                Krug.GraphicEngine.FillDirectionInfoY _FillDirectionInfoY5 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformFillDirectionInfoY.FunctionExpressionAnalog(this.Client.FillDirectionInfoY,   this._Value,   _InOutValuePairCollection0,   this.Client,   new Guid("65da0ca9-5f40-4dbd-a0ea-14690fcf9892"));
                // Writing back to Client is what moves the drawn fill. If the call above throws,
                // this line is skipped and the old fill stays.
                this.Client.FillDirectionInfoY = _FillDirectionInfoY5;
            } 
            catch (Exception _e) 
            {
                // Logged as a warning, so one failed event leaves the fill unchanged and does not
                // stop later events.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, _e);
            }
        }




        /// <summary>
        /// Called on script load.
        /// </summary>
        private void _StartUserCode()
        {
            // Code placed here runs once per load, after the event subscription. Exceptions are
            // caught below.
            try 
            {
                
            } 
            catch (Exception _e) 
            {
                // The exception is logged and swallowed, so the load still completes with the
                // handler subscribed.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, _e);
            }
        }
        
        /// <summary>
        /// Called on script stopped.
        /// </summary>
        private void _StopUserCode()
        {
            // Code placed here runs once per stop, before the event is unsubscribed.
            try 
            {
                
            } 
            catch (Exception _e) 
            {
                // The exception is logged and swallowed, so _Stop still unsubscribes and clears
                // its fields.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, _e);
            }
        }
    }
}
