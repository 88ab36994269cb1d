/*
 * Draws a three-slice pie chart for the shared PieChart element. The renderer wraps a PieChartView
 * in a transparent RelativeLayout and registers itself as the element's Datasource, so shared code
 * sets slice shares through SetChartComponentValue. On each draw the view paints a gray circle
 * bitmap as a backdrop. It then draws the positive slices clockwise from the top in green, orange
 * and red, and finally a white percentage label for each positive slice.
 */
using System;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using branebex;
using branebex.Android;
using System.Linq;

using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;
using Android.Util;


using branebex.UI;

[assembly: ExportRenderer (typeof(PieChart), typeof(PieChartRenderer))]
namespace branebex.Android
{
	public class PieChartRenderer : ViewRenderer<PieChart, global::Android.Widget.RelativeLayout>, PieChartDatasource
	{
		private PieChartView _pieChartView;

		/// <summary>
		/// Writes straight into the view's array. The index must be 0 to 2 or the access throws,
		/// and the change shows only at the view's next draw.
		/// </summary>
		public void SetChartComponentValue(int index, float value)
		{
			_pieChartView.values[index] = value;
		}

		protected override void OnElementChanged (ElementChangedEventArgs<PieChart> e)
		{
			base.OnElementChanged (e);

			if (e.OldElement == null) {
				// Subscribe

				var element = this.Element;
				element.Datasource = this;

				_pieChartView = new PieChartView (Context, null);
				_pieChartView.SetBackgroundColor (global::Android.Graphics.Color.Argb(0, 0, 0, 0));
				var container = new global::Android.Widget.RelativeLayout (Context);
				container.AddView (_pieChartView);
				SetNativeControl (container);
			}
		}
	}

	public class PieChartView : global::Android.Views.View
	{
		private Paint _piePaint;
		private Paint _textPaint;

		private Bitmap bm;

		public PieChartView(global::Android.Content.Context context, IAttributeSet attrs) : base(context, attrs)
		{
			_piePaint = new Paint (PaintFlags.AntiAlias);
			_piePaint.SetStyle (Paint.Style.Fill);

			_textPaint = new Paint (PaintFlags.AntiAlias);
			_textPaint.Color = global::Android.Graphics.Color.White;
	
			var font = Typeface.CreateFromAsset (base.Context.Assets, "Lato-Black.ttf");
			_textPaint.SetTypeface (font);
			_textPaint.TextSize = ( 35 );            

			bm = BitmapFactory.DecodeResource (base.Context.Resources, Resource.Drawable.CircleGray);
										
		}

		/// <summary>
		/// Each entry is a fraction of a full turn, so 0.25 fills a quarter circle. Entries that
		/// are zero or below get no slice and no label.
		/// </summary>
		public float[] values = new float[3]; 

		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure (widthMeasureSpec, heightMeasureSpec);            
		}            

		protected override void OnDraw (Canvas canvas)
		{
			base.OnDraw (canvas);

			// Example: a 200 by 100 view gives a center of (100, 50) and a radius of min(186, 86)
			// / 2 = 43.
			var centerX = Width / 2;
			var centerY = Height / 2;

			System.Drawing.SizeF offset = new System.Drawing.SizeF (7, 7);
			var radius = Math.Min (Width - 2 * offset.Width, Height - 2 * offset.Height) / 2;

			var pieRect = new RectF(centerX - radius, centerY - radius, centerX + radius, centerY + radius);

			// The bitmap is scaled into a square 7 pixels larger than the pie on every side, which
			// leaves a gray ring around the slices.
			canvas.DrawBitmap ( bm, new global::Android.Graphics.Rect(0,0,bm.Width, bm.Height), 
				new global::Android.Graphics.Rect( (int)(centerX - radius - offset.Width), (int)(centerY - radius - offset.Height), 
					(int)(centerX + radius + offset.Width ), (int)(centerY + radius + offset.Height) ), new Paint() );

			var colors = new global::Android.Graphics.Color[3]{ 
				global::Android.Graphics.Color.Rgb( (int)(branebex.UI.Color.AppLegendGreen.R*255), (int)(branebex.UI.Color.AppLegendGreen.G*255), (int)(branebex.UI.Color.AppLegendGreen.B*255) ), 
				global::Android.Graphics.Color.Rgb( (int)(branebex.UI.Color.AppLegendOrange.R*255), (int)(branebex.UI.Color.AppLegendOrange.G*255), (int)(branebex.UI.Color.AppLegendOrange.B*255) ), 
				global::Android.Graphics.Color.Rgb( (int)(branebex.UI.Color.AppLegendRed.R*255), (int)(branebex.UI.Color.AppLegendRed.G*255), (int)(branebex.UI.Color.AppLegendRed.B*255) ), 
			};

			var valueCount = 0;
			for (int i = 0; i < 3; i++)
			{
				if (values[i] > 0)
					valueCount++;
			}
			
			// With no positive value the pie is painted white. The sweep here works out far above
			// 360 degrees, and DrawArc draws that as a complete oval.
			if (valueCount == 0) {
				float prev = 0;
				float prevAngle = (float)(prev * 2 * Math.PI);
				float curr = (float)(0.999999999 * 2 * Math.PI);
				float currAngle = (float)(curr * 2 * Math.PI);
				_piePaint.Color = global::Android.Graphics.Color.White;
				canvas.DrawArc(pieRect, toDeg(prevAngle) - 90, toDeg(currAngle - prevAngle), true, _piePaint);
			}
			
			// Each slice runs from the sum of earlier values to the sum that includes itself, and
			// the -90 puts angle 0 at the top. Example: values 0.5, 0.25, 0.25 give arcs starting
			// at -90, 90 and 180 degrees with sweeps of 180, 90 and 90.
			for (int i = 0; i < 3; i++)
			{
				if (values[i] > 0)
				{
					float prev = 0;
					for (int j = 0; j < i; j++) prev += values[j];
					float prevAngle = (float)(prev * 2 * Math.PI);
					
					float curr = 0;
					for (int j = i; j >= 0; j--) curr += values[j];
					float currAngle = (float)(curr * 2 * Math.PI);

					_piePaint.Color = colors[i];

					canvas.DrawArc(pieRect, toDeg(prevAngle) - 90, toDeg(currAngle - prevAngle), true, _piePaint);
				}
			}

			// Labels sit at three quarters of the radius, on each slice's middle angle. The angle
			// is in radians and uses the same quarter-turn shift as the arcs.
			var textRadius = radius * 0.75f; 
			for (int i = 0; i < 3; i++)
			{
				if (values[i] > 0)
				{
					float prev = 0;
					for (int j = 0; j < i; j++) prev += values[j];
					float prevAngle = (float)(prev * 2 * Math.PI - Math.PI / 2);
					
					float curr = 0;
					for (int j = i; j >= 0; j--) curr += values[j];
					float currAngle = (float)(curr * 2 * Math.PI - Math.PI / 2);
					
					float angle = (prevAngle + currAngle) / 2;

					float centerTextX = centerX + (float)(textRadius * Math.Cos(angle));
					float centerTextY = centerY + (float)(textRadius * Math.Sin(angle));

					// When only one slice is positive, its label goes to the center.
					if (valueCount == 1)
					{
						centerTextX = centerX;
						centerTextY = centerY;
					}


					// Shares are rounded to whole percents, so 0.254 gives "25%".
					var valueString = String.Format( "{0:N0}%", Convert.ToInt32( Math.Round ( values[i] * 100 ) ) );

					global::Android.Graphics.Rect textBounds = new global::Android.Graphics.Rect ();
					_textPaint.GetTextBounds (valueString, 0, valueString.Length, textBounds);

					// Text is drawn from its baseline, so shifting left by half its width and down
					// by half its height centers it on the point.
					centerTextX = (float)(centerTextX - textBounds.Width () / 2.0);
					centerTextY = (float)(centerTextY + textBounds.Height () / 2.0);

					canvas.DrawText(valueString, centerTextX, centerTextY, _textPaint);
				}
			}
		}

		private float toDeg(float angle) {
			return (float)(angle * 180 / Math.PI);
		}

		private float toRad(float angle) {
			return (float)(Math.PI * angle / 180);
		}
	}

}
