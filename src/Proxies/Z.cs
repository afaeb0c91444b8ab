// Proxy classes: each wraps one real member, its receiver first.
using System;

namespace alleBex
{
    internal static class ZigzagRoute
    {
        internal static object Invoke(ArgumentForwarder<object, object> forwarder, object target, object[] args) => forwarder(target, args);
    }

    internal static class ZinniaPalette
    {
        internal static void Invoke(AppDomain domain, ResolveEventHandler handler) => domain.AssemblyResolve += handler;
    }
}
