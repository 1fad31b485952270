/*
 * Runs submitted work one item at a time in submission order by chaining each item as a
 * continuation of the previous one. A lock guards _lastTask, the tail of the chain, so concurrent
 * callers append in a definite order. A failing item is logged through the optional log and does
 * not stop the chain, since each continuation runs whatever the earlier task's outcome.
 * FinishAsync closes the queue, after which every enqueue throws InvalidOperationException.
 */
using System;
using System.Threading.Tasks;
using Logger;

namespace Shared.Threading.Tasks
{
    public class TaskQueue
    {
        private readonly object _lockObject;
        private readonly ILog _log;
        private Task _lastTask;

        public TaskQueue() : this(null)
        {
        }

        public TaskQueue(ILog log)
        {
            _log = log;
            _lockObject = new object();
            // Seeds the chain with an empty task so the first CallAsync has a predecessor to
            // continue from.
            _lastTask = new TaskFactory(TaskScheduler.Default).StartNew(() => { }, TaskCreationOptions.PreferFairness);
        }

        public Task CallAsync(Action action)
        {
            lock (_lockObject)
            {
                ThrowIfClosed();
                // Continuing from _lastTask makes this action wait for every earlier item; t is
                // ignored, so an earlier fault is not rethrown here.
                var task = _lastTask.ContinueWith(t => action(), TaskContinuationOptions.RunContinuationsAsynchronously);
                // This logging continuation runs only on fault and is not returned, so the
                // caller's task still carries the exception.
                task.ContinueWith(LogTaskError, TaskContinuationOptions.OnlyOnFaulted);
                _lastTask = task;
                return task;
            }
        }

        public Task<T> CallAsync<T>(Func<T> func)
        {
            lock (_lockObject)
            {
                ThrowIfClosed();
                var task = _lastTask.ContinueWith(t => func(), TaskContinuationOptions.RunContinuationsAsynchronously);
                task.ContinueWith(LogTaskError<T>, TaskContinuationOptions.OnlyOnFaulted);
                _lastTask = task;
                return task;
            }
        }

        public Task<T> CallAsync<T>(Func<Task<T>> func)
        {
            lock (_lockObject)
            {
                ThrowIfClosed();
                // Unwrap makes the tail the inner Task<T>, so the next item waits until the
                // asynchronous work finishes, not merely until func returns its task.
                var task = _lastTask.ContinueWith(t => func(), TaskContinuationOptions.RunContinuationsAsynchronously).Unwrap();
                task.ContinueWith(LogTaskError<T>, TaskContinuationOptions.OnlyOnFaulted);
                _lastTask = task;
                return task;
            }
        }

        public Task FinishAsync()
        {
            lock (_lockObject)
            {
                ThrowIfClosed();
                var task = _lastTask;
                // A null tail closes the queue; the returned task completes after all queued
                // items, and a second call throws.
                _lastTask = null;
                return task;
            }
        }

        private void ThrowIfClosed()
        {
            if (_lastTask == null)
            {
                throw new InvalidOperationException("TaskQueue is closed.");
            }
        }

        private void LogTaskError(Task failedTask)
        {
            // Exception is an AggregateException wrapping the failure; with no log, nothing is
            // recorded here.
            _log?.Error("TaskQueue: Error occurred calling func returning action: ", failedTask.Exception);
        }

        private void LogTaskError<T>(Task<T> failedTask)
        {
            _log?.Error("TaskQueue: Error occurred calling func returning " + typeof(T).FullName + ": ", failedTask.Exception);
        }

        public Task LastTask
        {
            get
            {
                lock (_lockObject)
                {
                    // Returns null once FinishAsync has closed the queue.
                    return _lastTask;
                }
            }
        }
    }
}
