/*
 * Checks TaskQueue in three ways. Actions, functions and async functions run one at a time in the
 * order CallAsync was called. A failing item faults its own task, is reported to the ILog, and
 * does not stop later items. FinishAsync completes only after the last item and then closes the
 * queue. RecordingLog releases a semaphore for each report, so the failure test can wait for both
 * reports without a fixed delay.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Logger;
using Shared.Threading.Tasks;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// TaskQueue: call order, failures and closing.
    /// </summary>
    public class TaskQueueTests
    {
        private class RecordingLog : ILog
        {
            public readonly List<Exception> Errors = new List<Exception>();
            /// <summary>
            /// Starts at zero, and each Error call releases it once, so two successful waits mean
            /// two reports.
            /// </summary>
            public readonly SemaphoreSlim Logged = new SemaphoreSlim(0);

            public void Error(string message, Exception exception)
            {
                // The list is locked here and again where the test reads it, because Error can run
                // while the test thread is reading.
                lock (Errors)
                {
                    Errors.Add(exception);
                }
                Logged.Release();
            }
        }

        [Fact]
        public async Task RunsItemsOneAtATimeInCallOrder()
        {
            var queue = new TaskQueue();
            var order = new List<string>();

            // The first two items each take 50 ms. If later items did not wait, func would be
            // recorded first. The expected order shows that each item, including the await inside
            // the async one, finishes before the next starts.
            var action = queue.CallAsync(() => { Thread.Sleep(50); order.Add("action"); });
            var asyncFunc = queue.CallAsync(async () => { await Task.Delay(50); order.Add("async"); return 2; });
            var func = queue.CallAsync(() => { order.Add("func"); return 3; });

            await action;
            Assert.Equal(2, await asyncFunc);
            Assert.Equal(3, await func);
            Assert.Equal(new[] { "action", "async", "func" }, order);
        }

        [Fact]
        public async Task FailedItemIsLoggedAndTheNextStillRuns()
        {
            var log = new RecordingLog();
            var queue = new TaskQueue(log);
            var actionError = new InvalidOperationException("action");
            var funcError = new InvalidOperationException("func");

            var failedAction = queue.CallAsync(() => { throw actionError; });
            // Typed as Func<int> so that CallAsync's result-returning overload is used, since a
            // lambda that only throws has no result type to infer.
            Func<int> failingFunc = () => throw funcError;
            var failedFunc = queue.CallAsync(failingFunc);
            var next = queue.CallAsync(() => 5);

            // next is awaited first: getting 5 shows that the two failures before it did not stop
            // the queue.
            Assert.Equal(5, await next);
            Assert.Same(actionError, await Assert.ThrowsAsync<InvalidOperationException>(() => failedAction));
            Assert.Same(funcError, await Assert.ThrowsAsync<InvalidOperationException>(() => failedFunc));
            Assert.True(await log.Logged.WaitAsync(5000));
            Assert.True(await log.Logged.WaitAsync(5000));
            lock (log.Errors)
            {
                // The log receives a wrapping exception whose InnerException is the thrown one.
                // The awaited tasks above rethrow the original exception itself.
                Assert.Contains(log.Errors, e => e.InnerException == actionError);
                Assert.Contains(log.Errors, e => e.InnerException == funcError);
            }
        }

        [Fact]
        public async Task FinishAsyncEndsAfterTheLastItemAndClosesTheQueue()
        {
            var queue = new TaskQueue();
            var ran = false;
            var last = queue.CallAsync(() => { Thread.Sleep(50); ran = true; });

            await queue.FinishAsync();

            Assert.True(ran);
            Assert.True(last.IsCompleted);
            // After FinishAsync, LastTask is expected to be null, and both a new CallAsync and a
            // second FinishAsync are expected to fail with InvalidOperationException.
            Assert.Null(queue.LastTask);
            await Assert.ThrowsAsync<InvalidOperationException>(() => queue.CallAsync(() => { }));
            await Assert.ThrowsAsync<InvalidOperationException>(() => queue.FinishAsync());
        }
    }
}
