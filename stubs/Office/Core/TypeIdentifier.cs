// Stand-in build plumbing: the first commit's declarations are marked [TypeIdentifier], as embedded
// interop types are. A compiler that references this assembly treats such types as local types with
// no type library behind them and cannot use them, so here the attribute is never emitted.
using System.Diagnostics;

namespace System.Runtime.InteropServices
{
    [Conditional("EMBEDDED_INTEROP_TYPES")]
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string scope, string identifier)
        {
        }
    }
}
