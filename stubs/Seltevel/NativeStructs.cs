// Stands in for the native CAD host: opaque native structs of the application layer. Their state is
// kept in NativeObjects; the managed code only passes the pointers.
internal struct AcApDocument { }
internal struct AcApDocumentIterator { }
internal struct NativeCommandClass { }
internal struct CyvivikMgObjectWrapperFactoryBase { }
internal struct HKEY__ { }
internal struct RenmeFenRibbonReactor { }
internal struct AcDbHostApplicationProgressMeter { }
public struct QtNTHostPanel { }
public struct WxNTHostPanel { }
internal struct CWnd { }

internal struct AcEdInplaceTextEditorSettings
{
    public enum EntityType
    {
        kDefault = 0,
        kTable = 1,
        kMText = 2,
    }
}

namespace MSXML2
{
    internal struct IXMLDOMNode { }
}

namespace Teigha.IntPtrs
{
    internal struct TagMSG { }

    internal struct HWND
    {
        private readonly System.IntPtr m_handle;

        public HWND(System.IntPtr handle)
        {
            m_handle = handle;
        }

        public System.IntPtr Handle => m_handle;
    }
}
