// Stands in for the Android device's main (UI) thread: one thread runs what is posted to it, in order.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace AndroidHost
{
	public sealed class MainLoop : SynchronizationContext
	{
		readonly BlockingCollection<(SendOrPostCallback, object)> _queue = new BlockingCollection<(SendOrPostCallback, object)>();
		readonly Thread _thread;
		int _running, _operations;
		long _lastWork = Environment.TickCount64;

		/// <summary>Exceptions that reached the loop: on Android each would stop the app.</summary>
		public List<Exception> Crashes { get; } = new List<Exception>();

		public MainLoop()
		{
			_thread = new Thread(Run) { IsBackground = true, Name = "main" };
			_thread.Start();
		}

		public override void Post(SendOrPostCallback d, object state)
		{
			// After Stop what is posted is dropped, as on a phone that is off.
			try { _queue.Add((d, state)); }
			catch (InvalidOperationException) { }
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			if (Thread.CurrentThread == _thread)
			{
				d(state);
				return;
			}
			if (_queue.IsAddingCompleted)
				throw new ObjectDisposedException("the main thread has ended");
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Post(s => {
					try { d(s); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				}, state);
				done.Wait();
			}
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		public override SynchronizationContext CreateCopy() => this;

		/// <summary>The thread ends once what is queued has run.</summary>
		public void Stop() => _queue.CompleteAdding();

		// async void handlers (the app's event handlers) count as work until they finish.
		public override void OperationStarted() => Interlocked.Increment(ref _operations);

		public override void OperationCompleted() => Interlocked.Decrement(ref _operations);

		void Run()
		{
			SetSynchronizationContext(this);
			foreach (var (d, state) in _queue.GetConsumingEnumerable())
			{
				Interlocked.Exchange(ref _running, 1);
				try { d(state); }
				catch (Exception e)
				{
					lock (Crashes)
						Crashes.Add(e);
					Console.Error.WriteLine("app error: " + e);
				}
				Interlocked.Exchange(ref _lastWork, Environment.TickCount64);
				Interlocked.Exchange(ref _running, 0);
			}
		}

		/// <summary>
		/// Waits until nothing is queued or running and the app's handlers have finished, or wait for
		/// the user (waitingForUser), for a quiet moment; at most timeout.
		/// </summary>
		public bool WaitIdle(Func<bool> waitingForUser, TimeSpan timeout)
		{
			var end = Environment.TickCount64 + (long)timeout.TotalMilliseconds;
			while (Environment.TickCount64 < end)
			{
				Thread.Sleep(20);
				bool quiet = _queue.Count == 0 && _running == 0 && Environment.TickCount64 - Interlocked.Read(ref _lastWork) >= 100;
				if (quiet && (_operations <= 0 || waitingForUser()))
					return true;
			}
			return false;
		}
	}
}
