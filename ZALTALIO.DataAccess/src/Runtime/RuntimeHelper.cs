/*
 * Initialize has an empty body, and NoInlining stops the JIT from inlining its calls.
 */
namespace ZALTALIO.DataAccess.Runtime
{
    using System.Runtime.CompilerServices;

    internal class RuntimeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }
    }
}
