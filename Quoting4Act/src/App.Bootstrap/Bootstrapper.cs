/*
 * Constructing a Bootstrapper passes the new instance to Initialize, which only sets a static flag
 * shared across all instances; Warmup and the static constructor do nothing.
 */
using System.Runtime.CompilerServices;


#nullable disable
namespace App.Bootstrap
{
  internal partial class Bootstrapper
  {
    private static bool initialized;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Warmup()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Bootstrapper() => Initialize(this);

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Bootstrapper()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize(Bootstrapper bootstrapper) => initialized = true;
  }
}
