/*
 * Colors an Ellipse's outline from a bound boolean argument. Loading resolves two bound values by
 * fixed GUIDs, fetches the "_primitive" and "Transformation_LineColor" event sources, and hooks
 * the transformation event through an EventProxy. Each time that event fires, the handler reads
 * Value and sets the line color to red when it is true and to blue otherwise. Stopping unhooks the
 * event and clears the references, so it must follow a load.
 */
#pragma warning disable
using System;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Iterative;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Data.Querying.Criterions;
using Krug.Tools.Binding;
using Krug.Tools.Data;
using Krug.Tools.Data.XmlPersistence;
using Krug.Tools.Converting.To;
namespace Kruge63a0a48b99d41618bc0c4fa795440e4
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Ellipse Client;
		private ScriptModule Module;
		private EventProxy _OnOnTransformationLineColor_Proxy;
		private Ellipse _primitive;
		private Transformation Transformation_LineColor;
		private BoundValue _Visible;
		private BoundValue _Value;
		public int Visible
		{
			get
			{
				if(_Visible==null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32; else return _Visible.GetValue().AsInt32;
			}
			set
			{
				if(_Visible!=null) _Visible.SetValue(new AttributeValue(value));
			}
		}
		/// <summary>
		/// When no bound value was resolved, the getter returns AsBoolean of a new Boolean-typed
		/// AttributeValue, and the setter does nothing.
		/// </summary>
		public bool Value
		{
			get
			{
				if(_Value==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value!=null) _Value.SetValue(new AttributeValue(value));
			}
		}
		public void _KrugScriptLoad(ScriptModule module) 
		{
			Module = module;
			Client = (Ellipse)(module.Client);
			// A different argument engine type makes this cast throw, and loading then stops here.
			_Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("c91cbdf6-3583-4d8c-a8a1-1e1d7f7df138"));
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("972876bd-af7e-4317-a907-20b0b090f513"));
			_OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
			_primitive = (Ellipse)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			// A new delegate over the same proxy's OnEvent matches the one added, because
			// delegates compare by target and method. It must therefore run before the proxy field
			// is cleared.
			Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
		}
		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try
			{
				// Any exception here, including a failed Figure cast, is logged as a warning
				// instead of escaping to the event's raiser.
				if(Value)
				{
					((Figure)Client).LineColor = Color.Red;
				}
				else
				{
					((Figure)Client).LineColor = Color.Blue;
				}
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
