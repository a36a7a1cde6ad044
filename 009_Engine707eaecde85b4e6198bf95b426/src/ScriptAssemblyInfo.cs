using System;
using System.Collections.Generic;
namespace Engine707eaecde85b4e6198bf95b4263ee864
{
	public static class ScriptAssembly
	{
		public static readonly Dictionary<string, Krug.Tools.CreateAction<object>> ModuleFactories;
		static ScriptAssembly()
		{
			ModuleFactories = new Dictionary<string, Krug.Tools.CreateAction<object>>();
			ModuleFactories["Krug6479e82d21b345e8a2f915bc78c762de"] = delegate(){return new Krug6479e82d21b345e8a2f915bc78c762de._KrugScriptLoader();};
			ModuleFactories["Krugaccd26ddc4a846f7b0a83c2a4d2e846b"] = delegate(){return new Krugaccd26ddc4a846f7b0a83c2a4d2e846b._KrugScriptLoader();};
			ModuleFactories["Krugf905f0903a0c49cb8c43344f4a3b37f4"] = delegate(){return new Krugf905f0903a0c49cb8c43344f4a3b37f4._KrugScriptLoader();};
			ModuleFactories["Krug55e14398a7fd497cb32679cce5d1e392"] = delegate(){return new Krug55e14398a7fd497cb32679cce5d1e392._KrugScriptLoader();};
			ModuleFactories["Krugcb5c2088969d41b7af3f42cff7a53174"] = delegate(){return new Krugcb5c2088969d41b7af3f42cff7a53174._KrugScriptLoader();};
			ModuleFactories["Krug8cc2efec0b38465cbea7911c2d0f0df0"] = delegate(){return new Krug8cc2efec0b38465cbea7911c2d0f0df0._KrugScriptLoader();};
			ModuleFactories["Krugab2dbcbb41834db18bf7d35604dcc714"] = delegate(){return new Krugab2dbcbb41834db18bf7d35604dcc714._KrugScriptLoader();};
			ModuleFactories["Krug40dc38f460ec48d29ae0dcc8cf00101a"] = delegate(){return new Krug40dc38f460ec48d29ae0dcc8cf00101a._KrugScriptLoader();};
			ModuleFactories["Krug48a2ae5fe62b4745a4af9ba9fbf97d44"] = delegate(){return new Krug48a2ae5fe62b4745a4af9ba9fbf97d44._KrugScriptLoader();};
			ModuleFactories["Krug0e415d061a464f62b74d33082413b100"] = delegate(){return new Krug0e415d061a464f62b74d33082413b100._KrugScriptLoader();};
			ModuleFactories["Krug92a323b5ae954b789e56b8927b0bc9e5"] = delegate(){return new Krug92a323b5ae954b789e56b8927b0bc9e5._KrugScriptLoader();};
			ModuleFactories["Krug5ffb739101fe4efba2ee85d844cad0bc"] = delegate(){return new Krug5ffb739101fe4efba2ee85d844cad0bc._KrugScriptLoader();};
			ModuleFactories["Krug3d95e8a0de404cc88673de27011a0b4e"] = delegate(){return new Krug3d95e8a0de404cc88673de27011a0b4e._KrugScriptLoader();};
		}
	}
}
namespace Krug6479e82d21b345e8a2f915bc78c762de
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;

}
namespace Krug6479e82d21b345e8a2f915bc78c762de
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Group Client;
		ScriptModule Module;
		Group _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(Group)module.Client;
			_primitive =  (Group)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
namespace Krugaccd26ddc4a846f7b0a83c2a4d2e846b
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;

}
namespace Krugaccd26ddc4a846f7b0a83c2a4d2e846b
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		StrightLine Client;
		ScriptModule Module;
		StrightLine _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(StrightLine)module.Client;
			_primitive =  (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
namespace Krugf905f0903a0c49cb8c43344f4a3b37f4
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;

}
namespace Krugf905f0903a0c49cb8c43344f4a3b37f4
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Group Client;
		ScriptModule Module;
		Group _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(Group)module.Client;
			_primitive =  (Group)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
namespace Krug55e14398a7fd497cb32679cce5d1e392
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;

}
namespace Krug55e14398a7fd497cb32679cce5d1e392
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Polygon Client;
		ScriptModule Module;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
		Polygon _primitive;
		Transformation Transformation_FillBrush;
		BoundValue _Value;
		public bool Value
		{
			get
			{
				if(_Value != null)
					return _Value.GetValue().AsBoolean;
				else
					return new AttributeValue(((AttributeValue.TypeCode)7)).AsBoolean;
			}
			set
			{
				if(_Value != null)
					_Value.SetValue(new AttributeValue(value));
			}
		}
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(Polygon)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7ddb767d-fb69-4cdf-8b2f-58142ce49b3f"));
			_OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
			_primitive =  (Polygon)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_FillBrush =  (Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
			Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
			_OnOnTransformationFillBrush_Proxy = null;
			_primitive = null;
			Transformation_FillBrush = null;
		}
		void OnOnTransformationFillBrush(object sender, EventArgs e)
		{
			try
			{
var pairs = new InOutValuePairCollection();
var trueInput = new AttributeValue(((AttributeValue.TypeCode)11));
trueInput.AsObject = (object)true;
var zeroOutput = new AttributeValue(((AttributeValue.TypeCode)3));
zeroOutput.AsInt32 = (System.Int32)0;
pairs.Add(new InOutValuePair(trueInput, zeroOutput));
var falseInput = new AttributeValue(((AttributeValue.TypeCode)11));
falseInput.AsObject = (object)false;
var oneOutput = new AttributeValue(((AttributeValue.TypeCode)3));
oneOutput.AsInt32 = (System.Int32)1;
pairs.Add(new InOutValuePair(falseInput, oneOutput));
var brush = AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(Client.FillBrush, _Value, pairs, Client, new Guid("ccdd252e-8fa7-4b4d-8060-72506c22ecf7"));
((ClosedFigure)Client).FillBrush = brush;
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
namespace Krugcb5c2088969d41b7af3f42cff7a53174
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;

}
namespace Krugcb5c2088969d41b7af3f42cff7a53174
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Polygon Client;
		ScriptModule Module;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
		Polygon _primitive;
		Transformation Transformation_FillBrush;
		BoundValue _Value;
		public bool Value
		{
			get
			{
				if(_Value != null)
					return _Value.GetValue().AsBoolean;
				else
					return new AttributeValue(((AttributeValue.TypeCode)7)).AsBoolean;
			}
			set
			{
				if(_Value != null)
					_Value.SetValue(new AttributeValue(value));
			}
		}
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(Polygon)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7ddb767d-fb69-4cdf-8b2f-58142ce49b3f"));
			_OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
			_primitive =  (Polygon)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_FillBrush =  (Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
			Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
			_OnOnTransformationFillBrush_Proxy = null;
			_primitive = null;
			Transformation_FillBrush = null;
		}
		void OnOnTransformationFillBrush(object sender, EventArgs e)
		{
			try
			{
var pairs = new InOutValuePairCollection();
var trueInput = new AttributeValue(((AttributeValue.TypeCode)11));
trueInput.AsObject = (object)true;
var zeroOutput = new AttributeValue(((AttributeValue.TypeCode)3));
zeroOutput.AsInt32 = (System.Int32)0;
pairs.Add(new InOutValuePair(trueInput, zeroOutput));
var falseInput = new AttributeValue(((AttributeValue.TypeCode)11));
falseInput.AsObject = (object)false;
var oneOutput = new AttributeValue(((AttributeValue.TypeCode)3));
oneOutput.AsInt32 = (System.Int32)1;
pairs.Add(new InOutValuePair(falseInput, oneOutput));
var brush = AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(Client.FillBrush, _Value, pairs, Client, new Guid("ccdd252e-8fa7-4b4d-8060-72506c22ecf7"));
((ClosedFigure)Client).FillBrush = brush;
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
namespace Krug8cc2efec0b38465cbea7911c2d0f0df0
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;

}
namespace Krug8cc2efec0b38465cbea7911c2d0f0df0
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		StrightLine Client;
		ScriptModule Module;
		StrightLine _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(StrightLine)module.Client;
			_primitive =  (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
namespace Krugab2dbcbb41834db18bf7d35604dcc714
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;

}
namespace Krugab2dbcbb41834db18bf7d35604dcc714
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Polyline Client;
		ScriptModule Module;
		Polyline _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(Polyline)module.Client;
			_primitive =  (Polyline)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
namespace Krug40dc38f460ec48d29ae0dcc8cf00101a
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;

}
namespace Krug40dc38f460ec48d29ae0dcc8cf00101a
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Polyline Client;
		ScriptModule Module;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		Polyline _primitive;
		Transformation Transformation_LineColor;
		BoundValue _Value;
		public bool Value
		{
			get
			{
				if(_Value != null)
					return _Value.GetValue().AsBoolean;
				else
					return new AttributeValue(((AttributeValue.TypeCode)7)).AsBoolean;
			}
			set
			{
				if(_Value != null)
					_Value.SetValue(new AttributeValue(value));
			}
		}
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(Polyline)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b27f88da-eb17-4658-b5d8-cdd0ab29be08"));
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_primitive =  (Polyline)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor =  (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
		}
		void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try
			{
var pairs = new InOutValuePairCollection();
var trueInput = new AttributeValue(((AttributeValue.TypeCode)11));
trueInput.AsObject = (object)true;
var zeroOutput = new AttributeValue(((AttributeValue.TypeCode)3));
zeroOutput.AsInt32 = (System.Int32)0;
pairs.Add(new InOutValuePair(trueInput, zeroOutput));
var falseInput = new AttributeValue(((AttributeValue.TypeCode)11));
falseInput.AsObject = (object)false;
var oneOutput = new AttributeValue(((AttributeValue.TypeCode)3));
oneOutput.AsInt32 = (System.Int32)1;
pairs.Add(new InOutValuePair(falseInput, oneOutput));
var color = AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, pairs, Client, new Guid("dd05c992-7851-4acb-9aa9-6fd23222d70f"));
((Figure)Client).LineColor = color;
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
