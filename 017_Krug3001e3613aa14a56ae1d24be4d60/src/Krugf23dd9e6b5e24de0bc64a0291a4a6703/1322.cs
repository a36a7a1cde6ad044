/*
 * Eight sealed _KrugScriptLoader classes, each in its own namespace, attach to one graphic
 * primitive passed in as a ScriptModule's Client. The host calls _KrugScriptLoad, which casts
 * Client and fetches named event sources. In four of the classes it also fetches a Guid-keyed
 * BoundValue and subscribes to Transformation events through EventProxy objects, and _Stop later
 * reverses this. Each transformation handler builds a two-pair table mapping false to 0 and true
 * to 1. It hands that table, the current LineColor or Visibility and the bound value to a
 * transform algorithm, then writes back the result. The TRACE symbol keeps TRACE-conditional
 * tracing calls compiled in.
 */
#define TRACE

using System;
using System.Diagnostics;
using System.Drawing;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Rectangle = Krug.GraphicEngine.Primitives.Rectangle;


namespace Krugf23dd9e6b5e24de0bc64a0291a4a6703 {
    /// <summary>
    /// Derives from MarshalByRefObject, so the host can call it by reference across an
    /// application-domain boundary; this variant has no bound argument and no event subscriptions,
    /// only a cached Ellipse event source.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject {
        /// <summary>
        /// The module's Client cast to Ellipse; an InvalidCastException at load means the module is
        /// attached to a different primitive type.
        /// </summary>
        private Ellipse Client;
        /// <summary>
        /// Kept from load for the loader's lifetime; _Stop clears the event-source field but leaves
        /// Module and Client assigned.
        /// </summary>
        private ScriptModule Module;
        private Ellipse _primitive;
        
    
    // ------------------------------ Load / Unload ------------------------------- //
        public void _KrugScriptLoad(ScriptModule module) {
            // Module is stored first because every lookup that follows goes through this.Module.
            this.Module = module;
            this.Client = (Ellipse)(this.Module.Client);


            // Looked up by the string name "_primitive" on the same Client; a null result casts to
            // null without throwing.
            this._primitive = (Ellipse)(this.Module.Client.GetEventSourceInstance("_primitive"));

            // The start hook runs last, after every field is assigned.
            this._StartUserCode();
        }
        
        /// <summary>
        /// Call only after _KrugScriptLoad; Module and Client stay assigned after this returns.
        /// </summary>
        public void _Stop() {
            // The stop hook runs before references are cleared, so it can still read _primitive.
            this._StopUserCode();
            
            
            this._primitive = null;
        }
   
    // ------------------------------- User Code ------------------------------- //
    
        private void _StartUserCode()
        {
            // Any exception raised inside this try is logged at Warning with event id 0 and
            // swallowed, so _KrugScriptLoad still returns normally.
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Teardown counterpart of _StartUserCode; a throw here is logged and does not keep _Stop
        /// from clearing its fields.
        /// </summary>
        private void _StopUserCode() 
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    // ----------------------------- End User Code ----------------------------- //
}

}

namespace Krug4393da6d80a84059bd88bb6796fecf60 {
    /// <summary>
    /// Same load and stop shape as the Ellipse loader above but typed to Rectangle, again with no
    /// bound argument or event handlers.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject {
        private Rectangle Client;
        private ScriptModule Module;
        private Rectangle _primitive;
        
    
    // ------------------------------ Load / Unload ------------------------------- //
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            // Rectangle here is the using alias for Krug.GraphicEngine.Primitives.Rectangle, not
            // System.Drawing.Rectangle, so the cast succeeds only for the graphic-engine type.
            this.Client = (Rectangle)(this.Module.Client);


            // Fetched from Module.Client, the same object already cast into Client.
            this._primitive = (Rectangle)(this.Module.Client.GetEventSourceInstance("_primitive"));

            // Runs after the lookup so the start hook sees _primitive set.
            this._StartUserCode();
        }
        
        /// <summary>
        /// Clears only _primitive; Module and Client keep their references.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            
            
            this._primitive = null;
        }
   
    // ------------------------------- User Code ------------------------------- //
    
        private void _StartUserCode()
        {
            // Exceptions here are logged as warnings and not rethrown.
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Same catch-and-log rule as the start hook.
        /// </summary>
        private void _StopUserCode() 
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    // ----------------------------- End User Code ----------------------------- //
}

}

namespace Krugb36a539228ac49d3bf77555ff2f63026 {
    /// <summary>
    /// Behaves like the previous Rectangle loader; the distinct namespace keeps the two
    /// _KrugScriptLoader names from clashing.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject {
        private Rectangle Client;
        private ScriptModule Module;
        private Rectangle _primitive;
        
    
    // ------------------------------ Load / Unload ------------------------------- //
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            // Throws InvalidCastException if this module's client is not the graphic-engine
            // Rectangle.
            this.Client = (Rectangle)(this.Module.Client);


            // A missing source yields null here without failing the load.
            this._primitive = (Rectangle)(this.Module.Client.GetEventSourceInstance("_primitive"));

            this._StartUserCode();
        }
        
        /// <summary>
        /// Expects a prior _KrugScriptLoad; the stop hook runs before the field is cleared.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            
            
            this._primitive = null;
        }
   
    // ------------------------------- User Code ------------------------------- //
    
        private void _StartUserCode()
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                // Logged at Warning with event id 0; loading continues.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        private void _StopUserCode() 
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                // Logged the same way; _Stop still clears _primitive.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    // ----------------------------- End User Code ----------------------------- //
}

}

namespace Krug9dcd7637c34a4ae0b7a59571e18baac9 {
    /// <summary>
    /// Rectangle loader that also drives LineColor and Visibility from one Boolean bound argument:
    /// two Transformation sources each raise OnTransformation, and each raise reruns the matching
    /// handler below.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject {
        private Rectangle Client;
        private ScriptModule Module;
        
        /// <summary>
        /// Each proxy wraps one private handler; the events are subscribed to the proxy's OnEvent,
        /// and _Stop needs the same proxy to build the matching removal, so the field must stay set
        /// until then.
        /// </summary>
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Rectangle _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// Bound argument shared by both handlers; the Value property guards against it being null,
        /// while the handlers pass it straight to the algorithms.
        /// </summary>
        private BoundValue _Value;
        
        
        // -------------- Bind Arguments Accessors -------------- //
        public Boolean Value {
            get
            {
                // With nothing bound, the getter returns the AsBoolean of a freshly made Boolean
                // AttributeValue instead of throwing.
                if(this._Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

                // Each read calls GetValue again; nothing is cached in this class.
                return this._Value.GetValue().AsBoolean;
            }
            set
            {
                // Writes are dropped silently when nothing is bound; otherwise the bool is wrapped
                // in a new AttributeValue.
                if(this._Value != null)
                    this._Value.SetValue(new AttributeValue(value));
            }
        }

    
    // ------------------------------ Load / Unload ------------------------------- //
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = (Rectangle)(this.Module.Client);

            // The Guid selects this loader's bound argument; the cast throws InvalidCastException
            // if the module's ArgumentEngine is not an ArgumentEngineWithBoundValues.
            this._Value = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new Guid("413eb2d3-f313-482e-a5e9-5b1f27491295"));

            // Proxies are created before the subscriptions below, which read their OnEvent
            // methods.
            this._OnOnTransformationLineColor_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
            this._OnOnTransformationVisibility_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationVisibility));

            this._primitive = (Rectangle)(this.Module.Client.GetEventSourceInstance("_primitive"));
            // Both transformation sources must exist: a null here makes the matching += below
            // throw NullReferenceException, ending the load before _StartUserCode runs.
            this.Transformation_LineColor = (Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_LineColor"));
            this.Transformation_Visibility = (Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_Visibility"));

            // Subscriptions come after _Value and Client are assigned, so the handlers find that
            // state in place when an event arrives.
            this.Transformation_LineColor.OnTransformation += new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation += new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            this._StartUserCode();
        }
        
        /// <summary>
        /// Must follow a successful _KrugScriptLoad, because the transformation fields and proxies
        /// are dereferenced below and throw if still null.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            
            // A new delegate over the same proxy's OnEvent compares equal to the one added at
            // load, since delegate equality is by target and method, so this removes that
            // subscription.
            this.Transformation_LineColor.OnTransformation -= new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation -= new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            // Proxies are cleared only after unsubscribing because the -= lines need them; _Value,
            // Module and Client are left in place.
            this._OnOnTransformationLineColor_Proxy = null;
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_LineColor = null;
            this.Transformation_Visibility = null;
        }
   
       // ------------------------------ Callback Override Implementation ------------------------------- //

        private void OnOnTransformationLineColor(Object sender, EventArgs e) {
            // Table built on every event: pair one maps an In of type code Type holding false to
            // an Int32 Out of 0, and pair two maps true to 1.
            try {
InOutValuePairCollection pairs = new InOutValuePairCollection();
AttributeValue _dd0fbbda88b648189d420aab257598fb_In = new AttributeValue(AttributeValue.TypeCode.Type);
_dd0fbbda88b648189d420aab257598fb_In.AsObject = false;
AttributeValue _dd0fbbda88b648189d420aab257598fb_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_dd0fbbda88b648189d420aab257598fb_Out.AsInt32 = 0;
pairs.Add(new InOutValuePair(_dd0fbbda88b648189d420aab257598fb_In, _dd0fbbda88b648189d420aab257598fb_Out));
AttributeValue _ad7d0161aaf8410bbf2f649346c0ea06_In = new AttributeValue(AttributeValue.TypeCode.Type);
_ad7d0161aaf8410bbf2f649346c0ea06_In.AsObject = true;
AttributeValue _ad7d0161aaf8410bbf2f649346c0ea06_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_ad7d0161aaf8410bbf2f649346c0ea06_Out.AsInt32 = 1;
pairs.Add(new InOutValuePair(_ad7d0161aaf8410bbf2f649346c0ea06_In, _ad7d0161aaf8410bbf2f649346c0ea06_Out));
// The current LineColor, the bound value, the table, the client and a per-handler Guid go to
// FunctionExpressionDiscret; a return that is not a boxed Color makes the cast throw, which is
// caught below.
Color value = (Color)AlgorithmBasicTransformColor.FunctionExpressionDiscret(this.Client.LineColor, this._Value, pairs, this.Client, new Guid("9237d81b-1dcd-43cf-89f4-8245353bc28d"));
// Assigned only after the call and cast succeed, so on any exception LineColor keeps its previous
// value.
this.Client.LineColor = value;
            }
            catch(Exception ex) {
                // Logged at Warning with event id 0 and swallowed, so a failed transform does not
                // propagate to the code that raised OnTransformation.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        /// <summary>
        /// Same pattern as the LineColor handler, but it calls
        /// AlgorithmBasicTransformVisibilityX.FunctionExpression with its own Guid and writes
        /// Client.Visibility.
        /// </summary>
        private void OnOnTransformationVisibility(Object sender, EventArgs e) {
            try {
InOutValuePairCollection pairs = new InOutValuePairCollection();
AttributeValue _12d7259ea4044bdfb79139c2a9f613b3_In = new AttributeValue(AttributeValue.TypeCode.Type);
_12d7259ea4044bdfb79139c2a9f613b3_In.AsObject = false;
AttributeValue _12d7259ea4044bdfb79139c2a9f613b3_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_12d7259ea4044bdfb79139c2a9f613b3_Out.AsInt32 = 0;
pairs.Add(new InOutValuePair(_12d7259ea4044bdfb79139c2a9f613b3_In, _12d7259ea4044bdfb79139c2a9f613b3_Out));
AttributeValue _66bd3c6dd0ab4d019b19ad5d23eca859_In = new AttributeValue(AttributeValue.TypeCode.Type);
_66bd3c6dd0ab4d019b19ad5d23eca859_In.AsObject = true;
AttributeValue _66bd3c6dd0ab4d019b19ad5d23eca859_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_66bd3c6dd0ab4d019b19ad5d23eca859_Out.AsInt32 = 1;
pairs.Add(new InOutValuePair(_66bd3c6dd0ab4d019b19ad5d23eca859_In, _66bd3c6dd0ab4d019b19ad5d23eca859_Out));
// Input is the current Visibility; the result is cast to VisibilityX, and the write below happens
// only if both the call and the cast succeed.
VisibilityX value = (VisibilityX)AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, this._Value, pairs, this.Client, new Guid("b9512fe8-e95f-40d0-931a-a9a494899f72"));
this.Client.Visibility = value;
            }
            catch(Exception ex) {
                // Same catch-and-log rule; Visibility is left unchanged on failure.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

    // ------------------------------- User Code ------------------------------- //
    
        private void _StartUserCode()
        {
            // Exceptions from the start hook are logged and do not undo the subscriptions made
            // above.
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Runs before the unsubscribes in _Stop, so event handlers may still fire while it
        /// executes.
        /// </summary>
        private void _StopUserCode() 
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    // ----------------------------- End User Code ----------------------------- //
}

}

namespace Krug255822c18b284f76823b31624b6b043e {
    /// <summary>
    /// Arc loader with the same two transformations, bound argument and teardown order as the
    /// Rectangle one above; only the primitive type and the Guids differ.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject {
        private Arc Client;
        private ScriptModule Module;
        
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Arc _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        private BoundValue _Value;
        
        
        // -------------- Bind Arguments Accessors -------------- //
        public Boolean Value {
            get
            {
                if(this._Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

                return this._Value.GetValue().AsBoolean;
            }
            set
            {
                if(this._Value != null)
                    this._Value.SetValue(new AttributeValue(value));
            }
        }

    
    // ------------------------------ Load / Unload ------------------------------- //
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = (Arc)(this.Module.Client);

            // This loader passes its own Guid here to pick its bound argument.
            this._Value = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new Guid("26eacdec-b28a-495e-96a6-fc766a34271d"));

            this._OnOnTransformationLineColor_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
            this._OnOnTransformationVisibility_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationVisibility));

            this._primitive = (Arc)(this.Module.Client.GetEventSourceInstance("_primitive"));
            this.Transformation_LineColor = (Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_LineColor"));
            this.Transformation_Visibility = (Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_Visibility"));

            // Subscribed through the proxies so that _Stop can remove exactly these delegates.
            this.Transformation_LineColor.OnTransformation += new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation += new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            
            // Removal relies on the proxy fields still holding the load-time instances.
            this.Transformation_LineColor.OnTransformation -= new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation -= new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            this._OnOnTransformationLineColor_Proxy = null;
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_LineColor = null;
            this.Transformation_Visibility = null;
        }
   
       // ------------------------------ Callback Override Implementation ------------------------------- //

        private void OnOnTransformationLineColor(Object sender, EventArgs e) {
            // Same false-to-0, true-to-1 table as in the other loaders, rebuilt per event.
            try {
InOutValuePairCollection pairs = new InOutValuePairCollection();
AttributeValue _affc32cc7bbe4c35b15cff9b753cdf79_In = new AttributeValue(AttributeValue.TypeCode.Type);
_affc32cc7bbe4c35b15cff9b753cdf79_In.AsObject = false;
AttributeValue _affc32cc7bbe4c35b15cff9b753cdf79_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_affc32cc7bbe4c35b15cff9b753cdf79_Out.AsInt32 = 0;
pairs.Add(new InOutValuePair(_affc32cc7bbe4c35b15cff9b753cdf79_In, _affc32cc7bbe4c35b15cff9b753cdf79_Out));
AttributeValue _2c170415622044f3aec6c53155a3ecc3_In = new AttributeValue(AttributeValue.TypeCode.Type);
_2c170415622044f3aec6c53155a3ecc3_In.AsObject = true;
AttributeValue _2c170415622044f3aec6c53155a3ecc3_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_2c170415622044f3aec6c53155a3ecc3_Out.AsInt32 = 1;
pairs.Add(new InOutValuePair(_2c170415622044f3aec6c53155a3ecc3_In, _2c170415622044f3aec6c53155a3ecc3_Out));
// Reads the arc's current LineColor and writes it back only if the transform and the Color cast
// succeed.
Color value = (Color)AlgorithmBasicTransformColor.FunctionExpressionDiscret(this.Client.LineColor, this._Value, pairs, this.Client, new Guid("2ed5647a-cb0f-463a-9c85-f0bfbcba407f"));
this.Client.LineColor = value;
            }
            catch(Exception ex) {
                // Any failure is logged at Warning and the color stays as it was.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void OnOnTransformationVisibility(Object sender, EventArgs e) {
            try {
InOutValuePairCollection pairs = new InOutValuePairCollection();
AttributeValue _57e6bfa8f0074da5b1e4987f82f54404_In = new AttributeValue(AttributeValue.TypeCode.Type);
_57e6bfa8f0074da5b1e4987f82f54404_In.AsObject = false;
AttributeValue _57e6bfa8f0074da5b1e4987f82f54404_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_57e6bfa8f0074da5b1e4987f82f54404_Out.AsInt32 = 0;
pairs.Add(new InOutValuePair(_57e6bfa8f0074da5b1e4987f82f54404_In, _57e6bfa8f0074da5b1e4987f82f54404_Out));
AttributeValue _84f39f71dbb748ffa60c2979842eca0a_In = new AttributeValue(AttributeValue.TypeCode.Type);
_84f39f71dbb748ffa60c2979842eca0a_In.AsObject = true;
AttributeValue _84f39f71dbb748ffa60c2979842eca0a_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_84f39f71dbb748ffa60c2979842eca0a_Out.AsInt32 = 1;
pairs.Add(new InOutValuePair(_84f39f71dbb748ffa60c2979842eca0a_In, _84f39f71dbb748ffa60c2979842eca0a_Out));
// The Visibility result must unbox to VisibilityX, or the cast throws and is caught below.
VisibilityX value = (VisibilityX)AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, this._Value, pairs, this.Client, new Guid("b80b3435-0f08-4676-9036-da6f88c432be"));
this.Client.Visibility = value;
            }
            catch(Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

    // ------------------------------- User Code ------------------------------- //
    
        private void _StartUserCode()
        {
            // Start-hook exceptions are logged; the loader stays subscribed.
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Stop-hook exceptions are logged; _Stop still unsubscribes afterwards.
        /// </summary>
        private void _StopUserCode() 
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    // ----------------------------- End User Code ----------------------------- //
}

}

namespace Krugca4cdbc28744407f9f51ff83d7357127 {
    /// <summary>
    /// StrightLine loader, again with LineColor and Visibility transformations driven by one
    /// Boolean bound argument.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject {
        private StrightLine Client;
        private ScriptModule Module;
        
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private StrightLine _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        private BoundValue _Value;
        
        
        // -------------- Bind Arguments Accessors -------------- //
        public Boolean Value {
            get
            {
                if(this._Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

                return this._Value.GetValue().AsBoolean;
            }
            set
            {
                if(this._Value != null)
                    this._Value.SetValue(new AttributeValue(value));
            }
        }

    
    // ------------------------------ Load / Unload ------------------------------- //
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = (StrightLine)(this.Module.Client);

            // The cast fails unless the module's ArgumentEngine is an
            // ArgumentEngineWithBoundValues; a missing argument leaves _Value null.
            this._Value = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new Guid("1e523592-fb32-4d5d-a3e7-408a7714a0f6"));

            this._OnOnTransformationLineColor_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
            this._OnOnTransformationVisibility_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationVisibility));

            this._primitive = (StrightLine)(this.Module.Client.GetEventSourceInstance("_primitive"));
            this.Transformation_LineColor = (Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_LineColor"));
            this.Transformation_Visibility = (Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_Visibility"));

            // Both events must be non-null sources, or load stops here with an exception.
            this.Transformation_LineColor.OnTransformation += new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation += new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            
            // Mirrors the += lines at load one for one, through the same proxies.
            this.Transformation_LineColor.OnTransformation -= new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation -= new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            // Cleared after unsubscribing; _Value is kept, so the Value property keeps working
            // after stop.
            this._OnOnTransformationLineColor_Proxy = null;
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_LineColor = null;
            this.Transformation_Visibility = null;
        }
   
       // ------------------------------ Callback Override Implementation ------------------------------- //

        private void OnOnTransformationLineColor(Object sender, EventArgs e) {
            // Example: if this Boolean argument is the In of pair two (true), that pair's Out is
            // 1; the table is handed as built, without further checks here.
            try {
InOutValuePairCollection pairs = new InOutValuePairCollection();
AttributeValue _b8ef8f55204845e2a8ff275f8e4b3990_In = new AttributeValue(AttributeValue.TypeCode.Type);
_b8ef8f55204845e2a8ff275f8e4b3990_In.AsObject = false;
AttributeValue _b8ef8f55204845e2a8ff275f8e4b3990_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_b8ef8f55204845e2a8ff275f8e4b3990_Out.AsInt32 = 0;
pairs.Add(new InOutValuePair(_b8ef8f55204845e2a8ff275f8e4b3990_In, _b8ef8f55204845e2a8ff275f8e4b3990_Out));
AttributeValue _adc10bca7f904642bdc229b1b44d1e64_In = new AttributeValue(AttributeValue.TypeCode.Type);
_adc10bca7f904642bdc229b1b44d1e64_In.AsObject = true;
AttributeValue _adc10bca7f904642bdc229b1b44d1e64_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_adc10bca7f904642bdc229b1b44d1e64_Out.AsInt32 = 1;
pairs.Add(new InOutValuePair(_adc10bca7f904642bdc229b1b44d1e64_In, _adc10bca7f904642bdc229b1b44d1e64_Out));
// The result replaces Client.LineColor only when FunctionExpressionDiscret returns a boxed Color.
Color value = (Color)AlgorithmBasicTransformColor.FunctionExpressionDiscret(this.Client.LineColor, this._Value, pairs, this.Client, new Guid("1770ebc6-cf06-4a30-92cc-3a9611062ff1"));
this.Client.LineColor = value;
            }
            catch(Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void OnOnTransformationVisibility(Object sender, EventArgs e) {
            try {
InOutValuePairCollection pairs = new InOutValuePairCollection();
AttributeValue _3f6c1ecc7a2f4b64b481f2c1f157ab66_In = new AttributeValue(AttributeValue.TypeCode.Type);
_3f6c1ecc7a2f4b64b481f2c1f157ab66_In.AsObject = false;
AttributeValue _3f6c1ecc7a2f4b64b481f2c1f157ab66_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_3f6c1ecc7a2f4b64b481f2c1f157ab66_Out.AsInt32 = 0;
pairs.Add(new InOutValuePair(_3f6c1ecc7a2f4b64b481f2c1f157ab66_In, _3f6c1ecc7a2f4b64b481f2c1f157ab66_Out));
AttributeValue _8ba604015c7c4600854e4fc08ed627fc_In = new AttributeValue(AttributeValue.TypeCode.Type);
_8ba604015c7c4600854e4fc08ed627fc_In.AsObject = true;
AttributeValue _8ba604015c7c4600854e4fc08ed627fc_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_8ba604015c7c4600854e4fc08ed627fc_Out.AsInt32 = 1;
pairs.Add(new InOutValuePair(_8ba604015c7c4600854e4fc08ed627fc_In, _8ba604015c7c4600854e4fc08ed627fc_Out));
// Current Visibility in, VisibilityX out; a failure leaves the line's Visibility untouched.
VisibilityX value = (VisibilityX)AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, this._Value, pairs, this.Client, new Guid("f54f7466-17e8-4274-9bab-d8b2a3eb3d59"));
this.Client.Visibility = value;
            }
            catch(Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

    // ------------------------------- User Code ------------------------------- //
    
        private void _StartUserCode()
        {
            // Logged and swallowed like the other hooks.
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Runs while the handlers are still subscribed.
        /// </summary>
        private void _StopUserCode() 
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    // ----------------------------- End User Code ----------------------------- //
}

}

namespace Krug975266d6350d4a7f9929adf209d9ff24 {
    /// <summary>
    /// Another Rectangle loader with only the cached "_primitive" source and start and stop hooks.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject {
        private Rectangle Client;
        private ScriptModule Module;
        private Rectangle _primitive;
        
    
    // ------------------------------ Load / Unload ------------------------------- //
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = (Rectangle)(this.Module.Client);


            // A null lookup result is stored without error.
            this._primitive = (Rectangle)(this.Module.Client.GetEventSourceInstance("_primitive"));

            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            
            
            // Only this field is cleared; Module and Client remain.
            this._primitive = null;
        }
   
    // ------------------------------- User Code ------------------------------- //
    
        private void _StartUserCode()
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                // Logged at Warning with event id 0.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Same catch-and-log teardown hook as the other loaders.
        /// </summary>
        private void _StopUserCode() 
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    // ----------------------------- End User Code ----------------------------- //
}

}

namespace Krug062d6380fe844c59902cf8a465284056 {
    /// <summary>
    /// Polygon loader with a single LineColor transformation, so load and stop each pair one proxy
    /// with one subscription.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject {
        private Polygon Client;
        private ScriptModule Module;
        
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private Polygon _primitive;
        private Transformation Transformation_LineColor;
        private BoundValue _Value;
        
        
        // -------------- Bind Arguments Accessors -------------- //
        public Boolean Value {
            get
            {
                if(this._Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

                return this._Value.GetValue().AsBoolean;
            }
            set
            {
                if(this._Value != null)
                    this._Value.SetValue(new AttributeValue(value));
            }
        }

    
    // ------------------------------ Load / Unload ------------------------------- //
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = (Polygon)(this.Module.Client);

            // Guid-keyed lookup of this loader's bound argument; it may come back null, which the
            // Value property guards.
            this._Value = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new Guid("7c1cce11-7820-4c4b-96a7-ecd868220687"));

            this._OnOnTransformationLineColor_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));

            this._primitive = (Polygon)(this.Module.Client.GetEventSourceInstance("_primitive"));
            this.Transformation_LineColor = (Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_LineColor"));

            // A null Transformation_LineColor source makes this throw NullReferenceException and
            // skips _StartUserCode.
            this.Transformation_LineColor.OnTransformation += new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);

            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            
            // Must run before the proxy is cleared, since the removal delegate is built from it.
            this.Transformation_LineColor.OnTransformation -= new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);

            // Module, Client and _Value keep their references after stop.
            this._OnOnTransformationLineColor_Proxy = null;
            this._primitive = null;
            this.Transformation_LineColor = null;
        }
   
       // ------------------------------ Callback Override Implementation ------------------------------- //

        private void OnOnTransformationLineColor(Object sender, EventArgs e) {
            try {
// Two pairs: false maps to 0 and true maps to 1, built afresh on each event.
InOutValuePairCollection pairs = new InOutValuePairCollection();
AttributeValue _02e8af11a1d04de6bc34232687f9342d_In = new AttributeValue(AttributeValue.TypeCode.Type);
_02e8af11a1d04de6bc34232687f9342d_In.AsObject = false;
AttributeValue _02e8af11a1d04de6bc34232687f9342d_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_02e8af11a1d04de6bc34232687f9342d_Out.AsInt32 = 0;
pairs.Add(new InOutValuePair(_02e8af11a1d04de6bc34232687f9342d_In, _02e8af11a1d04de6bc34232687f9342d_Out));
AttributeValue _2d1471da836c4c7a9933127a88942254_In = new AttributeValue(AttributeValue.TypeCode.Type);
_2d1471da836c4c7a9933127a88942254_In.AsObject = true;
AttributeValue _2d1471da836c4c7a9933127a88942254_Out = new AttributeValue(AttributeValue.TypeCode.Int32);
_2d1471da836c4c7a9933127a88942254_Out.AsInt32 = 1;
pairs.Add(new InOutValuePair(_2d1471da836c4c7a9933127a88942254_In, _2d1471da836c4c7a9933127a88942254_Out));
// The polygon's current LineColor and the bound value feed FunctionExpressionDiscret; the result
// must unbox to Color.
Color value = (Color)AlgorithmBasicTransformColor.FunctionExpressionDiscret(this.Client.LineColor, this._Value, pairs, this.Client, new Guid("f440435e-ba06-4e46-a237-eefcbfdc882a"));
this.Client.LineColor = value;
            }
            catch(Exception ex) {
                // Failures are logged as warnings, and LineColor keeps its prior value.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

    // ------------------------------- User Code ------------------------------- //
    
        private void _StartUserCode()
        {
            // Start-hook exceptions are logged; the LineColor subscription stays in place.
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Runs before the LineColor unsubscribe in _Stop; its exceptions are logged, not rethrown.
        /// </summary>
        private void _StopUserCode() 
        {
            try 
            {
            } 
            catch (Exception ex) 
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    // ----------------------------- End User Code ----------------------------- //
}

}
