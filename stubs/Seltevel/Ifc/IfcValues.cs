// Stands in for the native CAD host: the IFC values (strings, binaries, GUIDs, logicals, enumeration,
// select and vector values), the model and its entities, the header, and the memory of the 8-byte
// value blocks. Each value keeps its state as a record in NativeObjects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Ice.IfcApi;

/// <summary>The state of a native value; it owns the text buffer it last handed out.</summary>
internal class IfcValueRecord
{
    private IntPtr m_text;

    /// <summary>A zero-ended UTF-16 copy of the text, valid until the next call or the release.</summary>
    public unsafe char* Text(string text)
    {
        Release();
        m_text = Marshal.StringToHGlobalUni(text ?? "");
        return (char*)m_text;
    }

    public unsafe sbyte* AnsiText(string text)
    {
        Release();
        m_text = Marshal.StringToHGlobalAnsi(text ?? "");
        return (sbyte*)m_text;
    }

    public void Release()
    {
        if (m_text != IntPtr.Zero)
            Marshal.FreeHGlobal(m_text);
        m_text = IntPtr.Zero;
    }
}

internal sealed class IfcStringRecord : IfcValueRecord { public string Value = ""; }
internal sealed class IfcBinaryRecord : IfcValueRecord { public readonly List<bool> Bits = new List<bool>(); }
internal sealed class IfcGuidRecord : IfcValueRecord { public System.Guid Value; }
internal sealed class IfcEnumRecord : IfcValueRecord { public string Value; }
internal sealed class IfcLogicalRecord { public bool? Value; }
internal sealed class IfcSelectRecord : IfcValueRecord { public string Tag; public object Value; }
internal sealed class IfcVectorRecord { public List<object> Items; }
internal sealed class IfcHeaderRecord { public readonly Dictionary<string, string> Fields = new Dictionary<string, string>(); }

/// <summary>A model: its schema and its entities in the order they were added.</summary>
internal sealed class IfcModelRecord
{
    public Ice.EIfcSchemaId Schema;
    public readonly List<IntPtr> Entities = new List<IntPtr>();
    public readonly Dictionary<int, IntPtr> ById = new Dictionary<int, IntPtr>();
    /// <summary>The owner history of the roots that were not given one (export); zero for none.</summary>
    public IntPtr OwnerHistory;
    private int m_lastId;

    /// <summary>Adds an entity of the named type with the id given (0: one above the highest); its pointer is returned.</summary>
    public unsafe IntPtr Add(string typeName, int id = 0)
    {
        m_lastId = id != 0 ? Math.Max(m_lastId, id) : m_lastId + 1;
        var entity = new IfcEntityRecord { Model = this, Id = id != 0 ? id : m_lastId, Desc = (IntPtr)IfcCatalogue.EntityByName(typeName) };
        IntPtr p = NativeObjects.New(entity);
        Entities.Add(p);
        ById[entity.Id] = p;
        return p;
    }

    public IfcEntityRecord this[IntPtr entity] => NativeObjects.Get<IfcEntityRecord>(entity);
}

/// <summary>An entity of a model: id, type and the attributes set on it.</summary>
internal sealed unsafe class IfcEntityRecord
{
    public IfcModelRecord Model;
    public int Id;
    public IntPtr Desc;
    public readonly Dictionary<string, object> Attributes = new Dictionary<string, object>();
    public string TypeName => IfcCatalogue.NameOf((void*)Desc);
}

/// <summary>The 8-byte value blocks: their one word points to the record.</summary>
internal static unsafe class IfcBlocks
{
    public static T Record<T>(void* block) where T : class
        => block == null ? null : NativeObjects.Get<T>(*(IntPtr*)block);

    public static void* Construct(void* block, object record)
    {
        *(IntPtr*)block = NativeObjects.New(record);
        return block;
    }

    public static void Destruct(void* block)
    {
        if (block == null)
            return;
        (NativeObjects.Get<object>(*(IntPtr*)block) as IfcValueRecord)?.Release();
        NativeObjects.Free(*(IntPtr*)block);
        *(IntPtr*)block = IntPtr.Zero;
    }

    /// <summary>Binds an entity block to an entity of a model (the model owns the entity).</summary>
    public static Entity* Bind(Entity* block, IntPtr entity)
    {
        block->Impl = entity;
        return block;
    }

    /// <summary>A new entity block, bound to the entity, that the caller frees with delete(p, 8).</summary>
    public static Entity* NewEntity(IntPtr entity)
        => entity == IntPtr.Zero ? null : Bind((Entity*)Module1.@new(8), entity);

    public static IfcEntityRecord EntityOf(Entity* block)
        => block == null ? null : NativeObjects.Get<IfcEntityRecord>(block->Impl);

    /// <summary>The IFC text form of a GUID: 22 digits of 6 bits (the first holds 2), most significant first.</summary>
    public static string Base64(System.Guid guid)
    {
        const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";
        string hex = guid.ToString("N");
        ulong high = Convert.ToUInt64(hex.Substring(0, 16), 16), low = Convert.ToUInt64(hex.Substring(16), 16);
        var text = new char[22];
        for (int i = 0; i < 22; i++)
        {
            int shift = 6 * i;
            ulong value = shift >= 64 ? high >> (shift - 64) : (low >> shift) | (shift == 0 ? 0 : high << (64 - shift));
            text[21 - i] = digits[(int)(value & 63)];
        }
        return new string(text);
    }

    /// <summary>The STEP form of a binary: the count of unused leading bits, then hexadecimal digits.</summary>
    public static string Encode(List<bool> bits)
    {
        int unused = (4 - bits.Count % 4) % 4;
        var text = new StringBuilder(unused.ToString());
        for (int i = -unused; i < bits.Count; i += 4)
        {
            int nibble = 0;
            for (int j = i; j < i + 4; j++)
                nibble = nibble * 2 + (j >= 0 && bits[j] ? 1 : 0);
            text.Append("0123456789ABCDEF"[nibble]);
        }
        return text.ToString();
    }
}

internal static unsafe partial class Module1
{
    // The 8-byte value blocks of the IFC wrappers (made by @new or by a value getter).
    internal static void delete(Ice.IfcApi.String* p, ulong size) => FreeBlock(p);
    internal static void delete(Binary* p, ulong size) => FreeBlock(p);
    internal static void delete(Entity* p, ulong size) => FreeBlock(p);
    internal static void delete(Ice.IfcApi.Guid* p, ulong size) => FreeBlock(p);

    private static void FreeBlock(void* p)
    {
        if (!NativeObjects.Free(p) && p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    // String
    internal static void spi(Ice.IfcApi.String* p) => IfcBlocks.Destruct(p);
    internal static bool snj(Ice.IfcApi.String* p) => IfcBlocks.Record<IfcStringRecord>(p).Value.Length == 0;
    internal static void sni(Ice.IfcApi.String* p) => IfcBlocks.Record<IfcStringRecord>(p).Value = "";
    internal static char* snh(Ice.IfcApi.String* p) { IfcStringRecord s = IfcBlocks.Record<IfcStringRecord>(p); return s.Text(s.Value); }

    // Binary
    internal static void soa(Binary* p) => IfcBlocks.Destruct(p);
    internal static char* sny(Binary* p) { IfcBinaryRecord b = IfcBlocks.Record<IfcBinaryRecord>(p); return b.Text(IfcBlocks.Encode(b.Bits)); }
    internal static bool snw(Binary* p, uint i) => IfcBlocks.Record<IfcBinaryRecord>(p).Bits[(int)i];
    internal static void snu(Binary* p) => IfcBlocks.Record<IfcBinaryRecord>(p).Bits.Clear();
    internal static bool snt(Binary* p) => IfcBlocks.Record<IfcBinaryRecord>(p).Bits.Count == 0;
    internal static ulong sns(Binary* p) => (ulong)IfcBlocks.Record<IfcBinaryRecord>(p).Bits.Count;

    internal static void snv(Binary* p, uint nBits)
    {
        List<bool> bits = IfcBlocks.Record<IfcBinaryRecord>(p).Bits;
        if (bits.Count > nBits)
            bits.RemoveRange((int)nBits, bits.Count - (int)nBits);
        while (bits.Count < nBits)
            bits.Add(false);
    }

    // Entity: the block is bound to an entity of a model, which owns it.
    internal static void sos(Entity* p) { if (p != null) p->Impl = IntPtr.Zero; }
    internal static int soq(Entity* p) => IfcBlocks.EntityOf(p)?.Id ?? 0;
    internal static bool sop(Entity* p) => IfcBlocks.EntityOf(p) == null;
    internal static EntityDesc* soo(Entity* p) => (EntityDesc*)(IfcBlocks.EntityOf(p)?.Desc ?? IntPtr.Zero);

    internal static bool sol(Entity* p, EntityDesc* desc)
    {
        IfcEntityRecord entity = IfcBlocks.EntityOf(p);
        return entity != null && IfcCatalogue.IsDerivedFrom(entity.TypeName, IfcCatalogue.NameOf(desc), entity.Model.Schema);
    }

    // Guid
    internal static Ice.IfcApi.Guid* sog(Ice.IfcApi.Guid* p) => (Ice.IfcApi.Guid*)IfcBlocks.Construct(p, new IfcGuidRecord { Value = System.Guid.NewGuid() });
    internal static void soi(Ice.IfcApi.Guid* p) => IfcBlocks.Destruct(p);
    internal static char* sod(Ice.IfcApi.Guid* p) { IfcGuidRecord g = IfcBlocks.Record<IfcGuidRecord>(p); return g.Text(IfcBlocks.Base64(g.Value)); }
    internal static char* soc(Ice.IfcApi.Guid* p) { IfcGuidRecord g = IfcBlocks.Record<IfcGuidRecord>(p); return g.Text(g.Value.ToString("D").ToUpperInvariant()); }
    internal static bool sob(Ice.IfcApi.Guid* a, Ice.IfcApi.Guid* b) => IfcBlocks.Record<IfcGuidRecord>(a).Value == IfcBlocks.Record<IfcGuidRecord>(b).Value;
}

namespace Seltevel.Ifc
{
    /// <summary>The model, header and logical functions.</summary>
    internal static unsafe partial class pinvoke
    {
        internal static void* _new_ncu64(ulong size) => Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
        internal static void _delete_nc14u64(void* p, ulong size) => Marshal.FreeHGlobal((IntPtr)p);

        internal static Model* new_Model(Ice.EIfcSchemaId schema) => (Model*)NativeObjects.New(new IfcModelRecord { Schema = schema });

        internal static void delete_Model(Model* p)
        {
            IfcModelRecord model = NativeObjects.Get<IfcModelRecord>(p);
            if (model != null)
                foreach (IntPtr entity in model.Entities)
                    NativeObjects.Free(entity);
            NativeObjects.Free(p);
        }

        internal static ulong Model_get_NumEntities(Model* p) => (ulong)NativeObjects.Get<IfcModelRecord>(p).Entities.Count;
        internal static Ice.EIfcSchemaId Model_get_SchemaId(Model* p) => NativeObjects.Get<IfcModelRecord>(p).Schema;

        internal static Entity* Model_GetEntity(Model* p, Entity* pRet, ulong index)
        {
            List<IntPtr> entities = NativeObjects.Get<IfcModelRecord>(p).Entities;
            return index < (ulong)entities.Count ? IfcBlocks.Bind(pRet, entities[(int)index]) : null;
        }

        // The header: ten text fields by name; a getter builds a String in the caller's block.
        private static Ice.IfcApi.String* Get(Header* p, Ice.IfcApi.String* pRet, string field)
        {
            NativeObjects.Get<IfcHeaderRecord>(p).Fields.TryGetValue(field, out string value);
            return (Ice.IfcApi.String*)IfcBlocks.Construct(pRet, new IfcStringRecord { Value = value ?? "" });
        }

        private static void Set(Header* p, Ice.IfcApi.String* value, string field)
            => NativeObjects.Get<IfcHeaderRecord>(p).Fields[field] = IfcBlocks.Record<IfcStringRecord>(value).Value;

        internal static void Header_Destruct(Header* p) => NativeObjects.Get<IfcHeaderRecord>(p)?.Fields.Clear();
        internal static void Header_free(Header* p) => NativeObjects.Free(p);
        internal static Ice.IfcApi.String* Header_get_ImplementationLevel(Header* p, Ice.IfcApi.String* r) => Get(p, r, "ImplementationLevel");
        internal static Ice.IfcApi.String* Header_get_FileDescription(Header* p, Ice.IfcApi.String* r) => Get(p, r, "FileDescription");
        internal static Ice.IfcApi.String* Header_get_FileName(Header* p, Ice.IfcApi.String* r) => Get(p, r, "FileName");
        internal static Ice.IfcApi.String* Header_get_FileSchema(Header* p, Ice.IfcApi.String* r) => Get(p, r, "FileSchema");
        internal static Ice.IfcApi.String* Header_get_TimeStamp(Header* p, Ice.IfcApi.String* r) => Get(p, r, "TimeStamp");
        internal static Ice.IfcApi.String* Header_get_Author(Header* p, Ice.IfcApi.String* r) => Get(p, r, "Author");
        internal static Ice.IfcApi.String* Header_get_Organization(Header* p, Ice.IfcApi.String* r) => Get(p, r, "Organization");
        internal static Ice.IfcApi.String* Header_get_PreprocessorVersion(Header* p, Ice.IfcApi.String* r) => Get(p, r, "PreprocessorVersion");
        internal static Ice.IfcApi.String* Header_get_OriginatingSystem(Header* p, Ice.IfcApi.String* r) => Get(p, r, "OriginatingSystem");
        internal static Ice.IfcApi.String* Header_get_Authorization(Header* p, Ice.IfcApi.String* r) => Get(p, r, "Authorization");
        internal static void Header_set_FileDescription(Header* p, Ice.IfcApi.String* v) => Set(p, v, "FileDescription");
        internal static void Header_set_FileName(Header* p, Ice.IfcApi.String* v) => Set(p, v, "FileName");
        internal static void Header_set_FileSchema(Header* p, Ice.IfcApi.String* v) => Set(p, v, "FileSchema");
        internal static void Header_set_TimeStamp(Header* p, Ice.IfcApi.String* v) => Set(p, v, "TimeStamp");
        internal static void Header_set_Author(Header* p, Ice.IfcApi.String* v) => Set(p, v, "Author");
        internal static void Header_set_Organization(Header* p, Ice.IfcApi.String* v) => Set(p, v, "Organization");
        internal static void Header_set_PreprocessorVersion(Header* p, Ice.IfcApi.String* v) => Set(p, v, "PreprocessorVersion");
        internal static void Header_set_OriginatingSystem(Header* p, Ice.IfcApi.String* v) => Set(p, v, "OriginatingSystem");
        internal static void Header_set_Authorization(Header* p, Ice.IfcApi.String* v) => Set(p, v, "Authorization");

        // The logical: true, false or unknown (null).
        internal static void Logical_Destruct(Logical* p) { }
        internal static void Logical_free(Logical* p) => NativeObjects.Free(p);
        internal static bool Logical_get_IsKnown(Logical* p) => NativeObjects.Get<IfcLogicalRecord>(p).Value.HasValue;
        internal static bool Logical_get_IsUnknown(Logical* p) => !NativeObjects.Get<IfcLogicalRecord>(p).Value.HasValue;
        internal static bool Logical_get_Value(Logical* p) => NativeObjects.Get<IfcLogicalRecord>(p).Value == true;
    }

    /// <summary>The enumeration values: text, and the release of the value and its string holder.</summary>
    internal static unsafe class IfcApiLoader
    {
        internal static sbyte* GetEnumValue(EnumValue* p) { IfcEnumRecord e = IfcBlocks.Record<IfcEnumRecord>(p); return e.AnsiText(e.Value); }
        internal static void DeleteEnumValue(EnumValue* p) => IfcBlocks.Destruct(p);
        internal static void operator_delete(void* p, ulong size) => Marshal.FreeHGlobal((IntPtr)p);
        internal static void SysFreeString(ulong handle) => Marshal.FreeBSTR((IntPtr)(long)handle);
    }

    public sealed unsafe partial class IfcSelectValue
    {
        internal static void uguwrapper_IfcSelectValue_ByValue_destructor(SelectValue* p) => NativeObjects.Get<IfcSelectRecord>(p)?.Release();
        internal static void delete(SelectValue* p) => NativeObjects.Free(p);
        internal static bool uguwrapper_IfcSelectValue_isNull(SelectValue* p) => NativeObjects.Get<IfcSelectRecord>(p).Value == null;
        internal static char* uguwrapper_IfcSelectValue_Tag(SelectValue* p) { IfcSelectRecord s = NativeObjects.Get<IfcSelectRecord>(p); return s.Text(s.Tag); }
    }

    public sealed unsafe partial class IfcVectorValue
    {
        internal static void uguwrapper_IfcVectorValue_ByValue_destructor(VectorValue* p) => NativeObjects.Get<IfcVectorRecord>(p).Items = null;
        internal static void delete(VectorValue* p) => NativeObjects.Free(p);
        internal static void uguwrapper_IfcVectorValue_Clear(VectorValue* p) => NativeObjects.Get<IfcVectorRecord>(p).Items?.Clear();
        internal static uint uguwrapper_IfcVectorValue_Size(VectorValue* p) => (uint)(NativeObjects.Get<IfcVectorRecord>(p).Items?.Count ?? 0);
        internal static bool uguwrapper_IfcVectorValue_isNull(VectorValue* p) => NativeObjects.Get<IfcVectorRecord>(p).Items == null;

        internal static bool uguwrapper_IfcVectorValue_Remove_unsigned_long(VectorValue* p, uint index)
        {
            List<object> items = NativeObjects.Get<IfcVectorRecord>(p).Items;
            if (items == null || index >= items.Count)
                return false;
            items.RemoveAt((int)index);
            return true;
        }
    }
}
