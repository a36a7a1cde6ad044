/*
 * Ties one script instance to eighteen boolean values that the module's argument engine binds by
 * GUID. The first, Value, can only be read, while Value1 through Value17 can be read and written.
 * _KrugScriptLoad must run first: it stores the module, resolves every binding and subscribes this
 * object for change callbacks on the arguments marked as start-script. From then on, any callback
 * clears all seventeen writable values to false. _Stop then runs the stop hook and removes the
 * same subscriptions. Module, _Value and the _Value1 to _Value17 fields are shared state. They are
 * set once at load and only read after that.
 */
namespace Krug6d2be93706e448d3a883a4f4275f4021 {
   using Krug.Tools ;
   using Krug.Tools.Binding ;
   using Krug.Tools.Logging ;
   using Krug.Tools.Scripting ;
   using Krug.Tools.Scripting.Arguments ;
   using Krug.ObjectModel.ScriptManaging ;
   using Krug.ObjectModel.AlarmServiceInterfaces ;
   using System ;
   using System.Diagnostics ;
   
   /// <summary>
   /// Deriving from MarshalByRefObject means the host reaches instances through a proxy across
   /// application domain boundaries instead of copying them. Because it implements
   /// IValueChangedCallback, this object can be passed to BoundValue.Advise, which delivers change
   /// notifications to OnAttributeChanged.
   /// </summary>
   public sealed class _KrugScriptLoader : MarshalByRefObject , IValueChangedCallback , IStandartScript{
      /// <summary>
      /// Filled in by _KrugScriptLoad from module.Client through a direct cast. If the client is
      /// not a ScriptDescriptor, that cast throws InvalidCastException and loading stops before any
      /// binding is resolved.
      /// </summary>
      private ScriptDescriptor  Client ;
      /// <summary>
      /// The module handed to _KrugScriptLoad. _Stop reads Module.ArgumentEngine without a null
      /// check, so calling _Stop before a load throws a NullReferenceException.
      /// </summary>
      private ScriptModule  Module ;
      /// <summary>
      /// Binding behind the read-only Value property. It stays null if the engine returns no
      /// binding for its GUID, and every member here checks for that before using it.
      /// </summary>
      private BoundValue _Value  ;
      /// <summary>
      /// _Value1 to _Value17 back the writable properties of the same numbers. OnAttributeChanged
      /// writes to them, and each can also be null when the engine has no binding.
      /// </summary>
      private BoundValue _Value1  ;
      private BoundValue _Value2  ;
      private BoundValue _Value3  ;
      private BoundValue _Value4  ;
      private BoundValue _Value5  ;
      private BoundValue _Value6  ;
      private BoundValue _Value7  ;
      private BoundValue _Value8  ;
      private BoundValue _Value9  ;
      private BoundValue _Value10  ;
      private BoundValue _Value11  ;
      private BoundValue _Value12  ;
      private BoundValue _Value13  ;
      private BoundValue _Value14  ;
      private BoundValue _Value15  ;
      private BoundValue _Value16  ;
      private BoundValue _Value17  ;
      /// <summary>
      /// Exposes no setter, so this script never writes this binding. When it is unbound, the
      /// getter builds a fresh Boolean-typed AttributeValue and returns its AsBoolean, which is the
      /// default that type produces. That way reads do not throw.
      /// </summary>
      public  bool Value {
         get {
            if (_Value == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value.GetValue( ).AsBoolean ;
         }
      }
      /// <summary>
      /// Value1 through Value17 all follow this pattern. The getter falls back to a default Boolean
      /// when unbound, exactly like Value.
      /// </summary>
      public  bool Value1 {
         get {
            if (_Value1 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value1.GetValue( ).AsBoolean ;
         }
         set {
            // Wraps the bool in a new AttributeValue before passing it to SetValue. When the
            // binding is null the write is dropped without any error, so setting an unbound
            // property has no effect.
            if (_Value1 != null )_Value1.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value2 {
         get {
            if (_Value2 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value2.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value2 != null )_Value2.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value3 {
         get {
            if (_Value3 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value3.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value3 != null )_Value3.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value4 {
         get {
            if (_Value4 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value4.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value4 != null )_Value4.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value5 {
         get {
            if (_Value5 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value5.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value5 != null )_Value5.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value6 {
         get {
            if (_Value6 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value6.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value6 != null )_Value6.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value7 {
         get {
            if (_Value7 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value7.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value7 != null )_Value7.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value8 {
         get {
            if (_Value8 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value8.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value8 != null )_Value8.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value9 {
         get {
            if (_Value9 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value9.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value9 != null )_Value9.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value10 {
         get {
            if (_Value10 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value10.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value10 != null )_Value10.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value11 {
         get {
            if (_Value11 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value11.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value11 != null )_Value11.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value12 {
         get {
            if (_Value12 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value12.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value12 != null )_Value12.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value13 {
         get {
            if (_Value13 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value13.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value13 != null )_Value13.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value14 {
         get {
            if (_Value14 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value14.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value14 != null )_Value14.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value15 {
         get {
            if (_Value15 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value15.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value15 != null )_Value15.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value16 {
         get {
            if (_Value16 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value16.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value16 != null )_Value16.SetValue(new AttributeValue(value) ) ;
         }
      }
      public  bool Value17 {
         get {
            if (_Value17 == null )return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean ;
            return _Value17.GetValue( ).AsBoolean ;
         }
         set {
            if (_Value17 != null )_Value17.SetValue(new AttributeValue(value) ) ;
         }
      }
      /// <summary>
      /// Entry point the host calls to start the script. It resolves all eighteen bindings first
      /// and only then subscribes, so no callback can arrive while a later field is still
      /// unassigned. Last, it runs the start hook.
      /// </summary>
      public  void _KrugScriptLoad(ScriptModule module){
         // Module has to be stored before any lookup, because every later line, and _Stop too,
         // reads the engine through it.
         Module = module ;
         Client = (ScriptDescriptor)module.Client ;
         // Each lookup casts the engine to ArgumentEngineWithBoundValues, and an engine of another
         // type makes the cast throw. Every GUID here appears again in the matching Advise line
         // and in the matching Unadvise line in _Stop. If you change one, change all three.
         _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")) ;
         _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("672570a2-3dda-4e86-be64-064127b94aa7")) ;
         _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("58eef81e-1e69-4449-a4b6-b3f3bed78a01")) ;
         _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("b0d5a032-48a2-4069-8ed9-61ae3619d5b2")) ;
         _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("50f2902c-340f-406f-a76e-4eb7d834860c")) ;
         _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("a7a2152e-978d-4e95-be4f-ee91b57a5fc9")) ;
         _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("bda3ce1d-f058-47a2-90a5-06bc91b5dea8")) ;
         _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("3bf7113e-f77c-4e8f-a667-821d56fecc35")) ;
         _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("ed197406-0981-4c66-a4e7-ea787eea44cb")) ;
         _Value9 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("fcfa739b-d438-4491-9559-d591fa5848d5")) ;
         _Value10 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("f987a6e2-19c4-42aa-836a-cf91aee27f06")) ;
         _Value11 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("6a32d2c0-0b80-40b1-8595-435817c8d7b0")) ;
         _Value12 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("c1483500-536f-419a-8c5f-22babfb7c2eb")) ;
         _Value13 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("e3a997a0-8f9b-4a05-aa1e-6ad3d8b2377b")) ;
         _Value14 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("43e8e430-3e93-4df0-80d9-686614fb9b3a")) ;
         _Value15 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("0cd83935-c4ff-4d34-85f4-6f142b95f7b8")) ;
         _Value16 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("0c02d457-1df1-4e90-9983-d0d9ffe41f3d")) ;
         _Value17 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine ).GetBoundValue(new Guid("17a28687-46d2-48a0-9b10-700d368e4a43")) ;
         // A binding is subscribed only when its argument is flagged IsStartScript and it resolved
         // to a non-null value. For example, say only the first argument has the flag: then a
         // change to Value is the only thing that triggers OnAttributeChanged. The outputs still
         // receive writes, but their changes do not call back here.
         if (   Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null )_Value.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("672570a2-3dda-4e86-be64-064127b94aa7")).IsStartScript && _Value1 != null )_Value1.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("58eef81e-1e69-4449-a4b6-b3f3bed78a01")).IsStartScript && _Value2 != null )_Value2.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("b0d5a032-48a2-4069-8ed9-61ae3619d5b2")).IsStartScript && _Value3 != null )_Value3.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("50f2902c-340f-406f-a76e-4eb7d834860c")).IsStartScript && _Value4 != null )_Value4.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("a7a2152e-978d-4e95-be4f-ee91b57a5fc9")).IsStartScript && _Value5 != null )_Value5.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("bda3ce1d-f058-47a2-90a5-06bc91b5dea8")).IsStartScript && _Value6 != null )_Value6.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("3bf7113e-f77c-4e8f-a667-821d56fecc35")).IsStartScript && _Value7 != null )_Value7.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("ed197406-0981-4c66-a4e7-ea787eea44cb")).IsStartScript && _Value8 != null )_Value8.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("fcfa739b-d438-4491-9559-d591fa5848d5")).IsStartScript && _Value9 != null )_Value9.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("f987a6e2-19c4-42aa-836a-cf91aee27f06")).IsStartScript && _Value10 != null )_Value10.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("6a32d2c0-0b80-40b1-8595-435817c8d7b0")).IsStartScript && _Value11 != null )_Value11.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("c1483500-536f-419a-8c5f-22babfb7c2eb")).IsStartScript && _Value12 != null )_Value12.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("e3a997a0-8f9b-4a05-aa1e-6ad3d8b2377b")).IsStartScript && _Value13 != null )_Value13.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("43e8e430-3e93-4df0-80d9-686614fb9b3a")).IsStartScript && _Value14 != null )_Value14.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("0cd83935-c4ff-4d34-85f4-6f142b95f7b8")).IsStartScript && _Value15 != null )_Value15.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("0c02d457-1df1-4e90-9983-d0d9ffe41f3d")).IsStartScript && _Value16 != null )_Value16.Advise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("17a28687-46d2-48a0-9b10-700d368e4a43")).IsStartScript && _Value17 != null )_Value17.Advise(this) ;
         // Called after every subscription is in place. An exception from the hook is logged there
         // and does not reach the caller.
         _StartUserCode() ;
      }
      /// <summary>
      /// The stop hook runs before the unsubscribing, so callbacks can still arrive while it runs.
      /// Each condition is the same as the one used at load. Every Advise therefore gets a matching
      /// Unadvise, as long as IsStartScript gives the same answer at both times.
      /// </summary>
      public  void _Stop(){
         _StopUserCode() ;
         // Checks the same GUID and null test as the Advise call for _Value. A binding that was
         // never subscribed is never unsubscribed.
         if (   Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null )_Value.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("672570a2-3dda-4e86-be64-064127b94aa7")).IsStartScript && _Value1 != null )_Value1.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("58eef81e-1e69-4449-a4b6-b3f3bed78a01")).IsStartScript && _Value2 != null )_Value2.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("b0d5a032-48a2-4069-8ed9-61ae3619d5b2")).IsStartScript && _Value3 != null )_Value3.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("50f2902c-340f-406f-a76e-4eb7d834860c")).IsStartScript && _Value4 != null )_Value4.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("a7a2152e-978d-4e95-be4f-ee91b57a5fc9")).IsStartScript && _Value5 != null )_Value5.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("bda3ce1d-f058-47a2-90a5-06bc91b5dea8")).IsStartScript && _Value6 != null )_Value6.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("3bf7113e-f77c-4e8f-a667-821d56fecc35")).IsStartScript && _Value7 != null )_Value7.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("ed197406-0981-4c66-a4e7-ea787eea44cb")).IsStartScript && _Value8 != null )_Value8.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("fcfa739b-d438-4491-9559-d591fa5848d5")).IsStartScript && _Value9 != null )_Value9.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("f987a6e2-19c4-42aa-836a-cf91aee27f06")).IsStartScript && _Value10 != null )_Value10.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("6a32d2c0-0b80-40b1-8595-435817c8d7b0")).IsStartScript && _Value11 != null )_Value11.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("c1483500-536f-419a-8c5f-22babfb7c2eb")).IsStartScript && _Value12 != null )_Value12.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("e3a997a0-8f9b-4a05-aa1e-6ad3d8b2377b")).IsStartScript && _Value13 != null )_Value13.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("43e8e430-3e93-4df0-80d9-686614fb9b3a")).IsStartScript && _Value14 != null )_Value14.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("0cd83935-c4ff-4d34-85f4-6f142b95f7b8")).IsStartScript && _Value15 != null )_Value15.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("0c02d457-1df1-4e90-9983-d0d9ffe41f3d")).IsStartScript && _Value16 != null )_Value16.Unadvise(this) ;
         if (   Module.ArgumentEngine.GetArgument(new Guid("17a28687-46d2-48a0-9b10-700d368e4a43")).IsStartScript && _Value17 != null )_Value17.Unadvise(this) ;
      }
      /// <summary>
      /// Start hook. Anything the try block throws is traced on Log.System as a Warning with event
      /// id 0 and then swallowed, so _KrugScriptLoad still returns normally.
      /// </summary>
      private  void _StartUserCode(){
         try{
         }catch(Exception e){
            // Passes the exception object itself to TraceData, so whatever the listeners record
            // about the exception comes from that object.
            Log.System.TraceData(TraceEventType.Warning,0 ,e ) ;
         }
      }
      /// <summary>
      /// Stop hook, guarded the same way as the start hook. A failure is logged as a Warning and
      /// does not stop _Stop from going on to unsubscribe.
      /// </summary>
      private  void _StopUserCode(){
         try{
         }catch(Exception e){
            Log.System.TraceData(TraceEventType.Warning,0 ,e ) ;
         }
      }
      /// <summary>
      /// Called for a change on any subscribed binding. The sender is ignored, so every
      /// notification gives the same result: each writable output that is bound is set to false.
      /// Example: if _Value5 is null and the rest are bound, one callback produces sixteen SetValue
      /// calls.
      /// </summary>
      public  void OnAttributeChanged(BoundValue sender){
         try{
            // The writes go from Value1 up to Value17 inside a single try. If one SetValue throws,
            // the outputs after it keep their old values for this callback, and the exception is
            // logged instead of reaching the binding that raised the notification.
            Value1 = false ;
            Value2 = false ;
            Value3 = false ;
            Value4 = false ;
            Value5 = false ;
            Value6 = false ;
            Value7 = false ;
            Value8 = false ;
            Value9 = false ;
            Value10 = false ;
            Value11 = false ;
            Value12 = false ;
            Value13 = false ;
            Value14 = false ;
            Value15 = false ;
            Value16 = false ;
            // Last write of the sequence. After it, every bound output holds false, whatever value
            // triggered the callback.
            Value17 = false ;
         }catch(Exception e){
            // Logged the same way as the start and stop hooks: a Warning with event id 0 on
            // Log.System. No rethrow follows, so a failed clear is visible only in the trace
            // output.
            Log.System.TraceData(TraceEventType.Warning,0 ,e ) ;
         }
      }
   }
   }
