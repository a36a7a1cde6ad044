/*
 * Keeps the visibility of a StrightLine client in step with a bound boolean argument.
 * _KrugScriptLoad stores the host module, casts its client, looks up the bound value by identifier
 * and subscribes a proxied handler to the client's Transformation_Visibility event source. Each
 * time that transformation fires, the handler passes the current visibility, the bound value and a
 * false-to-0, true-to-1 table to AlgorithmBasicTransformVisibilityX.FunctionExpression and writes
 * the result back to Client.Visibility. _Stop detaches the handler, so _KrugScriptLoad must have
 * run first, because _Stop dereferences fields only load sets.
 */
using System;
using Krug.GraphicEngine;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting.Arguments;
using Krug.GraphicEngine.Algorithms;
using Krug.Tools.Scripting.EventsBasedScripting;

namespace Belmetia
{
	/// <summary>
	/// Deriving from MarshalByRefObject means a caller in another application domain works with
	/// this instance through a proxy rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		StrightLine Client;
		ScriptModule Module;
                
                EventProxy _OnOnTransformationVisibility_Proxy;
		StrightLine _primitive;

		Krug.GraphicEngine.Transformation Transformation_Visibility;

                Krug.Tools.Binding.BoundValue _Value;
		

		public bool Value
		{
                    get
                    {
                        // With no bound value the getter returns the default of a freshly built
                        // Boolean AttributeValue instead of throwing, and the setter below drops
                        // the write.
                        if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                        else return _Value.GetValue().AsBoolean;
                    }
                    set
                    {
                        if (_Value != null) _Value.SetValue(new AttributeValue(value));
                    }
		}
                

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (StrightLine)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1e5244b9-7984-4d08-869b-5e5796312805"));
			this._OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			_primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			this.Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// The delegate wraps the proxy's OnEvent, not the handler itself, so _Stop must build
			// its delegate from this same proxy instance to remove it.
			this.Transformation_Visibility.OnTransformation += new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

			_StartUserCode();
		}

		public void _Stop()
		{
                    _StopUserCode();
                    // Removal succeeds because delegate equality compares target and method, so
                    // this new EventHandler matches the one added at load; nulling the proxy
                    // before this line would throw, and a second _Stop throws on the already-null
                    // transformation.
                    this.Transformation_Visibility.OnTransformation -= new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
                    this._OnOnTransformationVisibility_Proxy = null;
                    _primitive = null;
                    Transformation_Visibility = null;
		}
                 
		void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
					// The table is rebuilt on every event: Object-typed inputs false and true map
					// to Int32 outputs 0 and 1.
					InOutValuePairCollection valuePairs = new InOutValuePairCollection();
					AttributeValue falseInput = new AttributeValue(AttributeValue.TypeCode.Object);
					falseInput.AsObject = false;
					AttributeValue zeroOutput = new AttributeValue(AttributeValue.TypeCode.Int32);
					zeroOutput.AsInt32 = 0;
					valuePairs.Add(new InOutValuePair(falseInput, (zeroOutput)));
					AttributeValue trueInput = new AttributeValue(AttributeValue.TypeCode.Object);
					trueInput.AsObject = true;
					AttributeValue oneOutput = new AttributeValue(AttributeValue.TypeCode.Int32);
					oneOutput.AsInt32 = 1;
					valuePairs.Add(new InOutValuePair(trueInput, (oneOutput)));
 // The call gets the raw bound value, not the Value property, along with the current visibility,
 // the table, the client and a fixed identifier.
 var visibility = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, valuePairs
, Client, new Guid("e7532bd2-9daf-4e0f-a33d-f3d77866e58c"));
 Client.Visibility = visibility;
			}
			catch(Exception ex)
			{
				// Any exception is traced as a warning with id 0 and swallowed, so the event
				// source never sees it and Client.Visibility keeps its previous value when the
				// failure comes before the assignment.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		void _StartUserCode()
		{                    
			try
			{
;
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		void _StopUserCode()
		{
                    try
                    {
                    ;
                    }
                    catch (Exception ex)
                    {
                        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                    }
		}
	}                 
}
