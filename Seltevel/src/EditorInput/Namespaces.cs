// Namespaces that files of this assembly import and that hold nothing; declaring them here keeps
// those using directives valid.
namespace Seltevel.GraphicsInterface { }
namespace Seltevel.Colors { }
namespace Seltevel.Plugins { }
namespace Seltevel.PublishInterface { }
namespace Seltevel.BR { }
namespace Seltevel.LayerManager { }
namespace Seltevel.Threading { }
