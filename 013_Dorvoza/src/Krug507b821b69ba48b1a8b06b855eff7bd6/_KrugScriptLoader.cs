/*
 * Ties a Polyline's line color and visibility to a single boolean bound value. _KrugScriptLoad
 * casts the module's client, fetches the bound value by a fixed Guid, looks up two Transformation
 * event sources by name and subscribes one handler to each through an EventProxy. When a
 * transformation fires, its handler passes the current property, the bound value and a table
 * pairing false with 0 and true with 1 to an engine algorithm, then writes the result back onto
 * the client. _Stop undoes the subscriptions and must follow a completed load.
 */
using System;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.DataSet;

namespace Krug507b821b69ba48b1a8b06b855eff7bd6
{
    #pragma warning disable
    /// <summary>
    /// Deriving from MarshalByRefObject lets a host in another application domain call this loader
    /// by reference rather than through a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {
        Polyline Client;
        ScriptModule Module;
        EventProxy _OnOnTransformationLineColor_Proxy;
        EventProxy _OnOnTransformationVisibility_Proxy;
        private Polyline _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
		private BoundValue _Value1;
		/// <summary>
		/// When nothing is bound, the getter yields AsBoolean of a fresh Boolean-typed
		/// AttributeValue and the setter drops the write silently.
		/// </summary>
		public bool Value1
		{
			get { return (this._Value1==null)?(bool)new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean:(bool)this._Value1.GetValue().AsBoolean; }
			set { if (this._Value1!=null) this._Value1.SetValue(new AttributeValue(value)); }
		}
        
        #region Method _KrugScriptLoad
        /// <summary>
        /// Fills every field that the handlers and _Stop dereference; a client that is not a
        /// Polyline makes the cast throw InvalidCastException, which nothing here catches.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Polyline)module.Client;
            this._Value1 = (BoundValue)((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("9e704bf3-d4ed-4c99-b71f-dd0bebc4c48d"));
            
            // Kept in fields because _Stop builds new delegates over these same proxies' OnEvent,
            // and delegate removal matches on target and method.
            _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
            this._primitive = (Polyline)Module.Client.GetEventSourceInstance("_primitive");
            this.Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            this.Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            
            Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            this._StartUserCode();
        }
        #endregion

        #region Method _Stop
        /// <summary>
        /// Calling this before _KrugScriptLoad, or a second time, dereferences null fields and
        /// throws.
        /// </summary>
        public void _Stop()
        {
            this._StopUserCode();
            Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            
            // Cleared only after the removals above, which need these proxies to build matching
            // delegates.
            _OnOnTransformationLineColor_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            this.Transformation_LineColor = null;
            this.Transformation_Visibility = null;
        }
        #endregion


        #region EventHandler OnOnTransformationLineColor
        /// <summary>
        /// A failure is logged as a warning and swallowed; since LineColor is written last, the
        /// previous color stays in place.
        /// </summary>
        private void OnOnTransformationLineColor(Object sender, System.EventArgs e)
        {try{
System.Drawing.Color _returnValue;
// Two entries, added in order: false paired with 0, then true paired with 1.
Krug.GraphicEngine.Algorithms.InOutValuePairCollection __Variable__0_ = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
Krug.Tools.AttributeValue __Javascript_0_ =  new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
__Javascript_0_.AsObject = false;
Krug.Tools.AttributeValue __Javascript_1_ =  new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
__Javascript_1_.AsInt32 = 0;
__Variable__0_.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(__Javascript_0_, __Javascript_1_));
Krug.Tools.AttributeValue __Javascript_2_ =  new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
__Javascript_2_.AsObject = true;
Krug.Tools.AttributeValue __Javascript_3_ =  new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
__Javascript_3_.AsInt32 = 1;
__Variable__0_.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(__Javascript_2_, __Javascript_3_));
// Fed the current LineColor, _Value1, the table, the client and a fixed Guid; the returned color
// replaces LineColor.
_returnValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(this.Client.LineColor, _Value1, __Variable__0_, Client, new Guid("2207b047-ce4c-496b-b591-f4da6c917711"));
this.Client.LineColor = _returnValue;
}catch (Exception __exp__){Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, __exp__);}
}
        #endregion
        #region EventHandler OnOnTransformationVisibility
        /// <summary>
        /// Mirrors the color handler for Visibility but calls FunctionExpression; on an exception
        /// the old visibility stays.
        /// </summary>
        private void OnOnTransformationVisibility(Object sender, System.EventArgs e)
        {try{
Krug.GraphicEngine.VisibilityX _returnValue;
Krug.GraphicEngine.Algorithms.InOutValuePairCollection __Variable__0_ = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
Krug.Tools.AttributeValue __Javascript_0_ =  new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
__Javascript_0_.AsObject = false;
Krug.Tools.AttributeValue __Javascript_1_ =  new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
__Javascript_1_.AsInt32 = 0;
__Variable__0_.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(__Javascript_0_, __Javascript_1_));
Krug.Tools.AttributeValue __Javascript_2_ =  new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
__Javascript_2_.AsObject = true;
Krug.Tools.AttributeValue __Javascript_3_ =  new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
__Javascript_3_.AsInt32 = 1;
__Variable__0_.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(__Javascript_2_, __Javascript_3_));
_returnValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, _Value1, __Variable__0_, Client, new Guid("7ea03563-0bf8-4efd-b54e-fc72c76adee0"));
this.Client.Visibility = _returnValue;
}catch (Exception __exp__){Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, __exp__);}
}
        #endregion

        /// <summary>
        /// Runs last in the load, after both handlers are attached; anything thrown is logged
        /// instead of aborting the load.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch (System.Exception exp)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exp);
            }
        }
        /// <summary>
        /// Runs first in _Stop, so a logged exception here does not prevent the handlers from being
        /// detached.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
            }
            catch (System.Exception exp)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exp);
            }
        }
    }
    #pragma warning restore
}
