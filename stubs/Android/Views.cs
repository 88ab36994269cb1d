// Stand-in for Android's view system (Android.Views, Android.Widget, Android.Text): views keep what is read back from them (text, listeners, Enabled/Clickable, ids, tags); layouts inflate from the app's Resources/layout files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	/// <summary>
	/// Imitates Android's view, widget and text classes so that views can be built, touched,
	/// clicked, laid out and inflated. Each view keeps what the code reads back from it.
	/// </summary>
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

	public class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (MotionEventActions action) { Action = action; }
		public MotionEventActions Action { get; }
	}

	public interface IMenu : IJavaObject { }

	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		Java.Lang.ICharSequence TitleFormatted { get; }
	}

	// A menu item as the action bar hands it to OnOptionsItemSelected (the home item has Android.Resource.Id.Home).
	public class MenuItem : Java.Lang.Object, IMenuItem
	{
		public MenuItem (int itemId, string title)
		{
			ItemId = itemId;
			TitleFormatted = title == null ? null : new Java.Lang.String (title);
		}

		public int ItemId { get; }
		public Java.Lang.ICharSequence TitleFormatted { get; }
	}

	public partial class View : Java.Lang.Object
	{
		public interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public static class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) { return (size & 0x3fffffff) | (int) mode; }
		}

		IOnClickListener clickListener;
		IOnTouchListener touchListener;
		readonly IBinder windowToken = new Binder ();

		public View (Context context) { Context = context; }
		public View (Context context, IAttributeSet attrs) { Context = context; }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; private set; }
		public Resources Resources => Context?.Resources;
		public int Id { get; set; } = -1;
		public Java.Lang.Object Tag { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public ViewGroup Parent { get; internal set; }
		public IBinder WindowToken => windowToken;

		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;

		/// <summary>
		/// Padding is ignored in this stub, unlike Android, which stores it and applies it in
		/// layout.
		/// </summary>
		public void SetPadding (int left, int top, int right, int bottom) { }

		public virtual void SetBackgroundColor (Color color) { }
		// As Android: a drawable id that the app's resources do not hold fails.
		public virtual void SetBackgroundResource (int resid) { Resources.ResourceFile ("drawable", "Drawable", resid); }
		public virtual void SetBackgroundDrawable (Drawable background) { }
		public void SetFitsSystemWindows (bool fitSystemWindows) { }

		public void SetOnClickListener (IOnClickListener l)
		{
			clickListener = l;
			if (l != null)
				Clickable = true;
		}

		public void SetOnTouchListener (IOnTouchListener l) { touchListener = l; }

		// A click reaches the listener only on an enabled, clickable view.
		public virtual bool PerformClick ()
		{
			// Android's own performClick calls a set listener without checking Enabled or
			// Clickable.
			if (!Enabled || !Clickable)
				return false;
			clickListener?.OnClick (this);
			return clickListener != null;
		}

		// A touch: the touch listener sees it first; a lifted finger not consumed there clicks.
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (Enabled && touchListener != null && touchListener.OnTouch (this, e))
				return true;
			return OnTouchEvent (e);
		}

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			if (e.Action == MotionEventActions.Up)
				return PerformClick ();
			return Enabled && Clickable;
		}

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) { OnMeasure (widthMeasureSpec, heightMeasureSpec); }

		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) { }

		public void Layout (int l, int t, int r, int b)
		{
			int oldw = Width, oldh = Height;
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l; Top = t; Right = r; Bottom = b;
			if (Width != oldw || Height != oldh)
				OnSizeChanged (Width, Height, oldw, oldh);
			OnLayout (changed, l, t, r, b);
		}

		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }

		public virtual void Draw (Canvas canvas) { OnDraw (canvas); }
		protected virtual void OnDraw (Canvas canvas) { }

		public View FindViewById (int id)
		{
			if (Id == id)
				return this;
			if (this is ViewGroup g)
				foreach (var child in g.Children) {
					var found = child.FindViewById (id);
					if (found != null)
						return found;
				}
			return null;
		}

		public T FindViewById<T> (int id) where T : View { return (T) FindViewById (id); }
	}

	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = int.MinValue }

	public partial class ViewGroup : View
	{
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			/// <summary>
			/// The width and height are dropped in this stub, while Android keeps them on the
			/// params.
			/// </summary>
			public LayoutParams (int width, int height) { }
		}

		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IReadOnlyList<View> Children => children;
		public int ChildCount => children.Count;
		public View GetChildAt (int index) { return children [index]; }

		public virtual void AddView (View child, LayoutParams @params) { AddView (child); }

		public virtual void AddView (View child)
		{
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent.");
			child.Parent = this;
			children.Add (child);
		}

		public virtual void RemoveView (View view)
		{
			if (children.Remove (view))
				view.Parent = null;
		}

		public virtual void ChildDrawableStateChanged (View child) { }

		/// <summary>
		/// Every child gets the group's full area, from 0,0 to its width and height. In Android,
		/// onLayout is abstract on ViewGroup, and each layout class places its own children.
		/// </summary>
		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			foreach (var child in children)
				child.Layout (0, 0, r - l, b - t);
		}

		public override void Draw (Canvas canvas)
		{
			base.Draw (canvas);
			foreach (var child in children)
				if (child.Visibility == ViewStates.Visible)
					child.Draw (canvas);
		}
	}

	// Builds views from the app's layout files (Resources/layout/NAME.axml or .xml beside the program).
	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;

		LayoutInflater (Context context) { this.context = context; }

		public static LayoutInflater From (Context context) { return new LayoutInflater (context); }

		public View Inflate (int resource, ViewGroup root)
		{
			var view = Build (XDocument.Load (Resources.ResourceFile ("layout", "Layout", resource)).Root);
			if (root == null)
				return view;
			root.AddView (view);
			return root;
		}

		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		// The app's layouts hold a TextView with an id.
		View Build (XElement e)
		{
			// Any element other than TextView throws in this stub, whereas Android inflates any
			// view class named in a layout.
			if (e.Name.LocalName != "TextView")
				throw new InflateException ("Binary XML: Error inflating class " + e.Name.LocalName);
			var view = new Android.Widget.TextView (context);
			var id = (string) e.Attribute (android + "id");
			if (id != null)
				view.Id = Resources.IdOf ("Id", id.Substring (id.IndexOf ('/') + 1));
			return view;
		}
	}

	public class InflateException : Exception
	{
		public InflateException (string message) : base (message) { }
	}
}

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

	public interface IInputConnection : IJavaObject { }

	public class InputConnectionWrapper : Java.Lang.Object, IInputConnection
	{
		protected InputConnectionWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class InputMethodManager : Java.Lang.Object
	{
		/// <summary>
		/// Always false in this stub, unlike Android, which returns true when the request to hide
		/// the keyboard is made.
		/// </summary>
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return false; }
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object { }
}

namespace Android.Text
{
	public interface IEditable : Java.Lang.ICharSequence { }

	public class TextChangedEventArgs : EventArgs { }
}

namespace Android.Widget
{
	using Android.Text;
	using Android.Views;

	public partial class TextView : View
	{
		string text = "";

		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public string Text {
			get => text;
			// TextChanged fires only when the text differs, whereas Android reports text changes
			// on each setText, even an equal one.
			set {
				var old = text;
				text = value ?? "";
				if (old != text)
					TextChanged?.Invoke (this, new TextChangedEventArgs ());
			}
		}

		public float TextSize { get; set; } = 14;
		public Typeface Typeface { get; set; }
		public PaintFlags PaintFlags { get; set; }

		public void SetTextColor (Color color) { }
		public void SetHorizontallyScrolling (bool whether) { }
		public void SetHeight (int pixels) { }
	}

	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context) { Clickable = true; }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class Button : TextView
	{
		public Button (Context context) : base (context) { Clickable = true; }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class ImageView : View
	{
		public sealed class ScaleType : Java.Lang.Object
		{
			ScaleType () { }
			public static ScaleType FitXy { get; } = new ScaleType ();
		}

		public ImageView (Context context) : base (context) { }

		public void SetImageDrawable (Drawable drawable) { }
		public void SetScaleType (ScaleType scaleType) { }
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}

		public RelativeLayout (Context context) : base (context) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class Toast : Java.Lang.Object
	{
		protected Toast (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android
{
	public static class Resource
	{
		public static class Id
		{
			public const int Home = 16908332;
		}
	}
}
