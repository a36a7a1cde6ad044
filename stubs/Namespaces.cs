// Stand-in for the Krug host: namespaces that the scripts import but never use, and that neither Mono nor the host stand-in has.
// Compiled into Scripts.dll, since an empty namespace only counts inside its own compilation.
namespace Krug.InterfaceProvider { }
namespace Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.AccessControl { }
namespace Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.CommandInterpretator { }
namespace Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.Tags { }
namespace Krug.ObjectModel.DataHistory { }
namespace Krug.ObjectModel.DataHistory.Interfaces { }
namespace Krug.ObjectModel.Graphics { }
namespace Krug.ObjectModel.Interfaces { }
namespace Krug.ObjectModel.Reports { }
namespace Krug.ObjectModel.Repository.Interface { }
namespace Krug.ObjectModel.Structure { }
namespace Krug.Tools.ComponentModel.TimedAction { }
namespace Krug.Tools.ValueState { }
