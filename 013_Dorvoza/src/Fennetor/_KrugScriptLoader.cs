/*
 * Binds a script module whose client is a Mnemoscheme. _KrugScriptLoad stores the module, the
 * client and the "_primitive" event source, then runs start_usercode. _Stop runs stop_usercode and
 * drops the _primitive reference. No events are subscribed here, so stopping has nothing to
 * detach.
 */
using scriptDefaultBind = Microsoft.CSharp.RuntimeBinder.Binder;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Scripting;
using scriptImports = System;
using Krug.Tools.Forms;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Logging;
using Krug.Tools.Scripting.EventsBasedScripting.Handles;
using Krug.GraphicEngine.ValuesConverters;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Stencils;
using Krug.GraphicEngine.Forms;
using Krug.GraphicEngine.ValuesConverters.Routines;
using Krug.GraphicEngine.Drivers;
using Krug.GraphicEngine.Primitives.Graphs;
using Krug.GraphicEngine.Primitives.Content;
using Krug.Tools.Diagnostics;
using Krug.GraphicEngine.Primitives.Panels;
using Krug.GraphicEngine.Tables;
using Krug.GraphicEngine.RichText;
using Krug.GraphicEngine.Stencils.Fonts;
using Krug.GraphicEngine.Interaction;
using Krug.GraphicEngine.Tools;
using Krug.Tools.Scripting.Arguments;
using Krug.GraphicEngine.Primitives.Fillers;
using Krug.Tools.Expressions;
using Krug.Tools.Gen.Graphics;
using Krug.Tools.Gen.Graphics.Drawing;
using Krug.Tools.Gen.Graphics.Gui;
using Krug.Tools.Gen.Web;
using Krug.Tools.XmlWds2;
using Krug.Tools.Parsing;
using Krug.Tools.Scripting.ScriptParameters;

using System.Reflection;

namespace Fennetor {
/// <summary>
/// Derives from MarshalByRefObject, so a host in another application domain can call it through a
/// proxy reference.
/// </summary>
public sealed class _KrugScriptLoader : System.MarshalByRefObject
    {
		Krug.Tools.Scripting.ScriptModule Module;
		Krug.GraphicEngine.Mnemoscheme _primitive;
		Krug.GraphicEngine.Mnemoscheme Client;
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
			Module = module;
			// These casts throw InvalidCastException if the client or its "_primitive" source is
			// not a Mnemoscheme, which aborts the load before start_usercode runs.
			Client = (Krug.GraphicEngine.Mnemoscheme)module.Client;
			// Mnemoscheme
			_primitive = (Krug.GraphicEngine.Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
			start_usercode();
        }

        /// <summary>
        /// Выполняет действия, чтобы остановить скрипт как можно быстрее.
        /// </summary>
        public void _Stop()
        {

			stop_usercode();
			// Only _primitive is cleared here. Module and Client keep their references after stop.
			_primitive = null;
        }


	private void start_usercode()
	{ 
		try
		{
		}
		catch(System.Exception exc)
		{
		    // Exceptions from the user code are traced as a Warning with event id 0 and do not
		    // escape _KrugScriptLoad or _Stop.
		    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
		}
	}
	private void stop_usercode()
	{ 
		try
		{
		}
		catch(System.Exception exc)
		{
		    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
		}
	}

	}
}
