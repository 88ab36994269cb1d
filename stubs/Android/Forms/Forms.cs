// Stands in for Xamarin.Forms.Platform.Android (Forms.Init, Forms.Context, ExportRendererAttribute
// and the platform services): a plain host for Xamarin.Forms on the Android stand-in, no SDK.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}

	public static class Forms
	{
		public static global::Android.Content.Context Context { get; private set; }

		static bool IsInitialized;

		public static void Init(global::Android.App.Activity activity, global::Android.OS.Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			Device.PlatformServices = new AndroidPlatformServices();
			Device.Info = new AndroidDeviceInfo();
			Device.SetIdiom(TargetIdiom.Phone);
			Ticker.SetDefault(new AndroidTicker());
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
			IsInitialized = true;
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	/// <summary>Main thread, timers and links as Android gives them to Xamarin.Forms.</summary>
	public class AndroidPlatformServices : IPlatformServices
	{
		static readonly HashSet<Timer> s_timers = new HashSet<Timer>();

		/// <summary>Links the app opened (Device.OpenUri), for the device to show.</summary>
		public static readonly List<Uri> OpenedUris = new List<Uri>();

		static SynchronizationContext Main => global::Android.App.Application.SynchronizationContext;

		public bool IsInvokeRequired => SynchronizationContext.Current != Main;

		public string RuntimePlatform => Device.Android;

		/// <summary>
		/// Always Light in this stub; Xamarin.Forms on Android follows the device's night mode.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread(Action action) => Main.Post(_ => action(), null);

		public Ticker CreateTicker() => new AndroidTicker();

		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

		public string GetHash(string input) => GetMD5Hash(input);

		public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Title: return 24;
				case NamedSize.Caption: return 12;
				default: return 16;
			}
		}

		public Color GetNamedColor(string name) => Color.Default;

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);

		/// <summary>
		/// Throws in this stub; Xamarin.Forms on Android returns the app's isolated storage.
		/// </summary>
		public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

		/// <summary>
		/// No activity is started in this stub, unlike Xamarin.Forms on Android.
		/// </summary>
		public void OpenUriAction(Uri uri)
		{
			lock (OpenedUris)
				OpenedUris.Add(uri);
		}

		/// <summary>Runs callback on the main thread every interval until it returns false.</summary>
		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer(_ => BeginInvokeOnMainThread(() => {
				if (callback())
					timer.Change(interval, Timeout.InfiniteTimeSpan);
				else
					lock (s_timers) { s_timers.Remove(timer); timer.Dispose(); }
			}));
			lock (s_timers)
				s_timers.Add(timer);
			timer.Change(interval, Timeout.InfiniteTimeSpan);
		}

		public void QuitApplication()
		{
		}

		/// <summary>
		/// Always 0 by 0 in this stub; Xamarin.Forms on Android measures the element's native view.
		/// </summary>
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));
	}

	/// <summary>Animation frames, posted to the main thread.</summary>
	class AndroidTicker : Ticker
	{
		Timer _timer;

		protected override void EnableTimer() => _timer = new Timer(_ => Device.BeginInvokeOnMainThread(() => SendSignals()), null, 16, 16);

		protected override void DisableTimer()
		{
			_timer?.Dispose();
			_timer = null;
		}
	}

	/// <summary>
	/// Fixed sizes in this stub, a 1080 by 1920 screen at scale 3; Xamarin.Forms on Android reads
	/// the display's metrics.
	/// </summary>
	class AndroidDeviceInfo : DeviceInfo
	{
		public override Size PixelScreenSize => new Size(1080, 1920);

		public override Size ScaledScreenSize => new Size(360, 640);

		public override double ScalingFactor => 3;
	}
}
