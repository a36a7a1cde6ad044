/*
 * Maps module keys to factories that create script loader objects, so a host can look up a key and
 * call its factory to get a fresh loader. The static constructor fills the table once, before the
 * class is first used. Each key matches the namespace of the _KrugScriptLoader its factory builds.
 * Each factory call returns a new instance rather than a shared one.
 */
using System;
using System.Collections.Generic;

using dword = System.UInt32;
using float32 = System.Single;
using float64 = System.Double;
using int8 = System.SByte;
using uint8 = System.Byte;
using int16 = System.Int16;
using uint16 = System.UInt16;
using int32 = System.Int32;
using uint32 = System.UInt32;
using int64 = System.Int64;
using uint64 = System.UInt64;

namespace Enginec4aaeaf4cda7478d960a0e2656f087a1
{
  public static class ScriptAssembly
  {
    /// <summary>
    /// Keys use the default string comparer, so lookups are exact and case-sensitive. Readonly
    /// fixes only the reference, so entries could still be added or replaced at run time. Looking
    /// up an absent key with the indexer throws KeyNotFoundException, while TryGetValue returns
    /// false.
    /// </summary>
    public static readonly Dictionary<string, Krug.Tools.CreateAction<object>> ModuleFactories;

    /// <summary>
    /// The runtime runs this once, before any access to ModuleFactories. If it threw, every later
    /// access to the type would raise TypeInitializationException.
    /// </summary>
    static ScriptAssembly()
    {
      ModuleFactories = new Dictionary<string, Krug.Tools.CreateAction<object>>();
      // Indexer assignment means a repeated key would silently replace the earlier factory instead
      // of throwing, so the twenty-one keys below must stay distinct. Each lambda defers
      // construction, so no loader exists until its factory is invoked.
      ModuleFactories["Kruga03c9e843245476497bd8c5c2fcd5138"] = new Krug.Tools.CreateAction<object>(() => new Kruga03c9e843245476497bd8c5c2fcd5138._KrugScriptLoader());
      ModuleFactories["Krugcc29a57518b14b11bcf9771804399569"] = new Krug.Tools.CreateAction<object>(() => new Krugcc29a57518b14b11bcf9771804399569._KrugScriptLoader());
      ModuleFactories["Krugeab9def88d1a49699290f1adfcc21d15"] = new Krug.Tools.CreateAction<object>(() => new Krugeab9def88d1a49699290f1adfcc21d15._KrugScriptLoader());
      ModuleFactories["Krug0df40d9da25349c893188abf8cbbc8bd"] = new Krug.Tools.CreateAction<object>(() => new Krug0df40d9da25349c893188abf8cbbc8bd._KrugScriptLoader());
      ModuleFactories["Krugc2bb736516484b4990eb4edd4a3f837e"] = new Krug.Tools.CreateAction<object>(() => new Krugc2bb736516484b4990eb4edd4a3f837e._KrugScriptLoader());
      ModuleFactories["Krug45a451cb529e45209bd98bf36d20b993"] = new Krug.Tools.CreateAction<object>(() => new Krug45a451cb529e45209bd98bf36d20b993._KrugScriptLoader());
      ModuleFactories["Krugcb9669989e0840e7aafaf7b9eb71b117"] = new Krug.Tools.CreateAction<object>(() => new Krugcb9669989e0840e7aafaf7b9eb71b117._KrugScriptLoader());
      ModuleFactories["Krugaf4588aa309e4a68b4c08491e1ae1575"] = new Krug.Tools.CreateAction<object>(() => new Krugaf4588aa309e4a68b4c08491e1ae1575._KrugScriptLoader());
      ModuleFactories["Krug1b1423609dcc47ac9c35a1e6361f09d7"] = new Krug.Tools.CreateAction<object>(() => new Krug1b1423609dcc47ac9c35a1e6361f09d7._KrugScriptLoader());
      ModuleFactories["Krug2ed5d96e2fec429a9e2981a011d486ea"] = new Krug.Tools.CreateAction<object>(() => new Krug2ed5d96e2fec429a9e2981a011d486ea._KrugScriptLoader());
      ModuleFactories["Krug369f3b48cd45419e825addacf13fb1a7"] = new Krug.Tools.CreateAction<object>(() => new Krug369f3b48cd45419e825addacf13fb1a7._KrugScriptLoader());
      ModuleFactories["Krug50e4507ba88f4dc0bbe9a098675e711b"] = new Krug.Tools.CreateAction<object>(() => new Krug50e4507ba88f4dc0bbe9a098675e711b._KrugScriptLoader());
      ModuleFactories["Krug5d7cdbab57da4d439eaa624d733c4020"] = new Krug.Tools.CreateAction<object>(() => new Krug5d7cdbab57da4d439eaa624d733c4020._KrugScriptLoader());
      ModuleFactories["Krug804c058a74144701b5cf4c1c237b21e0"] = new Krug.Tools.CreateAction<object>(() => new Krug804c058a74144701b5cf4c1c237b21e0._KrugScriptLoader());
      ModuleFactories["Krugebc7ecf9d4764d979829ceae674e626b"] = new Krug.Tools.CreateAction<object>(() => new Krugebc7ecf9d4764d979829ceae674e626b._KrugScriptLoader());
      ModuleFactories["Krugae9d9b74289046b2804a12c2236174bc"] = new Krug.Tools.CreateAction<object>(() => new Krugae9d9b74289046b2804a12c2236174bc._KrugScriptLoader());
      ModuleFactories["Krugcc348c6c766c4fbebcc988807a06dddd"] = new Krug.Tools.CreateAction<object>(() => new Krugcc348c6c766c4fbebcc988807a06dddd._KrugScriptLoader());
      ModuleFactories["Krug09627b7eff4545adbb79b1628e8399e7"] = new Krug.Tools.CreateAction<object>(() => new Krug09627b7eff4545adbb79b1628e8399e7._KrugScriptLoader());
      ModuleFactories["Krug2592dd3f079b43b0a84e135693b4f24e"] = new Krug.Tools.CreateAction<object>(() => new Krug2592dd3f079b43b0a84e135693b4f24e._KrugScriptLoader());
      ModuleFactories["Krug598c965957054883976704cac262a8ca"] = new Krug.Tools.CreateAction<object>(() => new Krug598c965957054883976704cac262a8ca._KrugScriptLoader());
      ModuleFactories["Krug9fc807204e7c42eba224f888ae1d5b97"] = new Krug.Tools.CreateAction<object>(() => new Krug9fc807204e7c42eba224f888ae1d5b97._KrugScriptLoader());
    }
  }
}
