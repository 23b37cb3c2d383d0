/*
 * Exposes two static strings, one pointing at a shared readonly string and the other null.
 */
namespace msclr
{

struct _detail_class
{
    public struct dummy_struct
    {
        static public readonly string dummy_string = "";
    };

    static public string _safe_true  = dummy_struct.dummy_string;
    static public string _safe_false = null;
};
}
