// Stands in for the native CAD host: NativeMethods of Seltevel. Each area of the stand-in adds its own
// partial half (this half: error texts, ribbon reactor and constraint handles).
using System;

internal static unsafe partial class NativeMethods
{
    /// <summary>The name of the status, as a native string kept for the process.</summary>
    internal static char* acadErrorStatusText(Acad.ErrorStatus status)
    {
        return NativeObjects.String(status.ToString());
    }

    internal static void MgdRibbonReactor_destroy_static(RenmeFenRibbonReactor* reactor)
    {
        NativeObjects.Free(reactor);
    }

    /// <summary>Releases the native constraint named in the handle's first word; the handle's own memory stays.</summary>
    internal static void DestroyConstraintHandle(ConstraintHandle* handle)
    {
        if (handle != null)
        {
            NativeObjects.Free(*(IntPtr*)handle);
            *(IntPtr*)handle = IntPtr.Zero;
        }
    }

    internal static void DestroyConstraintsGroupHandle(ConstraintsGroupHandle* handle)
    {
        if (handle != null)
        {
            NativeObjects.Free(*(IntPtr*)handle);
            *(IntPtr*)handle = IntPtr.Zero;
        }
    }
}

/// <summary>Registry keys: a key block's state is its path in the configuration store, under "Registry".</summary>
internal static unsafe class SeltevelModule
{
    /// <summary>Closes a registry key block made by the stand-in; 0 = success.</summary>
    internal static int RegCloseKey(HKEY__* key)
    {
        NativeObjects.Free(key);
        return 0;
    }

    private static string SubKey(HKEY__* key, string name)
    {
        return (NativeObjects.Get<string>(key) ?? "Registry") + "/" + name;
    }

    internal static HKEY__* RegCreateKey(HKEY__* key, string name)
    {
        string path = SubKey(key, name);
        NativeConfiguration.Create(path);
        return (HKEY__*)NativeObjects.New(path);
    }

    /// <summary>Null when the key does not exist.</summary>
    internal static HKEY__* RegOpenKey(HKEY__* key, string name)
    {
        string path = SubKey(key, name);
        return NativeConfiguration.Contains(path) ? (HKEY__*)NativeObjects.New(path) : null;
    }

    internal static object RegQueryValue(HKEY__* key, string name, object defaultValue)
    {
        return NativeConfiguration.Read(NativeObjects.Get<string>(key), name, defaultValue);
    }

    internal static void RegSetValue(HKEY__* key, string name, object value)
    {
        NativeConfiguration.Write(NativeObjects.Get<string>(key), name, value);
    }
}

/// <summary>XML nodes: a node block's state is a System.Xml element; values are its attributes.</summary>
internal static unsafe class XmlNodeModule
{
    internal static MSXML2.IXMLDOMNode* ChildNode(MSXML2.IXMLDOMNode* node, string name, bool create)
    {
        System.Xml.XmlElement parent = NativeObjects.Get<System.Xml.XmlElement>(node);
        System.Xml.XmlElement child = parent[name];
        if (child == null && create)
            child = (System.Xml.XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
        return child == null ? null : (MSXML2.IXMLDOMNode*)NativeObjects.New(child);
    }

    internal static object GetAttribute(MSXML2.IXMLDOMNode* node, string name, object defaultValue)
    {
        System.Xml.XmlElement element = NativeObjects.Get<System.Xml.XmlElement>(node);
        return element.HasAttribute(name) ? element.GetAttribute(name) : defaultValue;
    }

    internal static void SetAttribute(MSXML2.IXMLDOMNode* node, string name, object value)
    {
        NativeObjects.Get<System.Xml.XmlElement>(node).SetAttribute(name, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
    }
}

internal static class CyvivikModule
{
    internal static int acedUsrBrk()
    {
        bool requested = NativeApplication.UserBreak;
        NativeApplication.UserBreak = false;
        return requested ? 1 : 0;
    }
}
