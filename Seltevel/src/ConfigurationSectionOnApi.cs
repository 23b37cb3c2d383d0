/*
 * Implements IConfigurationSection with a path string: each subsection is a new instance whose
 * path is this path plus the name with no separator added, so "Root\" and "Sub" give "Root\Sub".
 * Close and Dispose do nothing, and IsReadOnly is always false.
 */
using System;
using Seltevel.ApplicationServices;

internal sealed unsafe partial class ConfigurationSectionOnApi : Seltevel.ApplicationServices.IConfigurationSection {

    private string path;

    #region IConfigurationSection Members

    public void Close() {

    }

    public IConfigurationSection CreateSubsection(string name) {
        if (name == null) {
            throw new ArgumentNullException("name");
        }
        return new  ConfigurationSectionOnApi(this.path + name);
    }


    public IConfigurationSection OpenSubsection(string name) {
        if (name == null) {
            throw new ArgumentNullException("name");
        }
        // Returns null instead of throwing when ContainsSubsection reports no such name;
        // CreateSubsection makes no such check.
        if (!ContainsSubsection(name)) {
            return null;
        }
        return new  ConfigurationSectionOnApi(this.path + name);
    }


    public bool IsReadOnly {
        get {
            return false;
        }
    }
    #endregion
    #region Implementation of IDisposable
    
    protected void Dispose(bool disposing) {
    }

    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}
