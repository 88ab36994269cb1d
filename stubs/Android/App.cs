// Stand-in for Android's app model (Android.App, Android.Content, Android.OS, Android.Util): activities, dialogs, intents, resources, assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.App
{
	public class Application : Context
	{
		// The app's main thread; the device program sets it. RunOnUiThread and device callbacks post here.
		public static SynchronizationContext SynchronizationContext { get; set; }

		internal static void RunOnMain (Action action)
		{
			var main = SynchronizationContext;
			if (main == null || SynchronizationContext.Current == main)
				action ();
			else
				main.Post (_ => action (), null);
		}
	}

	public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
	}

	public partial class Activity : Context
	{
		ActionBar actionBar;

		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// The request codes of started activities waiting for a result; the device answers them with AnswerRequest.
		readonly List<int> pendingRequests = new List<int> ();

		public ActionBar ActionBar => actionBar ?? (actionBar = new ActionBar ());
		public ScreenOrientation RequestedOrientation { get; set; }
		/// <summary>
		/// Always null in this stub, since nothing sets it; on Android it returns the view that has
		/// focus.
		/// </summary>
		public View CurrentFocus { get; }
		public bool IsFinishing { get; private set; }

		// What the system does to start an activity: runs its OnCreate.
		public void PerformCreate (Bundle savedInstanceState) { OnCreate (savedInstanceState); }

		protected virtual void OnCreate (Bundle savedInstanceState) { }

		// What the system does when the activity ends: runs its OnDestroy.
		public void PerformDestroy () { OnDestroy (); }

		protected virtual void OnDestroy () { }
		public virtual void OnBackPressed () { Finish (); }
		/// <summary>
		/// Only sets IsFinishing here; on Android finishing also closes the activity and later runs
		/// its OnDestroy, which this stub runs only through PerformDestroy.
		/// </summary>
		public virtual void Finish () { IsFinishing = true; }
		public virtual bool OnOptionsItemSelected (IMenuItem item) { return false; }
		public virtual bool OnCreateOptionsMenu (IMenu menu) { return true; }
		public virtual void OnConfigurationChanged (Configuration newConfig) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }

		/// <summary>
		/// Starts no activity here, unlike Android; it only records the request code, and
		/// AnswerRequest answers the recorded codes last in, first out.
		/// </summary>
		public virtual void StartActivityForResult (Intent intent, int requestCode)
		{
			pendingRequests.Add (requestCode);
		}

		// The started activity finishes: the latest pending request gets its result through OnActivityResult.
		public bool AnswerRequest (Result resultCode, Intent data)
		{
			if (pendingRequests.Count == 0)
				return false;
			var requestCode = pendingRequests [pendingRequests.Count - 1];
			pendingRequests.RemoveAt (pendingRequests.Count - 1);
			OnActivityResult (requestCode, resultCode, data);
			return true;
		}

		public void RunOnUiThread (Action action) { Application.RunOnMain (action); }
	}

	public partial class ActionBar : Java.Lang.Object
	{
		// As Android: a drawable id that the app's resources do not hold fails.
		public void SetHomeAsUpIndicator (int resId) { Resources.ResourceFile ("drawable", "Drawable", resId); }
		public void SetIcon (int resId) { Resources.ResourceFile ("drawable", "Drawable", resId); }
	}

	public class AlertDialog : Java.Lang.Object
	{
		// The dialogs on screen, oldest first; the device shows them and answers with Press.
		public static List<AlertDialog> Open { get; } = new List<AlertDialog> ();

		public sealed class Button
		{
			public string Text { get; internal set; }
			public int Which { get; internal set; }
			internal EventHandler<DialogClickEventArgs> Handler;
		}

		public bool IsShowing { get; private set; }
		public string Title { get; private set; }
		public string Message { get; private set; }
		public View View { get; private set; }
		public List<Button> Buttons { get; } = new List<Button> ();

		public void Show ()
		{
			IsShowing = true;
			lock (Open)
				Open.Add (this);
		}

		public void Dismiss ()
		{
			IsShowing = false;
			lock (Open)
				Open.Remove (this);
		}

		public event EventHandler CancelEvent;

		// Back, or a tap outside the dialog: it closes without a button and its cancel handlers run.
		public void Cancel ()
		{
			Dismiss ();
			CancelEvent?.Invoke (this, EventArgs.Empty);
		}

		// A tap on the button with this text: the dialog closes and the button's handler runs.
		public bool Press (string text)
		{
			var button = Buttons.FirstOrDefault (b => b.Text == text);
			if (button == null || !IsShowing)
				return false;
			Dismiss ();
			button.Handler?.Invoke (this, new DialogClickEventArgs ());
			return true;
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog = new AlertDialog ();

			public Builder (Context context) { }

			public Builder SetTitle (string title) { dialog.Title = title; return this; }
			public Builder SetMessage (string message) { dialog.Message = message; return this; }
			public Builder SetView (View view) { dialog.View = view; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton (text, -1, handler); }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton (text, -2, handler); }

			Builder SetButton (string text, int which, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons.RemoveAll (b => b.Which == which);
				dialog.Buttons.Add (new Button { Text = text, Which = which, Handler = handler });
				return this;
			}

			/// <summary>
			/// Gives the same dialog on every call, as Show below does; Android's Builder makes a
			/// new dialog for each Create or Show.
			/// </summary>
			public AlertDialog Create () => dialog;

			public AlertDialog Show ()
			{
				dialog.Show ();
				return dialog;
			}
		}
	}
}

namespace Android.Content
{
	public partial class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";

		Resources resources;
		AssetManager assets;

		public Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Resources Resources => resources ?? (resources = new Resources ());
		public virtual AssetManager Assets => assets ?? (assets = new AssetManager ());

		/// <summary>
		/// Only the input method name gives a service in this stub; every other name gives null,
		/// where Android gives its system services.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			return name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager () : null;
		}
	}

	public class DialogClickEventArgs : EventArgs { }

	public class Intent : Java.Lang.Object
	{
		public Intent () { }
		/// <summary>
		/// The context, type and action are ignored here; an Android Intent keeps them to pick the
		/// activity it starts.
		/// </summary>
		public Intent (Context packageContext, Type type) { }
		public Intent (string action) { }

		public Bundle Extras { get; } = new Bundle ();

		public Intent PutExtra (string name, string value) { Extras.PutString (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Extras.PutBoolean (name, value); return this; }
		public Intent PutExtra (string name, IParcelable value) { Extras.PutParcelable (name, value); return this; }
		public IParcelable GetParcelableExtra (string name) { return Extras.GetParcelable (name); }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

	[Flags]
	public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }
}

namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object { }

	public class AssetManager : Java.Lang.Object
	{
		/// <summary>
		/// Reads from an Assets folder beside the program on disk, not from the app's package as
		/// Android does.
		/// </summary>
		public Stream Open (string fileName)
		{
			return File.OpenRead (Path.Combine (AppContext.BaseDirectory, "Assets", fileName));
		}
	}

	public class Resources : Java.Lang.Object
	{
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();

		/// <summary>
		/// Only checks that the drawable's file exists, and for an animation-list each frame's
		/// file, then gives an empty Drawable or AnimationDrawable; Android decodes the file into
		/// the drawable.
		/// </summary>
		public Drawable GetDrawable (int id)
		{
			var file = ResourceFile ("drawable", "Drawable", id);
			if (Path.GetExtension (file) == ".xml" && XDocument.Load (file).Root.Name.LocalName == "animation-list") {
				// As Android: each frame is one of the app's drawables.
				foreach (var frame in XDocument.Load (file).Root.Elements ().Select (e => (string) e.Attribute (Xml.Android + "drawable")))
					ResourceFile ("drawable", "Drawable", IdOf ("Drawable", frame.Substring (frame.IndexOf ('/') + 1)));
				return new AnimationDrawable ();
			}
			return new Drawable ();
		}

		// The app's resource designer (the class its [assembly: ResourceDesigner(IsApplication = true)] names).
		internal static Type Designer ()
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
				foreach (var ca in a.GetCustomAttributes<ResourceDesignerAttribute> ())
					if (ca.IsApplication && a.GetType (ca.FullName) is Type t)
						return t;
			throw new Resources.NotFoundException ("No application resource designer is loaded");
		}

		internal static string NameOf (string kind, int id)
		{
			var nested = Designer ().GetNestedType (kind) ?? throw new NotFoundException ("No " + kind + " resources");
			var field = nested.GetFields (BindingFlags.Public | BindingFlags.Static).FirstOrDefault (f => f.FieldType == typeof (int) && (int) f.GetValue (null) == id);
			return field?.Name ?? throw new NotFoundException (kind + " resource ID #0x" + id.ToString ("x"));
		}

		internal static int IdOf (string kind, string name)
		{
			var field = Designer ().GetNestedType (kind)?.GetField (name, BindingFlags.Public | BindingFlags.Static);
			return field == null ? throw new NotFoundException (kind + " resource " + name) : (int) field.GetValue (null);
		}

		internal static string ResourceFile (string folder, string kind, int id)
		{
			var name = NameOf (kind, id);
			var dir = Path.Combine (AppContext.BaseDirectory, "Resources", folder);
			var file = Directory.Exists (dir) ? Directory.GetFiles (dir, name + ".*").FirstOrDefault () : null;
			return file ?? throw new NotFoundException ("Resources/" + folder + "/" + name);
		}

		public class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message) { }
		}
	}

	static class Xml
	{
		public static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";
	}
}

namespace Android.OS
{
	public interface IParcelable : IJavaObject { }

	public interface IBinder : IJavaObject { }

	public class Binder : Java.Lang.Object, IBinder { }

	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle () { }
		protected Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		object Get (string key) { return values.TryGetValue (key, out var v) ? v : null; }

		public void PutString (string key, string value) { values [key] = value; }
		public void PutBoolean (string key, bool value) { values [key] = value; }
		public void PutParcelable (string key, IParcelable value) { values [key] = value; }
		public IParcelable GetParcelable (string key) { return Get (key) as IParcelable; }
		public void PutStringArrayList (string key, IList<string> value) { values [key] = value; }
		public IList<string> GetStringArrayList (string key) { return Get (key) as IList<string>; }
		public void PutFloatArray (string key, float[] value) { values [key] = value; }
		public float[] GetFloatArray (string key) { return Get (key) as float[]; }
	}

	public static class Build
	{
		/// <summary>
		/// Fixed values here, unlike Android, where they describe the device the app runs on.
		/// </summary>
		public static string Model => "Stand-in";

		public static class VERSION
		{
			public static string Release => "4.4";
			public static string Sdk => "19";
		}
	}
}

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject { }

	// A fixed phone screen: 1080 x 1920 pixels at 420 dpi.
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; } = 1080;
		public int HeightPixels { get; } = 1920;
		public float Xdpi { get; } = 420;
		public float Ydpi { get; } = 420;
	}
}

namespace Android.Hardware.Display
{
	public class DisplayManager : Java.Lang.Object { }
}
