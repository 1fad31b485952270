/*
 * Helpers that dispose an object only when it implements IDisposable, optionally clearing the
 * caller's reference; the Lazy overload disposes only a value already created, so disposing never
 * forces creation.
 */
using System;

namespace Shared
{
    public static class DisposableHelper
    {
        public static void TryDispose<T>(T obj) where T : class
        {
            (obj as IDisposable)?.Dispose();
        }

        public static void TryDisposeAndSetToNull<T>(ref T obj) where T : class
        {
            (obj as IDisposable)?.Dispose();
            obj = null;
        }

        public static void TryDisposeAndSetToNull<T>(ref Lazy<T> obj) where T : class
        {
            // Returns early without nulling the reference when the value was never created, so
            // that Lazy stays usable.
            if (obj == null || !obj.IsValueCreated)
            {
                return;
            }

            (obj.Value as IDisposable)?.Dispose();
            obj = null;
        }
    }
}
