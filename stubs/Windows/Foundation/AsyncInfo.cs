// Stand-in for the phone platform: WinRT async operations, each backed by a Task.
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public interface IAsyncAction
    {
        Task AsTask();
    }

    public interface IAsyncOperation<TResult>
    {
        Task<TResult> AsTask();
    }

    public interface IAsyncOperationWithProgress<TResult, TProgress>
    {
        Task<TResult> AsTask();
    }

    internal sealed class TaskAsyncInfo : IAsyncAction
    {
        private readonly Task task;
        public TaskAsyncInfo(Task task) { this.task = task; }
        public Task AsTask() { return task; }
    }

    internal sealed class TaskAsyncInfo<TResult, TProgress> : IAsyncOperation<TResult>, IAsyncOperationWithProgress<TResult, TProgress>
    {
        private readonly Task<TResult> task;
        public TaskAsyncInfo(Task<TResult> task) { this.task = task; }
        public Task<TResult> AsTask() { return task; }
    }
}

namespace System
{
    using global::Windows.Foundation;

    public static class WindowsRuntimeSystemExtensions
    {
        public static TaskAwaiter GetAwaiter(this IAsyncAction source) { return source.AsTask().GetAwaiter(); }
        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source) { return source.AsTask().GetAwaiter(); }
        public static TaskAwaiter<TResult> GetAwaiter<TResult, TProgress>(this IAsyncOperationWithProgress<TResult, TProgress> source) { return source.AsTask().GetAwaiter(); }
        /// <summary>
        /// Cancelling the token here only stops the wait while the task runs on, whereas the
        /// platform's AsTask also cancels the operation itself.
        /// </summary>
        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> source, CancellationToken cancellationToken) { return source.AsTask().WaitAsync(cancellationToken); }
        public static Task<TResult> AsTask<TResult, TProgress>(this IAsyncOperationWithProgress<TResult, TProgress> source, CancellationToken cancellationToken) { return source.AsTask().WaitAsync(cancellationToken); }
        public static IAsyncAction AsAsyncAction(this Task source) { return new TaskAsyncInfo(source); }
        public static IAsyncOperation<TResult> AsAsyncOperation<TResult>(this Task<TResult> source) { return new TaskAsyncInfo<TResult, object>(source); }
        internal static IAsyncOperationWithProgress<TResult, TProgress> AsAsyncOperationWithProgress<TResult, TProgress>(this Task<TResult> source) { return new TaskAsyncInfo<TResult, TProgress>(source); }
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    using global::Windows.Foundation;

    public static class AsyncInfo
    {
        public static IAsyncOperation<TResult> Run<TResult>(Func<CancellationToken, Task<TResult>> taskProvider)
        {
            // The task always gets CancellationToken.None here, so it can never be cancelled; the
            // platform hands it a token that cancelling the operation triggers.
            return taskProvider(CancellationToken.None).AsAsyncOperation();
        }

        public static IAsyncAction Run(Func<CancellationToken, Task> taskProvider)
        {
            return taskProvider(CancellationToken.None).AsAsyncAction();
        }
    }
}
