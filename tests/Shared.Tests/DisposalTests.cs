/*
 * Checks DisposableList and DisposableHelper.TryDisposeAndSetToNull with Item objects. Each Item
 * appends its name to a shared list when disposed, so every test can assert which objects were
 * disposed and in what order.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// DisposableList and DisposableHelper.
    /// </summary>
    public class DisposalTests
    {
        private class Item : IDisposable
        {
            private readonly List<string> _disposed;
            private readonly string _name;

            public Item(List<string> disposed, string name)
            {
                _disposed = disposed;
                _name = name;
            }

            public void Dispose()
            {
                // Nothing guards against a second call. A name appearing once in the expected
                // lists therefore also shows that the object was disposed only once.
                _disposed.Add(_name);
            }
        }

        [Fact]
        public void DisposableListDisposesItemsInOrderThenEmpties()
        {
            var disposed = new List<string>();
            var list = new DisposableList<Item> { new Item(disposed, "a"), new Item(disposed, "b"), new Item(disposed, "c") };

            list.Dispose();

            Assert.Equal(new[] { "a", "b", "c" }, disposed);
            // Besides disposing in insertion order, the list is expected to drop its items.
            Assert.Empty(list);
        }

        [Fact]
        public void TryDisposeAndSetToNullDisposesButNeverCreatesALazy()
        {
            var disposed = new List<string>();
            var item = new Item(disposed, "item");
            var created = new Lazy<Item>(() => new Item(disposed, "created"));
            Assert.NotNull(created.Value);
            var neverCreated = new Lazy<Item>(() => new Item(disposed, "never"));
            // The reference is kept to show that the ref variable still points to this same Lazy
            // afterwards, rather than being set to null.
            var original = neverCreated;

            DisposableHelper.TryDisposeAndSetToNull(ref item);
            DisposableHelper.TryDisposeAndSetToNull(ref created);
            DisposableHelper.TryDisposeAndSetToNull(ref neverCreated);

            // Only the plain item and the value of the Lazy whose Value was read are disposed. The
            // factory of the other Lazy is never run.
            Assert.Equal(new[] { "item", "created" }, disposed);
            Assert.Null(item);
            Assert.Null(created);
            Assert.Same(original, neverCreated);
            Assert.False(neverCreated.IsValueCreated);
        }
    }
}
