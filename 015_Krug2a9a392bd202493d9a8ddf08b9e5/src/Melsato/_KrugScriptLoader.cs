/*
 * Connects one rectangle's script module to two transformation events and keeps three bound values
 * in step with them. _KrugScriptLoad casts the module's client, fetches each bound value from the
 * argument engine by a fixed GUID, and wraps both handlers in EventProxy objects. It then
 * subscribes those proxies to the two transformations it finds on the client by name. When a
 * transformation fires, one handler writes red or blue to LineColor according to Value, and the
 * other rebuilds the client's Visibility from _Value through a two-pair lookup. _Stop runs the
 * user stop hook, then removes the same proxies and releases the references.
 */
using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Reflection;
using System.Drawing;

using System.Security.Policy;

using Krug.Tools;
using Scripting = Krug.Tools.Scripting;
using Logging = Krug.Tools.Logging;


namespace Melsato
{
    /// <summary>
    /// One loader per shape. It derives from MarshalByRefObject so the host can call it by
    /// reference across an application domain boundary. Call _KrugScriptLoad once before _Stop:
    /// _Stop dereferences the transformations and proxies that load sets.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {
        #region Defs
        /// <summary>
        /// The module's client, cast to a rectangle; the visibility handler reads and replaces its
        /// Visibility.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// These are kept as fields so that _Stop can unsubscribe the same proxy instances that
        /// load subscribed.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// These are null until load fetches them, and the properties below fall back when they are
        /// null.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _LineColor;
        private Krug.Tools.Binding.BoundValue _Visible;
        private Krug.Tools.Binding.BoundValue _Value;
        #endregion
    
		/// <summary>
		/// This reads the binding as an object. When the binding is null it returns what a new
		/// String-typed AttributeValue yields, and a write is dropped without error.
		/// </summary>
		public object LineColor
        {
			get { return _LineColor == null ? new AttributeValue(AttributeValue.TypeCode.String).AsObject : _LineColor.GetValue().AsObject; }
			set { if (_LineColor != null) _LineColor.SetValue(new AttributeValue(value)); }
        }
		/// <summary>
		/// This has the same null fallback as LineColor, but with an Int32 type code.
		/// </summary>
		public System.Int32 Visible
        {
			get { return _Visible == null ? new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32 : _Visible.GetValue().AsInt32; }
			set { if (_Visible != null) _Visible.SetValue(new AttributeValue(value)); }
        }
		/// <summary>
		/// Both handlers depend on this value; when unbound it falls back to a new Boolean-typed
		/// AttributeValue.
		/// </summary>
		public System.Boolean Value
        {
			get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
			set { if (_Value != null) _Value.SetValue(new AttributeValue(value)); }
        }

        #region Public methods
        /// <summary>
        /// The order matters: Module must be set before the bound values are fetched through its
        /// ArgumentEngine, and each proxy must exist before its OnEvent is subscribed. The casts
        /// through object compile for any type, so a wrong runtime type throws InvalidCastException
        /// out of this method, which has no try block.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            // initialization process 4 
            Module = module;

            // initialization process 5 
            Client = (Krug.GraphicEngine.Primitives.Rectangle)(object)(module.Client);

            // initialization process 6
            _LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)(Module.ArgumentEngine)).GetBoundValue(new Guid("a67ab579-2c8a-423c-98ff-29283951d488"));
            _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)(Module.ArgumentEngine)).GetBoundValue(new Guid("450993be-dc86-4cd2-ad14-d56dbd0ac71b"));
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)(Module.ArgumentEngine)).GetBoundValue(new Guid("35263ce4-298d-4317-8cf6-3bbaa06e4a8e"));

            // initialization process 7v
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);

            // initialization process 9
            _primitive = ((Krug.GraphicEngine.Primitives.Rectangle)((object)Module.Client.GetEventSourceInstance("_primitive")));
            // The transformations are looked up on the client by these exact name strings.
            Transformation_LineColor = ((Krug.GraphicEngine.Transformation)((object)Module.Client.GetEventSourceInstance("Transformation_LineColor")));
            Transformation_Visibility = ((Krug.GraphicEngine.Transformation)((object)Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            
            // Each event reaches the private handler only through OnEvent of a proxy built around
            // it.
            Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);

            // initialization process 10
            _StartUserCode();
        }
        /// <summary>
        /// Teardown mirrors load in reverse: the user hook runs first, while the handlers are still
        /// subscribed.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            // A new EventHandler over the same proxy's OnEvent equals the one added in load,
            // because delegate equality compares target and method, so this removes it. The
            // proxies must still be non-null here, which is why they are cleared only afterwards.
            Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);

            _OnOnTransformationLineColor_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;

            // Client, Module and the bound values are not cleared here and keep their references.
            _primitive = null;
            Transformation_LineColor = null;
            Transformation_Visibility = null;
        }
        #endregion
        
        #region Event handlers
        #region OnTransformationLineColor
        /// <summary>
        /// On each event this reads Value and writes a System.Drawing.Color through the LineColor
        /// setter, which wraps it in a new AttributeValue. For example, Value true stores Color.Red
        /// and false stores Color.Blue.
        /// </summary>
        private void OnOnTransformationLineColor(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Value)
                {
                    LineColor = Color.Red;
                }
                else 
                {
                    LineColor = Color.Blue;
                }
                
            }
            catch (System.Exception ex)
            {
                #region Exception Handling
                // An exception from the binding calls is traced as a Warning with id 0 and not
                // rethrown, so the event's raiser never sees it.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                #endregion
            }

        }
        #endregion
        #region OnTransformationVisibility
        /// <summary>
        /// The lookup is rebuilt on every event and passed to FunctionExpression with the client's
        /// current Visibility, the _Value binding object itself and a fixed GUID. The returned
        /// VisibilityX replaces the client's Visibility.
        /// </summary>
        private void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Two pairs are added in order: false paired with 0, then true paired with 1.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection dict = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                {
                    Krug.Tools.AttributeValue _val_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.String);
                    _val_0.AsObject = false;
                    Krug.Tools.AttributeValue _val_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                    _val_1.AsInt32 = 0;
                    dict.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_val_0, _val_1));
                }
                {
                    Krug.Tools.AttributeValue _val_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.String);
                    _val_0.AsObject = true;
                    Krug.Tools.AttributeValue _val_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                    _val_1.AsInt32 = 1;
                    dict.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_val_0, _val_1));
                }
	            Krug.GraphicEngine.VisibilityX result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, dict, Client, new Guid("931fd064-8362-4c3f-9f9c-69af3d7efe43"));
                Client.Visibility = result;
            }
            catch (System.Exception ex)
            {
                #region Exception Handling
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                #endregion
            }

        }
        #endregion	

        #endregion
        
		#region User code
        #region Start user code
		/// <summary>
		/// This empty hook runs last in load, after both subscriptions exist; an exception here is
		/// logged instead of failing the load.
		/// </summary>
		private void _StartUserCode()
		{
            try
            {
            }
            catch (System.Exception ex)
            {
                #region Exception Handling
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                #endregion
            }
		}
        #endregion
        #region Stop user code
		private void _StopUserCode()
		{
            try
            {
            }
            catch (System.Exception ex)
            {
                #region Exception Handling
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                #endregion
            }

		}
		#endregion
		#endregion
    }
}
