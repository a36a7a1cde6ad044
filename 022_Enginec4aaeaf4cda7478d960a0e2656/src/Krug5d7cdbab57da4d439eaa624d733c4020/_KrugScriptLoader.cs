/*
 * Keeps a group's visibility in step with a bound Boolean argument. _KrugScriptLoad caches the
 * module, the client group and the bound value, then hooks a proxied handler onto the
 * OnTransformation event of the source named "Transformation_Visibility". Each time that event
 * fires, the handler recomputes Client.Visibility from the current visibility, the bound value and
 * a fixed true/false table. _Stop detaches the handler and drops the references, so it has to
 * follow a load.
 */
namespace Krug5d7cdbab57da4d439eaa624d733c4020
{
	/// <summary>
	/// Deriving from MarshalByRefObject means callers in another application domain reach this
	/// instance through a proxy rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Group Client;

		private Krug.Tools.Scripting.ScriptModule Module;

		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;

		private Krug.GraphicEngine.Group _primitive;

		private Krug.GraphicEngine.Transformation Transformation_Visibility;

		/// <summary>
		/// With no binding, the getter returns AsBoolean of a new Boolean-typed AttributeValue and
		/// the setter does nothing.
		/// </summary>
		public bool Value
		{
			get
			{
				if (_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if (_Value != null)
					_Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}

		private Krug.Tools.Binding.BoundValue _Value;

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Group)module.Client;
			// The argument engine must be an ArgumentEngineWithBoundValues or this cast throws;
			// the Guid selects the bound argument that drives visibility.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("765876c6-5c13-4ebe-b48d-c8f9a85f6ed8"));
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// _Stop detaches through this same proxy instance, so the proxy field has to stay set
			// until then.
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Unsubscribing comes before the proxy is nulled; the reverse order would dereference
			// null here, as would a _Stop without a prior load or a second _Stop.
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Visibility = null;
		}

		private void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Each event builds a fresh two-entry table: Boolean true paired with Int32 0,
				// then false paired with Int32 1.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection collection1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				Krug.Tools.AttributeValue attributeValue1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
				attributeValue1.AsObject = true;
				Krug.Tools.AttributeValue attributeValue2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				attributeValue2.AsInt32 = 0;
				collection1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue1, attributeValue2));
				Krug.Tools.AttributeValue attributeValue3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
				attributeValue3.AsObject = false;
				Krug.Tools.AttributeValue attributeValue4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				attributeValue4.AsInt32 = 1;
				collection1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue3, attributeValue4));
				Krug.GraphicEngine.VisibilityX visibilityX1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, collection1, Client, new System.Guid("b80c52c8-96ba-40c2-9528-19955d57c1d4"));
				// The assignment follows the call, so if anything above throws, the catch writes a
				// Warning trace with event id 0 and the visibility stays as it was.
				Client.Visibility = visibilityX1;
			}
			catch (System.Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}
}
