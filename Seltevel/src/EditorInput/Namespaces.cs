// The namespaces that c4.cs, c5.cs and c8.cs import and that hold nothing; declaring them here keeps
// those using directives valid.
namespace Seltevel.GraphicsInterface { }
namespace Seltevel.Colors { }
namespace Seltevel.Plugins { }
namespace Seltevel.PublishInterface { }
namespace Seltevel.BR { }
namespace Seltevel.LayerManager { }
namespace Seltevel.Threading { }
