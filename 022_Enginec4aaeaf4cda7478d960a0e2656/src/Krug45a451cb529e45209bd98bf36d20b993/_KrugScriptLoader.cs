/*
 * Drives a group's visibility from a bound Boolean argument. Load fetches the bound value and the
 * named event sources, then hooks the Transformation_Visibility event. On each firing the handler
 * builds a table pairing true with 0 and false with 1. It passes the current visibility, the bound
 * value, the table and the group to AlgorithmBasicTransformVisibilityX.FunctionExpression, then
 * writes the result back to the group. _Stop relies on fields set by _KrugScriptLoad, so it must
 * come after it.
 */
using System;

using dword = System.UInt32;
using float32 = System.Single;
using float64 = System.Double;
using int8 = System.SByte;
using uint8 = System.Byte;
using int16 = System.Int16;
using uint16 = System.UInt16;
using int32 = System.Int32;
using uint32 = System.UInt32;
using int64 = System.Int64;
using uint64 = System.UInt64;

namespace Krug45a451cb529e45209bd98bf36d20b993
{
  public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
  {
    private Krug.GraphicEngine.Group Client;
    private Krug.Tools.Scripting.ScriptModule Module;
    private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
    private Krug.GraphicEngine.Group _primitive;
    private Krug.GraphicEngine.Transformation Transformation_Visibility;
    private Krug.Tools.Binding.BoundValue _Value;

    /// <summary>
    /// With no binding, the getter returns the default of a new Boolean AttributeValue and the
    /// setter does nothing. Otherwise both pass through to the bound value.
    /// </summary>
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

    public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Group) module.Client;
      // Throws InvalidCastException if the argument engine lacks bound values. The Guid names the
      // bound argument this script reads.
      _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new System.Guid("8a570020-2a05-499a-911f-67f8393b9aa6"));
      _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
      _primitive = (Krug.GraphicEngine.Group) Module.Client.GetEventSourceInstance("_primitive");
      Transformation_Visibility = (Krug.GraphicEngine.Transformation) Module.Client.GetEventSourceInstance("Transformation_Visibility");
      // Hooks the proxy's OnEvent rather than the handler itself, so _Stop can remove it with an
      // equal delegate built from the same proxy.
      Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _StartUserCode();
    }

    public void _Stop()
    {
      _StopUserCode();
      // Delegates with the same target and method compare equal, so this undoes the subscription
      // made in load. It must come before the proxy is nulled, or building the delegate would
      // throw NullReferenceException.
      Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _OnOnTransformationVisibility_Proxy = null;
      _primitive = null;
      Transformation_Visibility = null;
    }

    private void OnOnTransformationVisibility(object sender, System.EventArgs e)
    {
      try
      {
        {
          Krug.GraphicEngine.Algorithms.InOutValuePairCollection EasyHookupInOutValuePairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
          {
            Krug.Tools.AttributeValue EasyHookup2for1AttributeValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
            EasyHookup2for1AttributeValue.AsObject = true;
            Krug.Tools.AttributeValue EasyHookup2for1to2for1AttributeValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
            EasyHookup2for1to2for1AttributeValue.AsInt32 = 0;
            EasyHookupInOutValuePairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(EasyHookup2for1AttributeValue, EasyHookup2for1to2for1AttributeValue));
          }
          {
            Krug.Tools.AttributeValue EasyHookup2for2AttributeValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
            EasyHookup2for2AttributeValue.AsObject = false;
            Krug.Tools.AttributeValue EasyHookup2for2to2for2AttributeValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
            EasyHookup2for2to2for2AttributeValue.AsInt32 = 1;
            EasyHookupInOutValuePairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(EasyHookup2for2AttributeValue, EasyHookup2for2to2for2AttributeValue));
          }
          // The true entry maps to 0 and the false entry to 1. The visibility this call returns
          // replaces Client.Visibility entirely.
          Krug.GraphicEngine.VisibilityX Visibility = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, EasyHookupInOutValuePairs, Client, new System.Guid("c394a052-fb72-41e2-8dc7-133e883177ad"));
          Client.Visibility = Visibility;
        }
      }
      catch (System.Exception e2)
      {
        // Any exception is logged as a warning with id 0 and not rethrown. If the throw happens
        // before the assignment, the old visibility stays.
        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e2);
      }
    }

    /// <summary>
    /// Runs after event wiring at the end of load. Exceptions raised in its try block are logged,
    /// not thrown to the loader.
    /// </summary>
    private void _StartUserCode()
    {
      try
      {
      }
      catch (System.Exception e)
      {
        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }

    private void _StopUserCode()
    {
      try
      {
      }
      catch (System.Exception e)
      {
        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }
  }
}
