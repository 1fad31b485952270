/*
 * List that owns its items: Dispose disposes each element in order, then empties the list.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    public class DisposableList<T> : List<T>, IDisposable
        where T : IDisposable
    {
        #region Implementation of IDisposable

        public void Dispose()
        {
            foreach (var obj in this)
            {
                // An exception from an element stops the loop, leaving later elements undisposed
                // and the list uncleared.
                obj.Dispose();
            }
            Clear();
        }

        #endregion
    }
}
