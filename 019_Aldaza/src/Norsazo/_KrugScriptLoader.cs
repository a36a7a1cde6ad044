/*
 * Keeps an RtfText primitive's text run through a string transformation driven by a bound boolean.
 * Loading fetches the bound value by GUID from the module's argument engine. It then wraps
 * OnOnTransformationText in an EventProxy and subscribes that proxy to the "Transformation_Text"
 * source's OnTransformation event before the start hook runs. Each event passes the current text,
 * the bound value and the client to FunctionExpressionDiscret and writes the result back. _Stop
 * detaches the same proxy and clears the references, so it requires a prior load.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.Diagnostics;
using System.Windows.Forms;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;

namespace Norsazo
{
	public sealed class _KrugScriptLoader: System.MarshalByRefObject , IStandartScript
	{
		private RtfText Client;
		private ScriptModule Module;

		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;

		private RtfText _primitive;
		private Krug.GraphicEngine.Transformation  Transformation_Text;

		private BoundValue _Value;

		public bool Value
		{
			get
			{
				// With no bound value, the getter falls back to a freshly constructed Boolean
				// AttributeValue, and the setter silently drops writes.
				if (_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value.GetValue().AsBoolean;
			}
			set
			{
				if (_Value != null)
					_Value.SetValue( new Krug.Tools.AttributeValue(value) );
			}
		}
		
		

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (RtfText)module.Client;
			
			// The argument engine must be an ArgumentEngineWithBoundValues; otherwise the cast
			// throws and loading stops before the event is hooked.
			_Value = (BoundValue)((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue( new Guid("05D090A0-47EB-4CED-A3A0-5E7C76DEF174") );
			
			_OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( new EventHandler(OnOnTransformationText ) );
			
			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			
			Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
			
			
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			
			// Unsubscribing needs the same proxy instance that was added, which is why the proxy
			// is nulled only afterwards.
			Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
			_OnOnTransformationText_Proxy = null;
			
			_primitive = null;
			Transformation_Text = null;
		}

		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try {
				

				Krug.GraphicEngine.Algorithms.InOutValuePairCollection argsps = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

String _gRes = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret( this.Client.Text , _Value , argsps, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("1C967C84-FC9D-4896-A027-07D5ACB3CCB2") );

Client.Text = _gRes.ToString();
			} catch ( System.Exception ex) {
				Log.System.TraceData( TraceEventType.Warning, 0, ex );
			}
		}

		private void _StartUserCode( ) 
		{
			try {
			} catch ( System.Exception e ) {
				Log.System.TraceData( TraceEventType.Warning, 0, e );
			}
		}

		private void _StopUserCode( ) 
		{
			try {
			} catch ( System.Exception e ) {
				Log.System.TraceData( TraceEventType.Warning, 0, e );
			}
		}

			
		
		
	}
}
