using System.Collections.Generic;
namespace Engine11dbfe075c8d482bbc961c1a978b95ad
{
  /// <summary>
  /// Registry the host uses to create each script by key; every key is the namespace name of the
  /// loader its factory builds.
  /// </summary>
  public static class ScriptAssembly
	{
		/// <summary>
		/// Module factories container
		/// </summary>
		public static readonly Dictionary<string, global::Krug.Tools.CreateAction<object>> ModuleFactories;

		/// <summary>
		/// Initializes all script factory methods
		/// <remarks>
		/// This method is called first when the assembly is loaded
		/// </remarks>
		/// </summary>
		static ScriptAssembly() {
			// Filled once in the static constructor; the dictionary itself can still be changed by
			// callers because only the field is readonly.
			ModuleFactories=new Dictionary<string, Krug.Tools.CreateAction<object>>();
			// The indexer overwrites on a repeated key, so a duplicate key would silently keep
			// only the last factory.
			ModuleFactories["Krug46c162d3523d418e8ff2ddea098fa33b"]=CreateScriptedobject;
			ModuleFactories["Krugdc193a8c6e1948869bb89dfa4fbde275"]=CreateScriptedobject1;
			// Factory names do not follow the key order; what matters is that each key points to
			// the factory for its own namespace.
			ModuleFactories["Krugd92ea86c2a284d21949a03103a72333c"]=CreateScriptedobject10;
			ModuleFactories["Krugd8d29af804ce4be5b1b9a7402c52e286"]=CreateScriptedobject11;
			ModuleFactories["Krugba45fd163d6e49ef8b26bf03936e697d"]=CreateScriptedobject2;
			ModuleFactories["Krugfb24bd43d59a465ca2fc2bc541397741"]=CreateScriptedobject3;
			ModuleFactories["Krugcf0a4c0103da429aa4270477b9cc5139"]=CreateScriptedobject4;
			ModuleFactories["Krug80b628e54791425cbba2c5b029957e98"]=CreateScriptedobject5;
		}
		/// <summary>
		/// Instantiates an instance of a script module class.
		/// <remarks>
		/// Is invoked by the script engine to create a script
		/// </remarks>
		/// </summary>
		static object CreateScriptedobject() {
			 // Each call returns a new loader, so every shape gets its own instance and bindings.
			 return new global::Krug46c162d3523d418e8ff2ddea098fa33b._KrugScriptLoader();
		}

		/// <summary>
		/// Instantiates an instance of a script module class.
		/// <remarks>
		/// Is invoked by the script engine to create a script
		/// </remarks>
		/// </summary>
		static object CreateScriptedobject1() {
			 return new global::Krugdc193a8c6e1948869bb89dfa4fbde275._KrugScriptLoader();
		}

		/// <summary>
		/// Instantiates an instance of a script module class.
		/// <remarks>
		/// Is invoked by the script engine to create a script
		/// </remarks>
		/// </summary>
		static object CreateScriptedobject10() {
			 return new global::Krugd92ea86c2a284d21949a03103a72333c._KrugScriptLoader();
		}

		/// <summary>
		/// Instantiates an instance of a script module class.
		/// <remarks>
		/// Is invoked by the script engine to create a script
		/// </remarks>
		/// </summary>
		static object CreateScriptedobject11() {
			 return new global::Krugd8d29af804ce4be5b1b9a7402c52e286._KrugScriptLoader();
		}

		/// <summary>
		/// Instantiates an instance of a script module class.
		/// <remarks>
		/// Is invoked by the script engine to create a script
		/// </remarks>
		/// </summary>
		static object CreateScriptedobject2() {
			 return new global::Krugba45fd163d6e49ef8b26bf03936e697d._KrugScriptLoader();
		}

		/// <summary>
		/// Instantiates an instance of a script module class.
		/// <remarks>
		/// Is invoked by the script engine to create a script
		/// </remarks>
		/// </summary>
		static object CreateScriptedobject3() {
			 return new global::Krugfb24bd43d59a465ca2fc2bc541397741._KrugScriptLoader();
		}

		/// <summary>
		/// Instantiates an instance of a script module class.
		/// <remarks>
		/// Is invoked by the script engine to create a script
		/// </remarks>
		/// </summary>
		static object CreateScriptedobject4() {
			 return new global::Brilazo._KrugScriptLoader();
		}

		/// <summary>
		/// Instantiates an instance of a script module class.
		/// <remarks>
		/// Is invoked by the script engine to create a script
		/// </remarks>
		/// </summary>
		static object CreateScriptedobject5() {
			 return new global::Krug80b628e54791425cbba2c5b029957e98._KrugScriptLoader();
		}
	}
}
