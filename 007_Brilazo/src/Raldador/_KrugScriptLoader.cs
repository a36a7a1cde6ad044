/*
 * Drives a volume rectangle client from thirteen boolean script arguments and three event sources.
 * Loading resolves each bound value by a fixed Guid and wraps the three handlers in EventProxy
 * objects. It then looks up two reactions and one transformation by name on the client, subscribes
 * the proxies, and finally runs the start hook. The first reaction sets the eleven Value flags,
 * and the second sets IsInversion1 and IsInversion. The transformation event maps the client's
 * IsInversion through a two-entry table and writes the result back to the client. _Stop reverses
 * the subscriptions with the same proxy instances and clears the references, so it must follow a
 * completed load.
 */
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms.Actions.ColorSetActions;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.Controls.Client;
using Krug.GraphicEngine.Controls.Commands;
using Krug.GraphicEngine.Controls.Reactions;
using Krug.GraphicEngine.Desktop;
using Krug.GraphicEngine.Validation;
using System;
using Krug.GraphicEngine.Template;
using Krug.GraphicEngine.Template.Algorithms;
using Krug.GraphicEngine.Template.Algorithms.Actions;
using Krug.GraphicEngine.Template.Algorithms.Reactions;
using Krug.GraphicEngine.Template.Client;
using Krug.GraphicEngine.Template.Commands;
using Krug.GraphicEngine.Template.Reactions;
using Krug.GraphicEngine.Template.Validation;
using Krug.GraphicEngine.Tools;
using Krug.GraphicEngine.Transformations;
using System.Runtime;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.Tools;
using Krug.Validation;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Validation;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.CompilationScripts;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments.ArgumentTypes;
using Krug.GraphicEngine.Primitives.Arguments;
using Krug.GraphicEngine.Primitives.Actions;
using Krug.GraphicEngine.Primitives.Reactions;
namespace Raldador
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets the host call this loader through a proxy from another
    /// application domain.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private VolumeRectangle Client;
        private ScriptModule Module;
        /// <summary>
        /// Each proxy is kept in a field so _Stop can remove exactly the delegate that
        /// _KrugScriptLoad added. A new EventProxy at that point would give a delegate with a
        /// different target, so the removal would do nothing and the handler would stay attached.
        /// </summary>
        private EventProxy _OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy;
        private EventProxy _OnOnTransformationIsInversion_Proxy;
        private EventProxy _OnReaction9c49ab4a93b8435f9992f968d9caa877_Proxy;
        private VolumeRectangle _primitive;
        private Reaction Reaction52d71b39af1249f5b4525a04bb7beabd;
        private Transformation Transformation_IsInversion;
        private Reaction Reaction9c49ab4a93b8435f9992f968d9caa877;
        /// <summary>
        /// There is one field per script argument, filled in _KrugScriptLoad. If the engine returns
        /// null for a Guid, the field stays null and the matching property ignores writes.
        /// </summary>
        private BoundValue _Value;
        private BoundValue _Value1;
        private BoundValue _Value2;
        private BoundValue _Value3;
        private BoundValue _Value4;
        private BoundValue _Value5;
        private BoundValue _Value6;
        private BoundValue _Value7;
        private BoundValue _Value8;
        private BoundValue _Value9;
        private BoundValue _Value10;
        private BoundValue _IsInversion;
        private BoundValue _IsInversion1;
        /// <summary>
        /// Every flag property below follows this pattern. Get reads the bound value anew on each
        /// call and falls back to the AsBoolean of a fresh Boolean AttributeValue when the field is
        /// null. Set wraps the bool in a new AttributeValue and is skipped silently when the field
        /// is null.
        /// </summary>
        public bool Value
        {
            get
            {
                if (_Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                if (_Value != null) _Value.SetValue(new AttributeValue(value));
            }
        }
        public bool Value1
        {
            get
            {
                if (_Value1 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value1.GetValue().AsBoolean;
            }
            set
            {
                if (_Value1 != null) _Value1.SetValue(new AttributeValue(value));
            }
        }
        public bool Value2
        {
            get
            {
                if (_Value2 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value2.GetValue().AsBoolean;
            }
            set
            {
                if (_Value2 != null) _Value2.SetValue(new AttributeValue(value));
            }
        }
        public bool Value3
        {
            get
            {
                if (_Value3 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value3.GetValue().AsBoolean;
            }
            set
            {
                if (_Value3 != null) _Value3.SetValue(new AttributeValue(value));
            }
        }
        public bool Value4
        {
            get
            {
                if (_Value4 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value4.GetValue().AsBoolean;
            }
            set
            {
                if (_Value4 != null) _Value4.SetValue(new AttributeValue(value));
            }
        }
        public bool Value5
        {
            get
            {
                if (_Value5 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value5.GetValue().AsBoolean;
            }
            set
            {
                if (_Value5 != null) _Value5.SetValue(new AttributeValue(value));
            }
        }
        public bool Value6
        {
            get
            {
                if (_Value6 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value6.GetValue().AsBoolean;
            }
            set
            {
                if (_Value6 != null) _Value6.SetValue(new AttributeValue(value));
            }
        }
        public bool Value7
        {
            get
            {
                if (_Value7 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value7.GetValue().AsBoolean;
            }
            set
            {
                if (_Value7 != null) _Value7.SetValue(new AttributeValue(value));
            }
        }
        public bool Value8
        {
            get
            {
                if (_Value8 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value8.GetValue().AsBoolean;
            }
            set
            {
                if (_Value8 != null) _Value8.SetValue(new AttributeValue(value));
            }
        }
        public bool Value9
        {
            get
            {
                if (_Value9 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value9.GetValue().AsBoolean;
            }
            set
            {
                if (_Value9 != null) _Value9.SetValue(new AttributeValue(value));
            }
        }
        public bool Value10
        {
            get
            {
                if (_Value10 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value10.GetValue().AsBoolean;
            }
            set
            {
                if (_Value10 != null) _Value10.SetValue(new AttributeValue(value));
            }
        }
        /// <summary>
        /// This IsInversion is the script argument. It is separate from Client.IsInversion, which
        /// the transformation handler writes directly on the client.
        /// </summary>
        public bool IsInversion
        {
            get
            {
                if (_IsInversion == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _IsInversion.GetValue().AsBoolean;
            }
            set
            {
                if (_IsInversion != null) _IsInversion.SetValue(new AttributeValue(value));
            }
        }
        public bool IsInversion1
        {
            get
            {
                if (_IsInversion1 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _IsInversion1.GetValue().AsBoolean;
            }
            set
            {
                if (_IsInversion1 != null) _IsInversion1.SetValue(new AttributeValue(value));
            }
        }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (VolumeRectangle) module.Client;
			// Bound values are resolved before any subscription, so handlers attached later in
			// this method find their fields already assigned. Each cast requires an
			// ArgumentEngineWithBoundValues and throws InvalidCastException otherwise, which
			// aborts the load.
			_Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("84ecd544-04a7-4910-9d4a-8ef4166c9eda"));
			_Value1 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("bddaedcb-bbd2-479f-9ad3-9aa224004c24"));
			_Value2 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("765027e2-5536-4c43-9767-86b490903c3b"));
			_Value3 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("25038250-4341-4490-b70b-1b3af49d98ba"));
			_Value4 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("0ea05997-7e29-4915-9cae-3298b1d875ec"));
			_Value5 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("a1b536a0-7e88-41b0-834c-63e0c5279636"));
			_Value6 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("4ef636f4-329d-4d5f-82de-a036933498b5"));
			_Value7 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("96c0a976-73f7-480c-8627-5beb57b849d2"));
			_Value8 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("3d4ff543-f446-4b34-a174-8e32bad490f5"));
			_Value9 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("04d7e700-be4c-4711-91bd-d73c3df8f6ea"));
			_Value10 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("10bb516a-f2a1-4dfb-a3b8-a1e7961a0dbe"));
			_IsInversion = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("984c8d93-e950-4759-bb53-ad5720a41ca1"));
			_IsInversion1 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("8a441412-807f-4d6a-8bfe-d20ed868ba3e"));
			// The proxies must exist before the += lines below, because subscribing through a null
			// proxy throws NullReferenceException.
			_OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy = new EventProxy(OnReaction52d71b39af1249f5b4525a04bb7beabd);
			_OnOnTransformationIsInversion_Proxy = new EventProxy(OnOnTransformationIsInversion);
			_OnReaction9c49ab4a93b8435f9992f968d9caa877_Proxy = new EventProxy(OnReaction9c49ab4a93b8435f9992f968d9caa877);
			// Event sources are looked up by name on the client. A named instance of another type
			// makes its cast throw InvalidCastException, and a null result makes the matching
			// subscription below throw NullReferenceException.
			_primitive = (VolumeRectangle) Module.Client.GetEventSourceInstance("_primitive");
			Reaction52d71b39af1249f5b4525a04bb7beabd = (Reaction) Module.Client.GetEventSourceInstance("Reaction52d71b39af1249f5b4525a04bb7beabd");
			Transformation_IsInversion = (Transformation) Module.Client.GetEventSourceInstance("Transformation_IsInversion");
			Reaction9c49ab4a93b8435f9992f968d9caa877 = (Reaction) Module.Client.GetEventSourceInstance("Reaction9c49ab4a93b8435f9992f968d9caa877");
			// Subscriptions come only after every field is set, so a handler raised from here on
			// finds its bound values, client and sources ready.
			Reaction52d71b39af1249f5b4525a04bb7beabd.ReactionStart += _OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy.OnEvent;
			Transformation_IsInversion.OnTransformation += _OnOnTransformationIsInversion_Proxy.OnEvent;
			Reaction9c49ab4a93b8435f9992f968d9caa877.ReactionStart += _OnReaction9c49ab4a93b8435f9992f968d9caa877_Proxy.OnEvent;
			// The start hook runs last and its exceptions are only logged, so a failure there
			// leaves the subscriptions in place.
			_StartUserCode();
        }
        public void _Stop()
        {
		    // The stop hook runs while the event sources and proxies are still referenced. _Stop
		    // dereferences them without null checks, so it expects a prior successful
		    // _KrugScriptLoad.
		    _StopUserCode();
			// Unsubscribing uses the same proxy instances as the load. Clearing the proxies before
			// these lines would make them throw NullReferenceException.
			Reaction52d71b39af1249f5b4525a04bb7beabd.ReactionStart -= _OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy.OnEvent;
			Transformation_IsInversion.OnTransformation -= _OnOnTransformationIsInversion_Proxy.OnEvent;
			Reaction9c49ab4a93b8435f9992f968d9caa877.ReactionStart -= _OnReaction9c49ab4a93b8435f9992f968d9caa877_Proxy.OnEvent;
			// Clearing these fields releases this loader's hold on the proxies, the primitive and
			// the event sources. Module, Client and the bound values stay assigned.
			_OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy = null;
			_OnOnTransformationIsInversion_Proxy = null;
			_OnReaction9c49ab4a93b8435f9992f968d9caa877_Proxy = null;
			_primitive = null;
			Reaction52d71b39af1249f5b4525a04bb7beabd = null;
			Transformation_IsInversion = null;
			Reaction9c49ab4a93b8435f9992f968d9caa877 = null;
        }
        /// <summary>
        /// Handles the start of the first reaction by writing all eleven Value arguments in order,
        /// from Value through Value10.
        /// </summary>
        private void OnReaction52d71b39af1249f5b4525a04bb7beabd(Object sender, EventArgs e)
        {
			try
			{
                // Each right-hand side builds a Boolean AttributeValue, sets AsBoolean to true and
                // reads it back, and the setter then wraps the result again. If one write throws,
                // the remaining writes are skipped and the exception is logged as a warning.
                Value = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value1 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value2 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value3 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value4 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value5 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value6 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value7 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value8 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value9 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
                Value10 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
        /// <summary>
        /// Recomputes the client's own IsInversion flag each time the transformation fires.
        /// </summary>
        private void OnOnTransformationIsInversion(Object sender, EventArgs e)
        {
			try
			{
                // The table pairs an Object-typed input with an Int32 output. True maps to 0 and
                // false maps to 1.
                InOutValuePairCollection inOutValuePairCollection_Transform = new InOutValuePairCollection();
                inOutValuePairCollection_Transform.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = true }, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
                inOutValuePairCollection_Transform.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = false }, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
                // FunctionExpression receives the client's current flag, the _Value bound value,
                // the table, the client and a fixed Guid. Its result replaces Client.IsInversion,
                // and an exception thrown before the assignment leaves the flag unchanged.
                Boolean _IsInversion_result = AlgorithmBasicTransformBool.FunctionExpression(Client.IsInversion,
                    _Value, inOutValuePairCollection_Transform, Client, new Guid("fbcaa40c-5011-4ca1-9434-14fe49835745"));
                Client.IsInversion = _IsInversion_result;
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
        /// <summary>
        /// Handles the start of the second reaction. IsInversion1 is written false first, then
        /// IsInversion true, and if the first write throws, the second is skipped.
        /// </summary>
        private void OnReaction9c49ab4a93b8435f9992f968d9caa877(Object sender, EventArgs e)
        {
			try
			{
                IsInversion1 = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = false }.AsBoolean;
                IsInversion = new AttributeValue(AttributeValue.TypeCode.Boolean) { AsBoolean = true }.AsBoolean;
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		private void _StartUserCode()
		{
			try 
			{

			}
			catch (Exception ex)
			{
				// The start hook runs at the end of _KrugScriptLoad. Its exceptions are logged as
				// warnings, so they do not abort loading.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		private void _StopUserCode()
		{
			try 
			{

			}
			catch (Exception ex)
			{
				// The stop hook runs first in _Stop. A logged exception here does not prevent the
				// unsubscriptions that follow.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
    }
}
