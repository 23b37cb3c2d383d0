// Namespaces that files import (or alias) before any of their types is part of this build.
namespace Seltevel.DatabaseServices { }
