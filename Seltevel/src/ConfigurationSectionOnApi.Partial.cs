/*
 * Backs a configuration section with the host's configuration calls by holding a path prefix and
 * passing it with each property read, write or section check. The constructor ends the path with
 * '/' so that a name appends as a child: "Grid" under "Display" becomes "Display/Grid".
 */
using System;
using Seltevel.ApplicationServices;

internal sealed unsafe partial class ConfigurationSectionOnApi
{
    /// <summary>
    /// A null path is the global section; any other path gets a closing '/' and is created when missing.
    /// </summary>
    public ConfigurationSectionOnApi(string path)
    {
        this.path = path == null || path.EndsWith("/") ? path : path + "/";
        if (path != null)
            Seltevel.ApplicationServices.Module1.acConfigCreateSection(this.path);
    }

    private bool ContainsSubsection(string name)
    {
        // With the null global path, null + name is just the name, so the check looks up the bare
        // name.
        return Seltevel.ApplicationServices.Module1.acConfigContainsSection(this.path + name);
    }

    public object ReadProperty(string name, object defaultValue)
    {
        if (name == null) {
            throw new ArgumentNullException("name");
        }
        return Seltevel.ApplicationServices.Module1.acConfigReadProperty(this.path, name, defaultValue);
    }

    public void WriteProperty(string name, object value)
    {
        if (name == null) {
            throw new ArgumentNullException("name");
        }
        Seltevel.ApplicationServices.Module1.acConfigWriteProperty(this.path, name, value);
    }
}
