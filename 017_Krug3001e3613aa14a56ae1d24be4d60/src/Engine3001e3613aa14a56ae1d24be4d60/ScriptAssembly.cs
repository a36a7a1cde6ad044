/*
 * Holds a lookup from twenty-five module names to delegates, and each delegate constructs a new
 * _KrugScriptLoader from the namespace spelled like its key. The static constructor populates the
 * table exactly once, before any member of ScriptAssembly is reached, and stores every delegate
 * both in a private cache field and in ModuleFactories. A caller finds a name, invokes the
 * delegate and gets an object that it casts to the interface it needs. Each invocation runs new,
 * so loaders are never shared between calls.
 */
using System.Collections.Generic;
using Krug.Tools;
namespace Engine3001e3613aa14a56ae1d24be4d60
{
 public static class ScriptAssembly
 {
   /// <summary>
   /// These fields are only assigned inside the static constructor, so each holds the same delegate
   /// as the dictionary entry registered with it.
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
   private static CreateAction<object> _Module25Factory;
   /// <summary>
   /// The static field initializer for ModuleFactories runs before this body, even though it is
   /// declared after it, so the dictionary is non-null at the first indexer write.
   /// </summary>
   static ScriptAssembly()
   {
     // _Module1Factory is null on this one run, so ?? evaluates the assignment, which caches the
     // new delegate and supplies it as the value. Only the lambda is created here; a loader
     // constructor runs, and can fail, only when the delegate is called.
     ModuleFactories[@"Krug3001e3613aa14a56ae1d24be4d60c1c1"] = _Module1Factory?? (_Module1Factory = (CreateAction<object>)(()=>new Krug3001e3613aa14a56ae1d24be4d60c1c1._KrugScriptLoader()));
     ModuleFactories[@"Krug44383fec8d5142569f9c897878d99c8e"] = _Module2Factory?? (_Module2Factory = (CreateAction<object>)(()=>new Krug44383fec8d5142569f9c897878d99c8e._KrugScriptLoader()));
     ModuleFactories[@"Krug4f02dafb27f64f4193972ca61e07d0b0"] = _Module3Factory?? (_Module3Factory = (CreateAction<object>)(()=>new Krug4f02dafb27f64f4193972ca61e07d0b0._KrugScriptLoader()));
     ModuleFactories[@"Krug567eb05fe67f411a951e21b4190bc013"] = _Module4Factory?? (_Module4Factory = (CreateAction<object>)(()=>new Krug567eb05fe67f411a951e21b4190bc013._KrugScriptLoader()));
     ModuleFactories[@"Krug6591bcc012ce46f4950d1b1d72e8e569"] = _Module5Factory?? (_Module5Factory = (CreateAction<object>)(()=>new Krug6591bcc012ce46f4950d1b1d72e8e569._KrugScriptLoader()));
     ModuleFactories[@"Krug74a39fd62e65402c93327d2c17119126"] = _Module6Factory?? (_Module6Factory = (CreateAction<object>)(()=>new Krug74a39fd62e65402c93327d2c17119126._KrugScriptLoader()));
     ModuleFactories[@"Krug776ccd369582445a9e3f6861362f8b5f"] = _Module7Factory?? (_Module7Factory = (CreateAction<object>)(()=>new Krug776ccd369582445a9e3f6861362f8b5f._KrugScriptLoader()));
     ModuleFactories[@"Krug939a4fe4b50149419c44db21b34a7385"] = _Module8Factory?? (_Module8Factory = (CreateAction<object>)(()=>new Krug939a4fe4b50149419c44db21b34a7385._KrugScriptLoader()));
     ModuleFactories[@"Krug94aa1a2f3c464289990d22a65101ef09"] = _Module9Factory?? (_Module9Factory = (CreateAction<object>)(()=>new Krug94aa1a2f3c464289990d22a65101ef09._KrugScriptLoader()));
     ModuleFactories[@"Krugabc3df1884f14ca2b7e9d6711053aca9"] = _Module10Factory?? (_Module10Factory = (CreateAction<object>)(()=>new Krugabc3df1884f14ca2b7e9d6711053aca9._KrugScriptLoader()));
     ModuleFactories[@"Krugad060ec6dea24e9ebbc9a1fa604953c7"] = _Module11Factory?? (_Module11Factory = (CreateAction<object>)(()=>new Krugad060ec6dea24e9ebbc9a1fa604953c7._KrugScriptLoader()));
     ModuleFactories[@"Krugafef66cab5114d73abe313568e4522ec"] = _Module12Factory?? (_Module12Factory = (CreateAction<object>)(()=>new Krugafef66cab5114d73abe313568e4522ec._KrugScriptLoader()));
     ModuleFactories[@"Krugb2b508f4106342c48388745d992b1ff8"] = _Module13Factory?? (_Module13Factory = (CreateAction<object>)(()=>new Krugb2b508f4106342c48388745d992b1ff8._KrugScriptLoader()));
     ModuleFactories[@"Krugc12a204c27e74be5bedd0bb8560c8416"] = _Module14Factory?? (_Module14Factory = (CreateAction<object>)(()=>new Krugc12a204c27e74be5bedd0bb8560c8416._KrugScriptLoader()));
     ModuleFactories[@"Krugc767fef020094549b3843f859eb56b31"] = _Module15Factory?? (_Module15Factory = (CreateAction<object>)(()=>new Krugc767fef020094549b3843f859eb56b31._KrugScriptLoader()));
     ModuleFactories[@"Kruge02decfccf7a4a44b4749e8a2788c884"] = _Module16Factory?? (_Module16Factory = (CreateAction<object>)(()=>new Kruge02decfccf7a4a44b4749e8a2788c884._KrugScriptLoader()));
     ModuleFactories[@"Krugf23dd9e6b5e24de0bc64a0291a4a6703"] = _Module17Factory?? (_Module17Factory = (CreateAction<object>)(()=>new Krugf23dd9e6b5e24de0bc64a0291a4a6703._KrugScriptLoader()));
     // From here on the keys are not in sorted order. Dictionary lookups do not depend on
     // insertion order, so a line's position matters only if two lines share a key.
     ModuleFactories[@"Krug4393da6d80a84059bd88bb6796fecf60"] = _Module18Factory?? (_Module18Factory = (CreateAction<object>)(()=>new Krug4393da6d80a84059bd88bb6796fecf60._KrugScriptLoader()));
     ModuleFactories[@"Krugb36a539228ac49d3bf77555ff2f63026"] = _Module19Factory?? (_Module19Factory = (CreateAction<object>)(()=>new Krugb36a539228ac49d3bf77555ff2f63026._KrugScriptLoader()));
     ModuleFactories[@"Krug9dcd7637c34a4ae0b7a59571e18baac9"] = _Module20Factory?? (_Module20Factory = (CreateAction<object>)(()=>new Krug9dcd7637c34a4ae0b7a59571e18baac9._KrugScriptLoader()));
     ModuleFactories[@"Krug255822c18b284f76823b31624b6b043e"] = _Module21Factory?? (_Module21Factory = (CreateAction<object>)(()=>new Krug255822c18b284f76823b31624b6b043e._KrugScriptLoader()));
     ModuleFactories[@"Krugca4cdbc28744407f9f51ff83d7357127"] = _Module22Factory?? (_Module22Factory = (CreateAction<object>)(()=>new Krugca4cdbc28744407f9f51ff83d7357127._KrugScriptLoader()));
     // The same key text is also registered by EngineDorvoza.ScriptAssembly. The two classes keep
     // separate dictionaries, so neither registration affects the other.
     ModuleFactories[@"Krug975266d6350d4a7f9929adf209d9ff24"] = _Module23Factory?? (_Module23Factory = (CreateAction<object>)(()=>new Krug975266d6350d4a7f9929adf209d9ff24._KrugScriptLoader()));
     ModuleFactories[@"Krug062d6380fe844c59902cf8a465284056"] = _Module24Factory?? (_Module24Factory = (CreateAction<object>)(()=>new Krug062d6380fe844c59902cf8a465284056._KrugScriptLoader()));
     // This is the last registration. Every key in the list is distinct, so the table ends with 25
     // entries.
     ModuleFactories[@"Krugfe89fb496f0840a480933b14e2257c7a"] = _Module25Factory?? (_Module25Factory = (CreateAction<object>)(()=>new Krugfe89fb496f0840a480933b14e2257c7a._KrugScriptLoader()));
   }
  /// <summary>
  /// readonly fixes the reference only, so entries remain replaceable. Lookup is ordinal and
  /// case-sensitive under the default string comparer.
  /// </summary>
  public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
 }
}
