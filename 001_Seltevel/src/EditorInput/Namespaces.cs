// The namespaces that c4.cs, c5.cs and c8.cs import. Some of them hold nothing, and others belong to
// areas that join the build later; declaring them here keeps those using directives valid.
namespace Seltevel.GraphicsInterface { }
namespace Seltevel.PlottingServices { }
namespace Seltevel.Colors { }
namespace Seltevel.Plugins { }
namespace Seltevel.PublishInterface { }
namespace Seltevel.BR { }
namespace Seltevel.LayerManager { }
namespace Seltevel.Threading { }
namespace Seltevel.Parametric { }
