/*
 * Fills a static table that maps twenty-four module names to delegates. Each delegate creates a
 * new _KrugScriptLoader from the namespace whose name equals its key, for example "Dorvoza" maps
 * to Dorvoza._KrugScriptLoader. The static constructor builds the table the first time
 * ScriptAssembly is touched, and it caches each delegate in its own _ModuleNFactory field along
 * the way. Callers look up a name in ModuleFactories and call the delegate. The result is typed
 * object, so the caller casts it to whatever interface it needs.
 */
using System.Collections.Generic;
using Krug.Tools;
namespace EngineDorvoza
{
 public static class ScriptAssembly
 {
   /// <summary>
   /// Each of these fields starts null and is assigned only inside the static constructor of this
   /// class, so the ?? there always takes the assigning branch.
   /// </summary>
   private static CreateAction<object> _Module1Factory;
   private static CreateAction<object> _Module2Factory;
   private static CreateAction<object> _Module3Factory;
   private static CreateAction<object> _Module4Factory;
   private static CreateAction<object> _Module5Factory;
   private static CreateAction<object> _Module6Factory;
   private static CreateAction<object> _Module7Factory;
   private static CreateAction<object> _Module8Factory;
   private static CreateAction<object> _Module9Factory;
   private static CreateAction<object> _Module10Factory;
   private static CreateAction<object> _Module11Factory;
   private static CreateAction<object> _Module12Factory;
   private static CreateAction<object> _Module13Factory;
   private static CreateAction<object> _Module14Factory;
   private static CreateAction<object> _Module15Factory;
   private static CreateAction<object> _Module16Factory;
   private static CreateAction<object> _Module17Factory;
   private static CreateAction<object> _Module18Factory;
   private static CreateAction<object> _Module19Factory;
   private static CreateAction<object> _Module20Factory;
   private static CreateAction<object> _Module21Factory;
   private static CreateAction<object> _Module22Factory;
   private static CreateAction<object> _Module23Factory;
   private static CreateAction<object> _Module24Factory;
   /// <summary>
   /// The CLR runs this once per application domain, before any static member is used. The
   /// ModuleFactories initializer below has already run by then, so the assignments have a
   /// dictionary to write into.
   /// </summary>
   static ScriptAssembly()
   {
     // The key "Dorvoza" gets a delegate that runs new Dorvoza._KrugScriptLoader() on every call.
     // Two calls therefore give two separate loader objects, even though the delegate itself is
     // cached in _Module1Factory.
     ModuleFactories[@"Dorvoza"] = _Module1Factory?? (_Module1Factory = (CreateAction<object>)(()=>new Dorvoza._KrugScriptLoader()));
     ModuleFactories[@"Fennetor"] = _Module2Factory?? (_Module2Factory = (CreateAction<object>)(()=>new Fennetor._KrugScriptLoader()));
     ModuleFactories[@"Ixdavel"] = _Module3Factory?? (_Module3Factory = (CreateAction<object>)(()=>new Ixdavel._KrugScriptLoader()));
     // Keys mix plain names and Krug-prefixed ones. Both forms follow the same rule: the key text
     // equals the namespace of the loader it creates.
     ModuleFactories[@"Krug24f176cc500c4109b8744e70aa5772f2"] = _Module4Factory?? (_Module4Factory = (CreateAction<object>)(()=>new Krug24f176cc500c4109b8744e70aa5772f2._KrugScriptLoader()));
     ModuleFactories[@"Krug4c2710f1d81c4fe98ba81e44fc1ac991"] = _Module5Factory?? (_Module5Factory = (CreateAction<object>)(()=>new Krug4c2710f1d81c4fe98ba81e44fc1ac991._KrugScriptLoader()));
     ModuleFactories[@"Krug507b821b69ba48b1a8b06b855eff7bd6"] = _Module6Factory?? (_Module6Factory = (CreateAction<object>)(()=>new Krug507b821b69ba48b1a8b06b855eff7bd6._KrugScriptLoader()));
     ModuleFactories[@"Krug583e2fc66d974b70b17e402a09413310"] = _Module7Factory?? (_Module7Factory = (CreateAction<object>)(()=>new Krug583e2fc66d974b70b17e402a09413310._KrugScriptLoader()));
     ModuleFactories[@"Krug5921e06977bf4ff7b63bc15314295064"] = _Module8Factory?? (_Module8Factory = (CreateAction<object>)(()=>new Krug5921e06977bf4ff7b63bc15314295064._KrugScriptLoader()));
     ModuleFactories[@"Krug5ee70d4387c243a1a5659fbcacfe57d8"] = _Module9Factory?? (_Module9Factory = (CreateAction<object>)(()=>new Krug5ee70d4387c243a1a5659fbcacfe57d8._KrugScriptLoader()));
     ModuleFactories[@"Krug939699a1d12e4938b17e07d523582380"] = _Module10Factory?? (_Module10Factory = (CreateAction<object>)(()=>new Krug939699a1d12e4938b17e07d523582380._KrugScriptLoader()));
     ModuleFactories[@"Krug975266d6350d4a7f9929adf209d9ff24"] = _Module11Factory?? (_Module11Factory = (CreateAction<object>)(()=>new Krug975266d6350d4a7f9929adf209d9ff24._KrugScriptLoader()));
     // If two lines here used the same key, the later assignment would silently replace the
     // earlier delegate, because the indexer setter overwrites instead of throwing.
     ModuleFactories[@"Krug996656ae0b1b4449923dc94d8d6a8423"] = _Module12Factory?? (_Module12Factory = (CreateAction<object>)(()=>new Krug996656ae0b1b4449923dc94d8d6a8423._KrugScriptLoader()));
     ModuleFactories[@"Kruga69b0df24ab54e9aa0213115cc1cbf28"] = _Module13Factory?? (_Module13Factory = (CreateAction<object>)(()=>new Kruga69b0df24ab54e9aa0213115cc1cbf28._KrugScriptLoader()));
     // Only the lambda is built at this point. A loader constructor that throws fails when the
     // delegate is invoked, not during registration.
     ModuleFactories[@"Krugb4908f7c2de44f669b17a3c43953ebf2"] = _Module14Factory?? (_Module14Factory = (CreateAction<object>)(()=>new Krugb4908f7c2de44f669b17a3c43953ebf2._KrugScriptLoader()));
     ModuleFactories[@"Krugb8aab8e0e2d043eaaef4ca5ce6ec5a3c"] = _Module15Factory?? (_Module15Factory = (CreateAction<object>)(()=>new Krugb8aab8e0e2d043eaaef4ca5ce6ec5a3c._KrugScriptLoader()));
     ModuleFactories[@"Krugbedc77ccab2e4651a76b24b71dd73a31"] = _Module16Factory?? (_Module16Factory = (CreateAction<object>)(()=>new Krugbedc77ccab2e4651a76b24b71dd73a31._KrugScriptLoader()));
     ModuleFactories[@"Krugc06a28fb727d4919a8d7d4113acbdb8c"] = _Module17Factory?? (_Module17Factory = (CreateAction<object>)(()=>new Krugc06a28fb727d4919a8d7d4113acbdb8c._KrugScriptLoader()));
     ModuleFactories[@"Krugcea51052892746d69b1154f7eb2f6bb0"] = _Module18Factory?? (_Module18Factory = (CreateAction<object>)(()=>new Krugcea51052892746d69b1154f7eb2f6bb0._KrugScriptLoader()));
     ModuleFactories[@"Krugd2c9a1b8f1ab44939778de034391dd35"] = _Module19Factory?? (_Module19Factory = (CreateAction<object>)(()=>new Krugd2c9a1b8f1ab44939778de034391dd35._KrugScriptLoader()));
     ModuleFactories[@"Krugd3ae4eb2322c465a8858f6a0934f4452"] = _Module20Factory?? (_Module20Factory = (CreateAction<object>)(()=>new Krugd3ae4eb2322c465a8858f6a0934f4452._KrugScriptLoader()));
     ModuleFactories[@"Krugde8fac88821645f58e9b2d69aac32fd2"] = _Module21Factory?? (_Module21Factory = (CreateAction<object>)(()=>new Krugde8fac88821645f58e9b2d69aac32fd2._KrugScriptLoader()));
     ModuleFactories[@"Krugec61fbc0ca71463e8f8f1e141c33f881"] = _Module22Factory?? (_Module22Factory = (CreateAction<object>)(()=>new Krugec61fbc0ca71463e8f8f1e141c33f881._KrugScriptLoader()));
     // Lookups use the default ordinal, case-sensitive comparer, so "Obretro" is found but
     // "obretro" is not.
     ModuleFactories[@"Obretro"] = _Module23Factory?? (_Module23Factory = (CreateAction<object>)(()=>new Obretro._KrugScriptLoader()));
     ModuleFactories[@"Valdavex"] = _Module24Factory?? (_Module24Factory = (CreateAction<object>)(()=>new Valdavex._KrugScriptLoader()));
   }
  /// <summary>
  /// All 24 keys are distinct, so the table holds 24 entries once the constructor finishes.
  /// readonly blocks reassigning the field but not changing its entries.
  /// </summary>
  public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
 }
}
