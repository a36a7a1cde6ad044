// Stand-in for the Krug host: namespaces that the scripts import but never use, and that neither Mono nor the host stand-in has.
// Compiled into Scripts.dll, since an empty namespace only counts inside its own compilation.
namespace Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.AccessControl { }
namespace Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.CommandInterpretator { }
namespace Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.Tags { }
namespace Krug.ObjectModel.Archives { }
namespace Krug.ObjectModel.DataGroups { }
namespace Krug.ObjectModel.DataHistory { }
namespace Krug.ObjectModel.DataHistory.Interfaces { }
namespace Krug.ObjectModel.EventsJournalService { }
namespace Krug.ObjectModel.Graphics { }
namespace Krug.ObjectModel.Interfaces { }
namespace Krug.ObjectModel.Reports { }
namespace Krug.ObjectModel.Repository.Interface { }
namespace Krug.ObjectModel.Resources { }
namespace Krug.ObjectModel.Status { }
namespace Krug.ObjectModel.Structure { }
namespace Krug.ObjectModel.Trend { }
namespace Krug.Tools.Annotations { }
namespace Krug.Tools.ArchiveData.Core { }
namespace Krug.Tools.Binding.Path { }
namespace Krug.Tools.ComponentModel.TimedAction { }
namespace Krug.Tools.DRX { }
namespace Krug.Tools.Expression { }
namespace Krug.Tools.Initialization { }
namespace Krug.Tools.Logging.Expression { }
namespace Krug.Tools.Sql { }
namespace Krug.Tools.ValueState { }
