// Stands in for the renderer bases of Xamarin.Forms.Platform.Android: a renderer is an Android
// ViewGroup holding the element's native control; no layout engine.
using System;
using System.ComponentModel;
using AView = global::Android.Views.View;
using AButton = global::Android.Widget.Button;
using AEditText = global::Android.Widget.EditText;
using ATextView = global::Android.Widget.TextView;

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }

		public TElement NewElement { get; }
	}

	public interface IVisualElementRenderer : IRegisterable
	{
		VisualElement Element { get; }

		global::Android.Views.ViewGroup ViewGroup { get; }

		void SetElement(VisualElement element);
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid(this Color color)
		{
			int Channel(double v) => (int)(Math.Max(0, Math.Min(1, v)) * 255);
			return global::Android.Graphics.Color.Argb(Channel(color.A), Channel(color.R), Channel(color.G), Channel(color.B));
		}
	}

	public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		protected VisualElementRenderer() : base(Forms.Context)
		{
		}

		public TElement Element { get; private set; }

		VisualElement IVisualElementRenderer.Element => Element;

		public global::Android.Views.ViewGroup ViewGroup => this;

		void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

		public void SetElement(TElement element)
		{
			var old = Element;
			if (old != null)
				old.PropertyChanged -= OnElementPropertyChanged;
			Element = element;
			element.PropertyChanged += OnElementPropertyChanged;
			OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
		{
		}

		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		/// <summary>The one layout pass a shown page gets: measure, then the size of the screen.</summary>
		internal void LayoutPass(int width, int height)
		{
			Measure(MeasureSpec.MakeMeasureSpec(width, global::Android.Views.MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(height, global::Android.Views.MeasureSpecMode.Exactly));
			Layout(0, 0, width, height);
		}
	}

	public class PageRenderer : VisualElementRenderer<Page>
	{
	}

	public class BoxRenderer : VisualElementRenderer<BoxView>
	{
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		public TNativeView Control { get; private set; }

		protected void SetNativeControl(TNativeView control)
		{
			if (Control == control)
				return;
			if (Control != null)
				RemoveView(Control);
			Control = control;
			AddView(control);
		}
	}

	public class ButtonRenderer : ViewRenderer<Button, AButton>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				var button = new AButton(Context);
				button.Tag = this;
				button.SetOnClickListener(ButtonClickListener.Instance);
				SetNativeControl(button);
			}
			Control.Text = Element.Text;
			Control.Enabled = Element.IsEnabled;
		}

		/// <summary>
		/// Only text and enabled state reach the native button in this stub; the Xamarin.Forms
		/// renderer also applies font, colours, borders and image.
		/// </summary>
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == Button.TextProperty.PropertyName)
				Control.Text = Element.Text;
			else if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
				Control.Enabled = Element.IsEnabled;
		}

		class ButtonClickListener : Java.Lang.Object, AView.IOnClickListener
		{
			public static readonly ButtonClickListener Instance = new ButtonClickListener();

			public void OnClick(AView v)
			{
				if (v.Tag is ButtonRenderer renderer)
					renderer.Element.SendClicked();
			}
		}
	}

	public class LabelRenderer : ViewRenderer<Label, ATextView>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
				SetNativeControl(new ATextView(Context));
			Control.Text = Element.Text;
		}

		/// <summary>
		/// Only Text reaches the native view in this stub; the Xamarin.Forms renderer also applies
		/// font, colour and alignment.
		/// </summary>
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == Label.TextProperty.PropertyName)
				Control.Text = Element.Text;
		}
	}

	/// <summary>The native field and the entry keep the same text, whichever side changes it.</summary>
	public class EntryRenderer : ViewRenderer<Entry, AEditText>
	{
		/// <summary>
		/// Only Text is kept in step in this stub; placeholder, keyboard and text colour are not
		/// applied as they are in Xamarin.Forms.
		/// </summary>
		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				SetNativeControl(new AEditText(Context));
				Control.TextChanged += (s, a) => ((IElementController)Element).SetValueFromRenderer(Entry.TextProperty, Control.Text);
			}
			Control.Text = Element.Text;
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == Entry.TextProperty.PropertyName)
				Control.Text = Element.Text;
		}
	}

	/// <summary>The native field shows the chosen item, or the title when none is chosen.</summary>
	public class PickerRenderer : ViewRenderer<Picker, AEditText>
	{
		/// <summary>
		/// No click handler is set in this stub, so touching the field opens no list of items,
		/// unlike the Xamarin.Forms renderer, which shows a dialog.
		/// </summary>
		protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
				SetNativeControl(new AEditText(Context));
			UpdateText();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			UpdateText();
		}

		void UpdateText()
		{
			if (Control != null)
				Control.Text = Element.SelectedIndex >= 0 && Element.SelectedIndex < Element.Items.Count ? Element.Items[Element.SelectedIndex] : Element.Title;
		}
	}
}
