using System;

namespace Seltevel.ApplicationServices
{
    /// <summary>
    /// A section of the user configuration: named properties and subsections.
    /// </summary>
    public interface IConfigurationSection : IDisposable
    {
        void Close();

        IConfigurationSection CreateSubsection(string name);

        IConfigurationSection OpenSubsection(string name);

        bool IsReadOnly { get; }

        object ReadProperty(string name, object defaultValue);

        void WriteProperty(string name, object value);
    }
}
