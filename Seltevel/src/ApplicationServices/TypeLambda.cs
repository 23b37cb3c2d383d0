using System;

namespace Seltevel.ApplicationServices
{
/// <summary>
/// Required to make non-generic Func versions available
/// </summary>
internal class TypeLambda
{
    /// <summary>
    /// Gives a named predicate for Type where a method group is needed instead of a lambda.
    /// </summary>
    static public bool IsNotNull(Type t)
    {
        return (null != t);
    }
}
}
