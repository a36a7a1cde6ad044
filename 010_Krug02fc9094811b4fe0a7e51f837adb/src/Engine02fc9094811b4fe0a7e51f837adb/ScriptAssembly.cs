/*
 * Builds a name-to-factory table for twelve script loaders. The static constructor runs once,
 * before ScriptAssembly is first used, and adds one entry per key. Each key is the same text as
 * the namespace of the _KrugScriptLoader that its delegate creates. Callers look up a key and
 * invoke the delegate to get a new loader typed as object.
 */
using System.Collections.Generic;
using Krug.Tools;
namespace Engine02fc9094811b4fe0a7e51f837adb
{
 public static class ScriptAssembly
 {
   /// <summary>
   /// These are cache fields, one for each registration. Each is assigned only in the static
   /// constructor, so it and its dictionary entry hold the same delegate instance.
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
   /// <summary>
   /// The ModuleFactories initializer runs before this body even though it is declared below it, so
   /// the dictionary exists when the indexer writes to it.
   /// </summary>
   static ScriptAssembly()
   {
     // _Module1Factory is null here, so ?? takes the right side: it creates the lambda, caches it,
     // and yields it as the value. The indexer replaces an existing key rather than throwing.
     ModuleFactories[@"Krug02fc9094811b4fe0a7e51f837adb93b8"] = _Module1Factory?? (_Module1Factory = (CreateAction<object>)(()=>new Krug02fc9094811b4fe0a7e51f837adb93b8._KrugScriptLoader()));
     ModuleFactories[@"Krug04b205fbb73f489a94205abddee889c8"] = _Module2Factory?? (_Module2Factory = (CreateAction<object>)(()=>new Krug04b205fbb73f489a94205abddee889c8._KrugScriptLoader()));
     ModuleFactories[@"Krug0b7524eafbcb4bf59d8a02dc6ee52d9b"] = _Module3Factory?? (_Module3Factory = (CreateAction<object>)(()=>new Krug0b7524eafbcb4bf59d8a02dc6ee52d9b._KrugScriptLoader()));
     ModuleFactories[@"Krug1f5a64ffaeeb48399d876a7f18a9b1d2"] = _Module4Factory?? (_Module4Factory = (CreateAction<object>)(()=>new Krug1f5a64ffaeeb48399d876a7f18a9b1d2._KrugScriptLoader()));
     ModuleFactories[@"Krug21da4f829cbf48ec9b1589c2d5826f59"] = _Module5Factory?? (_Module5Factory = (CreateAction<object>)(()=>new Krug21da4f829cbf48ec9b1589c2d5826f59._KrugScriptLoader()));
     ModuleFactories[@"Krug2ea66f10ba0b4a389d761f82aa88d0cd"] = _Module6Factory?? (_Module6Factory = (CreateAction<object>)(()=>new Krug2ea66f10ba0b4a389d761f82aa88d0cd._KrugScriptLoader()));
     ModuleFactories[@"Krug5694d8c2fb5348e280694a186a6d7113"] = _Module7Factory?? (_Module7Factory = (CreateAction<object>)(()=>new Krug5694d8c2fb5348e280694a186a6d7113._KrugScriptLoader()));
     ModuleFactories[@"Krug80b628e54791425cbba2c5b029957e98"] = _Module8Factory?? (_Module8Factory = (CreateAction<object>)(()=>new Krug80b628e54791425cbba2c5b029957e98._KrugScriptLoader()));
     ModuleFactories[@"Krug96622de3973c4d2a840ad601d4e0d3b2"] = _Module9Factory?? (_Module9Factory = (CreateAction<object>)(()=>new Krug96622de3973c4d2a840ad601d4e0d3b2._KrugScriptLoader()));
     ModuleFactories[@"Krug9726b7672fbc45b58b26082a43a70ca7"] = _Module10Factory?? (_Module10Factory = (CreateAction<object>)(()=>new Krug9726b7672fbc45b58b26082a43a70ca7._KrugScriptLoader()));
     ModuleFactories[@"Kruga7f8fa42de1040529c1c479a285cd62d"] = _Module11Factory?? (_Module11Factory = (CreateAction<object>)(()=>new Kruga7f8fa42de1040529c1c479a285cd62d._KrugScriptLoader()));
     ModuleFactories[@"Krugeb52c48e956445f9838281787e4ed0ba"] = _Module12Factory?? (_Module12Factory = (CreateAction<object>)(()=>new Krugeb52c48e956445f9838281787e4ed0ba._KrugScriptLoader()));
   }
  /// <summary>
  /// readonly fixes only the reference; entries can still be added or replaced. The default string
  /// comparer makes lookups ordinal and case-sensitive.
  /// </summary>
  public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
 }
}
