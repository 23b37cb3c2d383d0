using System;
using System.Reflection;

namespace Seltevel.ApplicationServices {

  /// <summary>
  /// Provides methods to access SelteVel user configuration files.
  /// </summary>
  public sealed class UserConfigurationManager
  {
    /// <summary>
    /// Instances come only from Create, so callers cannot build one directly.
    /// </summary>
    private UserConfigurationManager() { }

    /// <summary>
    /// Gets the current user profile configuration section.
    /// </summary>
    /// <returns>
    /// The current user profile configuration section.
    /// </returns>
    public IConfigurationSection OpenCurrentProfile()
    {
       // CPROFILE is read on every call, so a profile switch takes effect on the next open without
       // caching.
       string currentProfile = Convert.ToString(Seltevel.ApplicationServices.Application.GetSystemVariable("CPROFILE"));
       // For a profile named P1 the key is "Profiles/P1".
       string key = $"Profiles/{currentProfile}";
       return new ConfigurationSectionOnApi(key);
    }

    /// <summary>
    /// Gets the current user dialog configuration section
    /// based on the specified dialog.
    /// </summary>
    /// <param name="dialog">
    /// The dialog of the obtained section.
    /// </param>
    /// <returns>
    /// The current user dialog configuration section.
    /// </returns>
    public IConfigurationSection OpenDialogSection(object dialog)
    {
      if (dialog == null)
        throw new ArgumentNullException("dialog");

      string sectionName;
      Type dlgType = dialog.GetType();
      // Inherited attributes are ignored, so a subclass of an attributed dialog falls back to its
      // own full type name.
      object[] attr = dlgType.GetCustomAttributes(typeof(Seltevel.ApplicationServices.ConfigurationSectionNameAttribute), false);

      // Without the attribute the section is named after the type's full name, so renaming or
      // moving the class moves its settings.
      if (attr.Length == 0)
        sectionName = dlgType.FullName;
      else
        sectionName = ((Seltevel.ApplicationServices.ConfigurationSectionNameAttribute)(attr[0])).Name;

      string currentProfile = Convert.ToString(Seltevel.ApplicationServices.Application.GetSystemVariable("CPROFILE"));
      // For profile P1 and section Main the key is "Profiles/P1/Dialogs/Main".
      string key = $"Profiles/{currentProfile}/Dialogs/{sectionName}";
      return new ConfigurationSectionOnApi(key);
    }

    /// <summary>
    /// Gets the global user configuration section.
    /// </summary>
    /// <returns>
    /// The global user configuration section.
    /// </returns>
    public IConfigurationSection OpenGlobalSection()
    {
       // A null key selects the global section instead of a profile subtree.
       return new ConfigurationSectionOnApi(null);
    }

    internal static UserConfigurationManager Create() { return new UserConfigurationManager(); }
  }
}
