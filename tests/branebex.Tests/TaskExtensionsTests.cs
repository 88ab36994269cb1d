/*
 * Checks TimeoutAfterAsync on slow, finished and failing tasks, with both the generic and the
 * plain Task overloads.
 */
using System;
using System.Threading.Tasks;
using branebex;
using Xunit;

public class TaskExtensionsTests
{
	[Fact]
	public async Task TimeoutAfterAsync_throws_for_a_slow_task_and_passes_a_fast_ones_outcome()
	{
		var slow = Task.Delay(5000).ContinueWith(_ => 1);
		// The task takes five seconds, so a 50 ms limit throws TimeoutException.
		await Assert.ThrowsAsync<TimeoutException>(() => slow.TimeoutAfterAsync(TimeSpan.FromMilliseconds(50)));

		Assert.Equal(7, await Task.FromResult(7).TimeoutAfterAsync(TimeSpan.FromSeconds(5)));
		var failing = Task.FromException<int>(new InvalidOperationException("boom"));
		// A faulted task passes on its own exception, with the message unchanged, instead of a
		// timeout.
		var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => failing.TimeoutAfterAsync(TimeSpan.FromSeconds(5)));
		Assert.Equal("boom", ex.Message);
		// The overload without a result does the same.
		await Assert.ThrowsAsync<InvalidOperationException>(() => ((Task)failing).TimeoutAfterAsync(TimeSpan.FromSeconds(5)));
	}
}
