/*
 * Adds timeout and cancellation support to async work. TimeoutAfterAsync races a task against a
 * delay and throws TimeoutException if the delay finishes first, without stopping the task itself.
 * The HttpWebRequest helpers register Abort on the token, so cancelling tears down the pending
 * request. They turn the WebException that the abort causes into OperationCanceledException.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace branebex
{
	public static class TaskExtensions
	{
		public static async Task TimeoutAfterAsync(this Task task, TimeSpan timeout)
		{
			var finishedTask = await Task.WhenAny(task, Task.Delay(timeout));

			if (finishedTask != task) throw new TimeoutException();

			// A task that faults or is cancelled in time rethrows its own exception here.
			await task;
		}

		public static async Task<TResult> TimeoutAfterAsync<TResult>(this Task<TResult> task, TimeSpan timeout)
		{
			var finishedTask = await Task.WhenAny(task, Task.Delay(timeout));

			if (finishedTask != task) throw new TimeoutException();

			// The task has already finished, so this does not block. It returns the result or
			// rethrows the task's own exception directly, not wrapped in AggregateException.
			return task.GetAwaiter().GetResult();
		}

		public static async Task<Stream> GetRequestStreamAsync(this HttpWebRequest request, CancellationToken ct)
		{
			using (ct.Register(request.Abort))
				try
				{
					var netStream = await request.GetRequestStreamAsync();

					ct.ThrowIfCancellationRequested();
					return netStream;
				}
				catch (WebException ex)
				{
					// Only a WebException raised after cancellation is reported as cancellation.
					// Other network failures propagate unchanged.
					if (ct.IsCancellationRequested)
						throw new OperationCanceledException(ex.Message, ex, ct);
					throw;
				}
		}

		public static async Task<HttpWebResponse> GetResponseAsync(this HttpWebRequest request, CancellationToken ct)
		{
			using (ct.Register(request.Abort))
				try
				{
					var response = await request.GetResponseAsync();

					ct.ThrowIfCancellationRequested();
					return (HttpWebResponse)response;
				}
				catch (WebException ex)
				{
					if (ct.IsCancellationRequested)
						throw new OperationCanceledException(ex.Message, ex, ct);
					throw;
				}
		}
	}
}
