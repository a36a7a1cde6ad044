/*
 * Builds one shared lookup table that turns a module name into a way of creating that module's
 * _KrugScriptLoader. The static constructor fills the table once, before any code can read it. It
 * pairs each name with a parameterless lambda that constructs the loader from the namespace of the
 * same name. Callers look a name up in ModuleFactories and invoke the delegate they get back. Only
 * then is a loader built, and each call builds a new one, so no loader instance is shared between
 * callers. The result is typed as object, so callers must cast it to whatever type they expect.
 */
using System.Collections.Generic;
using Krug.ObjectModel;
using Krug.Tools;

namespace Engine73cef201642e47abb1cfe84dd293e44f
{
    /// <summary>
    /// Being static, the class has no instances; its only state is the one dictionary below, which
    /// every caller reads and writes through the same reference.
    /// </summary>
    public static class ScriptAssembly
    {
		/// <summary>
		/// The readonly modifier only stops the field from being pointed at another dictionary;
		/// entries can still be added, replaced or removed through it by any caller. No comparer is
		/// passed, so keys match by the default ordinal, case-sensitive string comparison: a lookup
		/// for "altanex" finds nothing, while "Altanex" finds the entry registered below.
		/// </summary>
		public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
		
		/// <summary>
		/// The runtime runs this once, before ModuleFactories is first touched, and runs the field
		/// initializer above before this body, so the dictionary already exists when entries are
		/// written. If anything here threw, the type would be left uninitialized and every later
		/// access to ModuleFactories would throw TypeInitializationException.
		/// </summary>
		static ScriptAssembly()
		{
			// Writing through the indexer adds the key, or replaces its delegate without error if
			// the key is already present, so a repeated name would silently keep the later
			// registration, whereas Add would throw instead. The lambda body does not run here: no
			// loader is created until a caller invokes the delegate, and every invocation
			// constructs a fresh _KrugScriptLoader.
			ModuleFactories["Krugcf710b340b7643bc92917a3d2512f2b7"] = () => new Krugcf710b340b7643bc92917a3d2512f2b7._KrugScriptLoader();
			ModuleFactories["Kruge421f43b039148c8bfe8db8bcf2563a6"] = () => new Kruge421f43b039148c8bfe8db8bcf2563a6._KrugScriptLoader();
			ModuleFactories["Krug7dc373d428964d04aa1801d590b9b670"] = () => new Krug7dc373d428964d04aa1801d590b9b670._KrugScriptLoader();
			ModuleFactories["Krugbbba073c48484b6e96ddca1e7ec75d38"] = () => new Krugbbba073c48484b6e96ddca1e7ec75d38._KrugScriptLoader();
			ModuleFactories["Krug9006bd874cb4408885f266e779c016b2"] = () => new Krug9006bd874cb4408885f266e779c016b2._KrugScriptLoader();
			ModuleFactories["Krug8ca070f024e14692901889dca6acb71c"] = () => new Krug8ca070f024e14692901889dca6acb71c._KrugScriptLoader();
			ModuleFactories["Krug24010b0f85124a3c895af0a30ebf1939"] = () => new Krug24010b0f85124a3c895af0a30ebf1939._KrugScriptLoader();
			// Keys come in two shapes: "Krug" followed by 32 hexadecimal digits, as in the entries
			// above, and a single word such as this one. The table treats both alike, and each key
			// is spelled exactly as the namespace whose loader its lambda builds.
			ModuleFactories["Altanex"] = () => new Altanex._KrugScriptLoader();
			ModuleFactories["Bellerio"] = () => new Bellerio._KrugScriptLoader();
			ModuleFactories["Lorsaza"] = () => new Lorsaza._KrugScriptLoader();
			ModuleFactories["Zenveto"] = () => new Zenveto._KrugScriptLoader();
			ModuleFactories["Miletia"] = () => new Miletia._KrugScriptLoader();
			ModuleFactories["Cyretor"] = () => new Cyretor._KrugScriptLoader();
			ModuleFactories["Valtenex"] = () => new Valtenex._KrugScriptLoader();
			ModuleFactories["Syvidor"] = () => new Syvidor._KrugScriptLoader();
			ModuleFactories["Draneza"] = () => new Draneza._KrugScriptLoader();
			ModuleFactories["Meltatro"] = () => new Meltatro._KrugScriptLoader();
			ModuleFactories["Cylemex"] = () => new Cylemex._KrugScriptLoader();
			// Registration order has no effect on lookup by key. Code that enumerates the
			// dictionary should not depend on its entries coming back in the order written here,
			// since Dictionary makes no such promise.
			ModuleFactories["Krug0441af3b6db641ae85a40906f6dc06fd"] = () => new Krug0441af3b6db641ae85a40906f6dc06fd._KrugScriptLoader();
			ModuleFactories["Krug2647c1ae3abf4317960e9dec3b231d2c"] = () => new Krug2647c1ae3abf4317960e9dec3b231d2c._KrugScriptLoader();
			ModuleFactories["Krug8bb24802409c4f9b9b3e8f8b481613fb"] = () => new Krug8bb24802409c4f9b9b3e8f8b481613fb._KrugScriptLoader();
			ModuleFactories["Krugbb2c6fb00b944db48d53e58ef3956cce"] = () => new Krugbb2c6fb00b944db48d53e58ef3956cce._KrugScriptLoader();
			ModuleFactories["Krug0646b8c9b1f14fa18fdd75ac8c73efd3"] = () => new Krug0646b8c9b1f14fa18fdd75ac8c73efd3._KrugScriptLoader();
			ModuleFactories["Krug77a2602b38864227a4e23b78f7c47f0b"] = () => new Krug77a2602b38864227a4e23b78f7c47f0b._KrugScriptLoader();
			ModuleFactories["Krug6404b856510e490290e0580689b35d94"] = () => new Krug6404b856510e490290e0580689b35d94._KrugScriptLoader();
			ModuleFactories["Krug05324de76df44fc9b05b1402a98a9dba"] = () => new Krug05324de76df44fc9b05b1402a98a9dba._KrugScriptLoader();
			ModuleFactories["Krugc1bfcfee36b04f40aa7be5781250135c"] = () => new Krugc1bfcfee36b04f40aa7be5781250135c._KrugScriptLoader();
			ModuleFactories["Krug2ea9d2e7c2f7441489ffcce9bea30ec7"] = () => new Krug2ea9d2e7c2f7441489ffcce9bea30ec7._KrugScriptLoader();
			ModuleFactories["Evnotra"] = () => new Evnotra._KrugScriptLoader();
			ModuleFactories["Valriro"] = () => new Valriro._KrugScriptLoader();
			ModuleFactories["Valdetor"] = () => new Valdetor._KrugScriptLoader();
			ModuleFactories["Melsabex"] = () => new Melsabex._KrugScriptLoader();
			ModuleFactories["Welbevex"] = () => new Welbevex._KrugScriptLoader();
			ModuleFactories["Calrora"] = () => new Calrora._KrugScriptLoader();
			ModuleFactories["Galtario"] = () => new Galtario._KrugScriptLoader();
			ModuleFactories["Telvevio"] = () => new Telvevio._KrugScriptLoader();
			ModuleFactories["Tortano"] = () => new Tortano._KrugScriptLoader();
			ModuleFactories["Dalsanex"] = () => new Dalsanex._KrugScriptLoader();
			ModuleFactories["Dralalix"] = () => new Dralalix._KrugScriptLoader();
			ModuleFactories["Drasalix"] = () => new Drasalix._KrugScriptLoader();
			ModuleFactories["Renbetec"] = () => new Renbetec._KrugScriptLoader();
			ModuleFactories["Cymerel"] = () => new Cymerel._KrugScriptLoader();
			ModuleFactories["Quararia"] = () => new Quararia._KrugScriptLoader();
			ModuleFactories["Jallatia"] = () => new Jallatia._KrugScriptLoader();
			ModuleFactories["Ixvidex"] = () => new Ixvidex._KrugScriptLoader();
			ModuleFactories["Braverex"] = () => new Braverex._KrugScriptLoader();
			ModuleFactories["Dorvevik"] = () => new Dorvevik._KrugScriptLoader();
			ModuleFactories["Lorlador"] = () => new Lorlador._KrugScriptLoader();
			ModuleFactories["Ixdevo"] = () => new Ixdevo._KrugScriptLoader();
			ModuleFactories["Ralvotor"] = () => new Ralvotor._KrugScriptLoader();
			// To read an entry, TryGetValue returns false for a name that was never registered,
			// whereas the indexer throws KeyNotFoundException; either one throws
			// ArgumentNullException for a null name.
			ModuleFactories["Krugcc3f41d937de4453b08a470960573d4e"] = () => new Krugcc3f41d937de4453b08a470960573d4e._KrugScriptLoader();
			ModuleFactories["Krugdbfcb82445784b0591f220d77f11483a"] = () => new Krugdbfcb82445784b0591f220d77f11483a._KrugScriptLoader();
			ModuleFactories["Krug37ebacbc90974a2f90d3d14c1e286188"] = () => new Krug37ebacbc90974a2f90d3d14c1e286188._KrugScriptLoader();
			ModuleFactories["Krug68ad4c5174554324a3e8b42621bd6e2b"] = () => new Krug68ad4c5174554324a3e8b42621bd6e2b._KrugScriptLoader();
			ModuleFactories["Krug4f9a3eec6ac14955997d103e969f3aa4"] = () => new Krug4f9a3eec6ac14955997d103e969f3aa4._KrugScriptLoader();
			ModuleFactories["Dramelio"] = () => new Dramelio._KrugScriptLoader();
			ModuleFactories["Mivolin"] = () => new Mivolin._KrugScriptLoader();
			ModuleFactories["Peltafen"] = () => new Peltafen._KrugScriptLoader();
			ModuleFactories["Dravetor"] = () => new Dravetor._KrugScriptLoader();
			ModuleFactories["Krugf75b9c7e8ee84636bcad12bc1256d998"] = () => new Krugf75b9c7e8ee84636bcad12bc1256d998._KrugScriptLoader();
			ModuleFactories["Kruge76d607882d649ca8784281390d1abd7"] = () => new Kruge76d607882d649ca8784281390d1abd7._KrugScriptLoader();
			ModuleFactories["Krugacd61513624642d18d1991c4ccf7a76f"] = () => new Krugacd61513624642d18d1991c4ccf7a76f._KrugScriptLoader();
			ModuleFactories["Krug5a19a1a606c64691b25bc710e3efad42"] = () => new Krug5a19a1a606c64691b25bc710e3efad42._KrugScriptLoader();
			ModuleFactories["Krug46b4a1e5e5b142cf9dfcd2482eee7013"] = () => new Krug46b4a1e5e5b142cf9dfcd2482eee7013._KrugScriptLoader();
			ModuleFactories["Kruge7790e0a71aa4d9bbc1408518fe78245"] = () => new Kruge7790e0a71aa4d9bbc1408518fe78245._KrugScriptLoader();
			ModuleFactories["Brisafen"] = () => new Brisafen._KrugScriptLoader();
			ModuleFactories["Wellerio"] = () => new Wellerio._KrugScriptLoader();
			ModuleFactories["Pelbefen"] = () => new Pelbefen._KrugScriptLoader();
			ModuleFactories["Evranor"] = () => new Evranor._KrugScriptLoader();
			ModuleFactories["Krugee017973f902489c950319d8b7993277"] = () => new Krugee017973f902489c950319d8b7993277._KrugScriptLoader();
			ModuleFactories["Krugee94640a7f0c4dc884e6fad4994fb2d3"] = () => new Krugee94640a7f0c4dc884e6fad4994fb2d3._KrugScriptLoader();
			ModuleFactories["Krug6aba9698dd9d482aabf22ed99193ac9b"] = () => new Krug6aba9698dd9d482aabf22ed99193ac9b._KrugScriptLoader();
			ModuleFactories["Krug874fc01b23d748a0b2b7a6e6913171c9"] = () => new Krug874fc01b23d748a0b2b7a6e6913171c9._KrugScriptLoader();
			ModuleFactories["Krugb30f795e13a44bc29d3a4ccc91318385"] = () => new Krugb30f795e13a44bc29d3a4ccc91318385._KrugScriptLoader();
			ModuleFactories["Zenriza"] = () => new Zenriza._KrugScriptLoader();
			ModuleFactories["Krugd2bc0d9018bd4865a35c348b5c1dc8c7"] = () => new Krugd2bc0d9018bd4865a35c348b5c1dc8c7._KrugScriptLoader();
			ModuleFactories["Krug54e2c431f35b4a20bd4efee490b27d5d"] = () => new Krug54e2c431f35b4a20bd4efee490b27d5d._KrugScriptLoader();
			ModuleFactories["Krug2691a3444afc4d0bacab77063cc0c660"] = () => new Krug2691a3444afc4d0bacab77063cc0c660._KrugScriptLoader();
			ModuleFactories["Krug461b29dbdb4b4b3c82cac06f2df3f32b"] = () => new Krug461b29dbdb4b4b3c82cac06f2df3f32b._KrugScriptLoader();
			ModuleFactories["Krug6d2be93706e448d3a883a4f4275f4021"] = () => new Krug6d2be93706e448d3a883a4f4275f4021._KrugScriptLoader();
			ModuleFactories["Krug96f7a41687534092be37b43ef895bf65"] = () => new Krug96f7a41687534092be37b43ef895bf65._KrugScriptLoader();
			ModuleFactories["Krug982ba8e7b96940c3a1dbf6dfa56c66cc"] = () => new Krug982ba8e7b96940c3a1dbf6dfa56c66cc._KrugScriptLoader();
			ModuleFactories["Krug910d947ebddd4cb2a2e396f033768d71"] = () => new Krug910d947ebddd4cb2a2e396f033768d71._KrugScriptLoader();
			ModuleFactories["Kruge8251fb1a4d24d62b05a5affd5ccc873"] = () => new Kruge8251fb1a4d24d62b05a5affd5ccc873._KrugScriptLoader();
			ModuleFactories["Krug9b23c51fe14f42c99ae6505ead3cd84b"] = () => new Krug9b23c51fe14f42c99ae6505ead3cd84b._KrugScriptLoader();
			// A new module is registered by adding one more line of this form. Its namespace must
			// contain a _KrugScriptLoader with a constructor that takes no arguments and is
			// accessible from here, otherwise this file does not compile.
			ModuleFactories["Synetro"] = () => new Synetro._KrugScriptLoader();
			ModuleFactories["Briralor"] = () => new Briralor._KrugScriptLoader();
			ModuleFactories["Gartera"] = () => new Gartera._KrugScriptLoader();
			ModuleFactories["Dramevo"] = () => new Dramevo._KrugScriptLoader();
			ModuleFactories["Galnemex"] = () => new Galnemex._KrugScriptLoader();
			ModuleFactories["Krug048a07477e314bdc9abd62e8ed17b5af"] = () => new Krug048a07477e314bdc9abd62e8ed17b5af._KrugScriptLoader();
			ModuleFactories["Krug3c96c1f7145d4fd8bb1e10420c4e2edd"] = () => new Krug3c96c1f7145d4fd8bb1e10420c4e2edd._KrugScriptLoader();
			ModuleFactories["Kruge8b9b1fba2b041f3a86ef2519eae9128"] = () => new Kruge8b9b1fba2b041f3a86ef2519eae9128._KrugScriptLoader();
			ModuleFactories["Krug0b1e98d03bc24e77aac442803de3871b"] = () => new Krug0b1e98d03bc24e77aac442803de3871b._KrugScriptLoader();
			ModuleFactories["Krug4979f6904d1747beb24d1acc7a9932e7"] = () => new Krug4979f6904d1747beb24d1acc7a9932e7._KrugScriptLoader();
			ModuleFactories["Krug867414333ddd4336b0023b82e57ec289"] = () => new Krug867414333ddd4336b0023b82e57ec289._KrugScriptLoader();
			// The lookup string and the namespace are typed separately on each line, so the
			// compiler checks only the namespace. A typo in the string alone still builds and
			// shows up only at run time, as a failed lookup for the intended name. A typo in the
			// namespace stops the build.
			ModuleFactories["Solsatra"] = () => new Solsatra._KrugScriptLoader();
			ModuleFactories["Fennovia"] = () => new Fennovia._KrugScriptLoader();
			ModuleFactories["Talvotix"] = () => new Talvotix._KrugScriptLoader();
			ModuleFactories["Zenlaren"] = () => new Zenlaren._KrugScriptLoader();
			ModuleFactories["Elrivo"] = () => new Elrivo._KrugScriptLoader();
			ModuleFactories["Zaltara"] = () => new Zaltara._KrugScriptLoader();
			ModuleFactories["Gallelin"] = () => new Gallelin._KrugScriptLoader();
			ModuleFactories["Torbeza"] = () => new Torbeza._KrugScriptLoader();
			ModuleFactories["Jaltato"] = () => new Jaltato._KrugScriptLoader();
			ModuleFactories["Sollerel"] = () => new Sollerel._KrugScriptLoader();
			ModuleFactories["Welravik"] = () => new Welravik._KrugScriptLoader();
			ModuleFactories["Pelravio"] = () => new Pelravio._KrugScriptLoader();
			// Dictionary allows several threads to read at once as long as nothing writes at the
			// same time. The runtime finishes this constructor's writes before any other thread
			// can use the type, so the registrations themselves never overlap a reader; only
			// writes made later by callers would.
			ModuleFactories["Krugdc67c1b4680d41c9af848d1a1c2b2789"] = () => new Krugdc67c1b4680d41c9af848d1a1c2b2789._KrugScriptLoader();
			ModuleFactories["Krugbd99daa6a66e4725a6dae9ae07171905"] = () => new Krugbd99daa6a66e4725a6dae9ae07171905._KrugScriptLoader();
			ModuleFactories["Krug55955ff7d862482b803ad90bce72b558"] = () => new Krug55955ff7d862482b803ad90bce72b558._KrugScriptLoader();
			ModuleFactories["Krugbc8aaa597f8945e2a62f87025a9e6df6"] = () => new Krugbc8aaa597f8945e2a62f87025a9e6df6._KrugScriptLoader();
			ModuleFactories["Torletra"] = () => new Torletra._KrugScriptLoader();
			ModuleFactories["Quarotro"] = () => new Quarotro._KrugScriptLoader();
			ModuleFactories["Braviro"] = () => new Braviro._KrugScriptLoader();
			ModuleFactories["Belvitix"] = () => new Belvitix._KrugScriptLoader();
			ModuleFactories["Zenmeren"] = () => new Zenmeren._KrugScriptLoader();
			ModuleFactories["Brinevio"] = () => new Brinevio._KrugScriptLoader();
			ModuleFactories["Tordalia"] = () => new Tordalia._KrugScriptLoader();
			ModuleFactories["Jalnovex"] = () => new Jalnovex._KrugScriptLoader();
			ModuleFactories["Quamelor"] = () => new Quamelor._KrugScriptLoader();
			ModuleFactories["Ixtaren"] = () => new Ixtaren._KrugScriptLoader();
			ModuleFactories["Vellavo"] = () => new Vellavo._KrugScriptLoader();
			ModuleFactories["Sybevo"] = () => new Sybevo._KrugScriptLoader();
			ModuleFactories["Krug1e39766c87a449579e8710f7872a1d34"] = () => new Krug1e39766c87a449579e8710f7872a1d34._KrugScriptLoader();
			ModuleFactories["Krugbdaadaaa74be424288a29765a20121a4"] = () => new Krugbdaadaaa74be424288a29765a20121a4._KrugScriptLoader();
			ModuleFactories["Krug63a3abae2d8f4f359ddc483cde7aa603"] = () => new Krug63a3abae2d8f4f359ddc483cde7aa603._KrugScriptLoader();
			ModuleFactories["Krug650507cf2bc445b6824e4692a07dc409"] = () => new Krug650507cf2bc445b6824e4692a07dc409._KrugScriptLoader();
			ModuleFactories["Krug28492d6ed60e497297a99f22b6082b8f"] = () => new Krug28492d6ed60e497297a99f22b6082b8f._KrugScriptLoader();
			ModuleFactories["Krug74b1a7d91df54a77bf821a9838b726ba"] = () => new Krug74b1a7d91df54a77bf821a9838b726ba._KrugScriptLoader();
			ModuleFactories["Krug990951c563f64c3c876913eff839764d"] = () => new Krug990951c563f64c3c876913eff839764d._KrugScriptLoader();
			ModuleFactories["Krug4a79f56fc0f04eca9039b1e043568ca0"] = () => new Krug4a79f56fc0f04eca9039b1e043568ca0._KrugScriptLoader();
			ModuleFactories["Krug201800d9390a4f66a44308ee032101a2"] = () => new Krug201800d9390a4f66a44308ee032101a2._KrugScriptLoader();
			// This is the last registration. Once the constructor returns, the table is complete.
			// Since none of the lambdas capture variables, invoking one depends on nothing but the
			// loader type it names.
			ModuleFactories["Krug8f09d2bc5ed54f8aab92a3ac0bf0e051"] = () => new Krug8f09d2bc5ed54f8aab92a3ac0bf0e051._KrugScriptLoader();
		}

    }
}
