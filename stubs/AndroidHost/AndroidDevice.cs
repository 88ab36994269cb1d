// Stands in for the Android device: launches the app's launcher activity on a main thread, shows its
// screen as text, and plays the user's touches, the camera, the microphone and the touch screen.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Graphics;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

namespace AndroidHost
{
	/// <summary>
	/// Stands in for a phone driven by one-line text commands instead of a person and sensors. Each
	/// command runs on the MainLoop thread, then the device waits for that thread to go quiet and
	/// answers with the screen as text rather than pixels.
	/// </summary>
	public sealed class AndroidDevice : IDisposable
	{
		int _urisShown;

		AndroidDevice(MainLoop main) => Main = main;

		public MainLoop Main { get; }

		public Activity Activity { get; private set; }

		/// <summary>How long the device waits for the app to settle after a command (longer than the app's 70 s network timeout).</summary>
		public TimeSpan Patience { get; } = TimeSpan.FromSeconds(75);

		/// <summary>Starts the activity marked MainLauncher = true, as Android does when the app's icon is tapped.</summary>
		public static AndroidDevice Start()
		{
			// The phone's locale.
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
			var device = new AndroidDevice(new MainLoop());
			Android.App.Application.SynchronizationContext = device.Main;
			lock (AlertDialog.Open)
				AlertDialog.Open.Clear();
			lock (AndroidPlatformServices.OpenedUris)
				AndroidPlatformServices.OpenedUris.Clear();
			var launcher = LauncherActivity();
			device.Main.Send(_ => {
				device.Activity = (Activity)Activator.CreateInstance(launcher);
				device.Activity.PerformCreate(null);
			}, null);
			device.WaitIdle();
			return device;
		}

		/// <summary>
		/// Android finds the launcher activity in the installed app's manifest. Here it is the
		/// first MainLauncher activity found in the DLLs beside the host, in the order
		/// Directory.GetFiles returns them.
		/// </summary>
		static Type LauncherActivity()
		{
			foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
			{
				Assembly assembly;
				try { assembly = Assembly.Load(AssemblyName.GetAssemblyName(file)); }
				catch (Exception) { continue; }
				if (!assembly.GetReferencedAssemblies().Any(a => a.Name == "Android"))
					continue;
				var type = assembly.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
				if (type != null)
					return type;
			}
			throw new InvalidOperationException("No activity is marked MainLauncher = true");
		}

		/// <summary>Switches the phone off: its main thread ends and is no longer the app's.</summary>
		public void Dispose()
		{
			Main.Send(_ => Activity.PerformDestroy(), null);
			if (Android.App.Application.SynchronizationContext == Main)
				Android.App.Application.SynchronizationContext = null;
			Main.Stop();
		}

		public void WaitIdle() => Main.WaitIdle(() => Dialogs().Length > 0, Patience);

		static AlertDialog[] Dialogs()
		{
			lock (AlertDialog.Open)
				return AlertDialog.Open.ToArray();
		}

		Platform Platform => (Activity as AndroidActivity)?.Platform;

		/// <summary>The innermost page on screen.</summary>
		public Page Page => Platform?.Shown.LastOrDefault();

		/// <summary>Runs one command as the user or a sensor, waits for the app to settle and answers with the screen.</summary>
		public string Do(string line)
		{
			line = line.Trim();
			var space = line.IndexOf(' ');
			var verb = space < 0 ? line : line.Substring(0, space);
			var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
			string note = null;
			try { Main.Send(_ => note = Run(verb, rest), null); }
			catch (Exception e)
			{
				// On Android an exception out of a touch stops the app; here it is shown and kept.
				lock (Main.Crashes)
					Main.Crashes.Add(e);
				note = "app error: " + e;
			}
			// A person takes a moment after a stroke; the pad's listeners poll it on a timer, whose
			// ticks a busy machine can delay.
			if (verb == "sign")
				System.Threading.Thread.Sleep(1000);
			WaitIdle();
			string screen = null;
			Main.Send(_ => screen = Screen(), null);
			return note == null ? screen : note + "\n" + screen;
		}

		string Run(string verb, string rest)
		{
			var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (verb == "back" && Dialogs().LastOrDefault() is AlertDialog open)
			{
				// As on Android, back cancels the dialog on top.
				open.Cancel();
				return null;
			}
			if (Dialogs().Length > 0 && (verb == "tap" || verb == "type" || verb == "pick" || verb == "up"))
				return "a dialog is open: answer it first";
			switch (verb)
			{
				case "show": return null;
				case "tap": return Tap(rest);
				case "type": return Type(rest);
				case "pick": return Pick(rest);
				case "answer":
					var dialog = Dialogs().LastOrDefault();
					return dialog != null && dialog.Press(rest) ? null : "no dialog button " + rest;
				case "back":
					Activity.OnBackPressed();
					return null;
				case "up":
					Activity.OnOptionsItemSelected(new Android.Views.MenuItem(Android.Resource.Id.Home, Page?.Title));
					return null;
				case "sign":
					var pad = Find<SignaturePad.SignaturePadView>(Elements().OfType<BoxView>());
					if (pad == null)
						return "no signature pad";
					pad.AddStroke(new[] { new PointF(10, 40), new PointF(60, 20), new PointF(120, 50) });
					return null;
				case "card":
					var field = Find<CyviRel.Views.FieldHolder>(Elements().OfType<BoxView>());
					if (field == null || args.Length != 4)
						return field == null ? "no card field" : "card NUMBER MM YY CVV";
					field.SetCard(args[0], args[1], args[2], args[3]);
					return null;
				case "scan":
					if (args.Length != 4 || !int.TryParse(args[1], out var month) || !int.TryParse(args[2], out var year))
						return "scan NUMBER MM YYYY CVV";
					var intent = new Android.Content.Intent();
					intent.PutExtra(Card.IO.CardIOActivity.ExtraScanResult, new Card.IO.CreditCard(args[0], month, year, args[3]));
					return Activity.AnswerRequest(Result.Ok, intent) ? null : "the camera is not scanning";
				case "say":
					return Android.Speech.SpeechRecognizer.Hear(rest) ? null : "the microphone is not listening";
				default:
					return "commands: tap TEXT, type FIELD TEXT, pick PICKER ITEM, answer BUTTON, back, up, sign, card NUMBER MM YY CVV, scan NUMBER MM YYYY CVV, say WORDS, show, quit";
			}
		}

		string Tap(string text)
		{
			var button = Elements().OfType<Xamarin.Forms.Button>().FirstOrDefault(b => ButtonText(b) == text);
			if (button != null)
			{
				var native = (Platform.GetRenderer(button) as ButtonRenderer)?.Control;
				if (native == null)
					return "no native button for " + text;
				// A tap is a Down followed at once by an Up, sent straight to the native button
				// with no position and no time between them. On a device, a touch carries screen
				// coordinates and the window routes it down the view hierarchy.
				native.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
				native.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up));
				return null;
			}
			var item = ToolbarItems().FirstOrDefault(t => t.Text == text);
			if (item != null)
			{
				((IMenuItemController)item).Activate();
				return null;
			}
			var tabs = Platform.Shown.OfType<TabbedPage>().LastOrDefault();
			var tab = tabs?.Children.FirstOrDefault(p => p.Title == text);
			if (tab != null)
			{
				tabs.CurrentPage = tab;
				return null;
			}
			return "nothing to tap: " + text;
		}

		string Type(string rest)
		{
			foreach (var entry in Elements().OfType<Entry>().OrderByDescending(e => (e.Placeholder ?? "").Length))
			{
				var field = entry.Placeholder ?? "";
				if (rest == field || rest.StartsWith(field + " "))
				{
					var text = rest.Substring(field.Length).TrimStart();
					// The whole text is replaced in one step. On a device, the keyboard would
					// enter it through an input method, and could add to what the field already
					// holds.
					var native = (Platform.GetRenderer(entry) as EntryRenderer)?.Control;
					if (native != null)
						native.Text = text;
					else
						entry.Text = text;
					return null;
				}
			}
			return "no field: " + rest;
		}

		string Pick(string rest)
		{
			var pickers = Elements().OfType<Picker>().ToList();
			foreach (var picker in pickers)
				for (int i = 0; i < picker.Items.Count; i++)
				{
					var item = picker.Items[i];
					var name = rest.EndsWith(item) ? rest.Substring(0, rest.Length - item.Length).Trim() : null;
					if (name != null && (name == "" || name == picker.Title || pickers.Count == 1))
					{
						picker.SelectedIndex = i;
						return null;
					}
				}
			return "nothing to pick: " + rest;
		}

		IEnumerable<ToolbarItem> ToolbarItems() => Platform.Shown.SelectMany(p => p.ToolbarItems);

		/// <summary>The visible elements of the innermost page, in order.</summary>
		IEnumerable<Element> Elements()
		{
			var page = Page;
			return page == null ? Enumerable.Empty<Element>() : Visible(page);
		}

		static IEnumerable<Element> Visible(Element element)
		{
			if (element is VisualElement v && !v.IsVisible)
				yield break;
			yield return element;
			foreach (var child in ((IElementController)element).LogicalChildren)
				if (!(child is Page))
					foreach (var e in Visible(child))
						yield return e;
		}

		/// <summary>A button's text; for a picture button its image, else its kind.</summary>
		static string ButtonText(Xamarin.Forms.Button b) => !string.IsNullOrEmpty(b.Text) ? b.Text : (b.ImageSource as FileImageSource)?.File ?? b.GetType().Name;

		/// <summary>The first native view of type T under the renderers of these elements.</summary>
		static T Find<T>(IEnumerable<Element> elements) where T : AView
		{
			foreach (var e in elements.OfType<VisualElement>())
				if (Platform.GetRenderer(e)?.ViewGroup is AView view && Find<T>(view) is T found)
					return found;
			return null;
		}

		static T Find<T>(AView view) where T : AView
		{
			if (view is T t)
				return t;
			if (view is ViewGroup group)
				foreach (var child in group.Children)
					if (Find<T>(child) is T found)
						return found;
			return null;
		}

		/// <summary>What the screen shows: the page, its controls in order, open dialogs and opened links.</summary>
		public string Screen()
		{
			var s = new StringBuilder();
			var page = Page;
			if (Activity.IsFinishing)
				return "(the app has closed)";
			s.AppendLine("== " + page?.Title + " ==");
			var items = ToolbarItems().Select(t => "[" + t.Text + "]").ToList();
			if (items.Count > 0)
				s.AppendLine("toolbar: " + string.Join(" ", items));
			var tabs = Platform.Shown.OfType<TabbedPage>().LastOrDefault();
			if (tabs != null)
				s.AppendLine("tabs: " + string.Join(" ", tabs.Children.Select(p => (p == tabs.CurrentPage ? "*" : "") + "[" + p.Title + "]")));
			foreach (var e in Elements())
			{
				var line = Describe(e);
				if (line != null)
					s.AppendLine("  " + line);
			}
			foreach (var d in Dialogs())
			{
				var text = d.Message ?? (d.View as Android.Widget.TextView)?.Text ?? Find<Android.Widget.TextView>(d.View)?.Text;
				s.AppendLine("dialog: " + d.Title + " | " + text + " | " + string.Join(" ", d.Buttons.Select(b => "[" + b.Text + "]")));
			}
			lock (AndroidPlatformServices.OpenedUris)
			{
				foreach (var uri in AndroidPlatformServices.OpenedUris.Skip(_urisShown))
					s.AppendLine("opened: " + uri);
				_urisShown = AndroidPlatformServices.OpenedUris.Count;
			}
			return s.ToString().TrimEnd();
		}

		static string Describe(Element e)
		{
			var renderer = e is VisualElement v ? Platform.GetRenderer(v) : null;
			switch (e)
			{
				case Label label:
					return string.IsNullOrEmpty(label.Text) ? null : "label: " + label.Text;
				case Entry entry:
					return "entry \"" + entry.Placeholder + "\": " + (entry.IsPassword ? new string('*', (entry.Text ?? "").Length) : entry.Text);
				case Xamarin.Forms.Button button:
					var native = (renderer as ButtonRenderer)?.Control;
					return "button [" + ButtonText(button) + "]" + (native != null && !native.Enabled || native == null && !button.IsEnabled ? " (disabled)" : "");
				case Picker picker:
					return "picker \"" + picker.Title + "\": " + string.Join(" | ", picker.Items.Select((t, i) => i == picker.SelectedIndex ? "*" + t : t));
				case ActivityIndicator busy:
					return busy.IsRunning ? "busy" : null;
				case WebView web:
					return "web page: " + (web.Source as UrlWebViewSource)?.Url;
			}
			if (renderer == null)
				return null;
			if (Find<SignaturePad.SignaturePadView>(renderer.ViewGroup) is SignaturePad.SignaturePadView pad)
				return "signature pad: " + pad.Points.Length + " points";
			if (Find<CyviRel.Views.FieldHolder>(renderer.ViewGroup) is CyviRel.Views.FieldHolder card)
				return "card field: " + card.CardNumber + " " + card.ExprMonth + "/" + card.ExprYear + " " + card.CVV;
			if (e.GetType().Name == "PieChart" && renderer.ViewGroup.ChildCount > 0 && renderer.ViewGroup.GetChildAt(0) is ViewGroup chartLayout && chartLayout.ChildCount > 0)
			{
				var chart = chartLayout.GetChildAt(0);
				// The chart gets a fixed 400 by 400 layout instead of one sized by the screen, and
				// is drawn into a canvas whose recorded operations are read back as text.
				chart.Layout(0, 0, 400, 400);
				var canvas = new Canvas();
				chart.Draw(canvas);
				var drawn = canvas.Ops.Where(op => op.Name == "DrawArc").Select(op => "arc " + op.Args[1] + "+" + op.Args[2] + " " + op.Color)
					.Concat(canvas.Ops.Where(op => op.Name == "DrawText").Select(op => "\"" + op.Args[0] + "\""));
				return "pie chart: " + string.Join(", ", drawn);
			}
			return null;
		}
	}
}
