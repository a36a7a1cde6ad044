/*
 * Recolors a polyline each time its LineColor transformation fires, with a boolean script argument
 * choosing the color. _KrugScriptLoad caches the host module and client, resolves two bound
 * arguments by fixed Guid, fetches the transformation from the client's event sources, subscribes
 * through an EventProxy and then runs the start hook. _Stop runs the stop hook and then detaches.
 * Each event sets the line to red when Value is true and to blue when it is false.
 */
using System;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventBasedScripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.BoundScripting;
using Krug.Tools.Scripting.ContextBasedScripting;
using Krug.Tools.Logging;
using Krug.Tools.Plugger.Algorithm;
using Krug.Tools.Plugger;
using Krug.GraphicEngine.Algorithms;
using XGraphics;
using XGraphics.Imaging;

namespace Krug219cde2d848a402aa036c05ef1c9ecd3
{
  /// <summary>
  /// Deriving from MarshalByRefObject lets code in another application domain call this instance
  /// through a proxy.
  /// </summary>
  public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
  {
    
    #region Field Declarations
    private global::Krug.GraphicEngine.Primitives.Polyline Client;
    private ScriptModule Module;
    private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
    private global::Krug.GraphicEngine.Primitives.Polyline _primitive;
    private global::Krug.GraphicEngine.Transformation Transformation_LineColor;
    private Krug.Tools.Binding.BoundValue _Visible;
    private Krug.Tools.Binding.BoundValue _Value;
    #endregion

    #region Property definitions

    public int Visible
    {
      set
      {
        // If no binding was found at load, the write is dropped without notice.
        if (_Visible != null)
          _Visible.SetValue(new AttributeValue(value));
      }
      get
      {
        // With no binding, the getter returns the default that a fresh Int32 AttributeValue
        // reports, so it does not dereference null.
        if (_Visible == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
        else
        return this._Visible.GetValue().AsInt32;
      }
    }

    public bool Value
    {
      set
      {
        if (_Value != null)
          _Value.SetValue(new AttributeValue(value));
      }
      get
      {
        if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
        else
        return this._Value.GetValue().AsBoolean;
      }
    }
    #endregion
    /// <summary>
    /// No exception is caught here. The casts throw if the client is not a Polyline or if the
    /// argument engine is not an ArgumentEngineWithBoundValues.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule module)
    {
      Module = module;
      this.Client = (global::Krug.GraphicEngine.Primitives.Polyline)module.Client;
      this._Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("86696ac3-712f-4779-ba75-df882e302bf7"));
      this._Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("468042ed-7219-4b77-9774-0c681e0cc954"));
      this._OnOnTransformationLineColor_Proxy = new EventProxy(this.OnOnTransformationLineColor);
      this._primitive = (global::Krug.GraphicEngine.Primitives.Polyline)this.Module.Client.GetEventSourceInstance("_primitive");
      this.Transformation_LineColor = (global::Krug.GraphicEngine.Transformation)this.Module.Client.GetEventSourceInstance("Transformation_LineColor");
      this.Transformation_LineColor.OnTransformation += new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
      this._StartUserCode();
    }

    public void _Stop()
    {
      this._StopUserCode();
      // Delegates compare by target and method, so this new delegate over the kept proxy removes
      // the one added at load. This line has to run before the proxy field is cleared.
      this.Transformation_LineColor.OnTransformation -= new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
      this._OnOnTransformationLineColor_Proxy = null;
      this._primitive = null;
      this.Transformation_LineColor = null;
    }

    #region Event handler
    private void OnOnTransformationLineColor(object sender, EventArgs e)
    {
      try
      {
        
        
        // Value is read through the binding on every event, so the color follows the argument's
        // current state.
        if ( this.Value )
        {
          this.Client.LineColor = System.Drawing.Color.Red;
        }
        else
        {
          this.Client.LineColor = System.Drawing.Color.Blue;
        }
        
        
      }
      catch (Exception exc)
      {
        // The exception is logged as a warning with id 0 and is not rethrown, so it does not reach
        // the code that raised the event.
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
      }
    }
    #endregion

    private void _StartUserCode()
    {
      try
      {
        #region Start User Code
        #endregion
      }
      catch (Exception e)
      {
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }

    private void _StopUserCode()
    {
      try
      {
        #region Stop User Code
        #endregion
      }
      catch (Exception e)
      {
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }

  }
}
