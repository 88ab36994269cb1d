/*
 * Draws PieChartView onto a recording Canvas and checks the DrawArc and DrawText calls it makes.
 * Draw fills the view's values directly, lays the view out at 400 by 300 and draws it once, so its
 * centre is (200, 150). Arc rounds the start and sweep to two places and reads the paint colour as
 * ARGB, which keeps float noise out of the comparisons.
 */
using System.Linq;
using Android.Graphics;
using branebex.Android;
using Xunit;

/// <summary>The reports' pie chart (PieChartView): slice angles, colours and labels as drawn on the canvas.</summary>
[Collection("Device")]
public class PieChartTests
{
	static (DrawOp[] arcs, DrawOp[] texts) Draw(params float[] values)
	{
		var view = new PieChartView(new Android.App.Activity(), null);
		// The values are fractions of the whole, and their order is the order of the green, orange
		// and red slices.
		values.CopyTo(view.values, 0);
		view.Layout(0, 0, 400, 300);
		var canvas = new Canvas();
		view.Draw(canvas);
		return (canvas.Ops.Where(op => op.Name == "DrawArc").ToArray(), canvas.Ops.Where(op => op.Name == "DrawText").ToArray());
	}

	static (double start, double sweep, int color) Arc(DrawOp op) => (System.Math.Round((float)op.Args[1], 2), System.Math.Round((float)op.Args[2], 2), op.Color.ToArgb());

	[Fact]
	public void Slices_run_clockwise_from_the_top_in_green_orange_red_with_rounded_percent_labels_at_their_middles()
	{
		var (arcs, texts) = Draw(0.5f, 0.25f, 0.25f);

		// The slices start at -90° (the top) and run clockwise: 0.5 gives 180° and each 0.25 gives
		// 90°.
		Assert.Equal(new[] { (-90d, 180d, unchecked((int)0xFF20B55F)), (90d, 90d, unchecked((int)0xFFFF7519)), (180d, 90d, unchecked((int)0xFFE80033)) }, arcs.Select(Arc));
		Assert.Equal(new[] { "50%", "25%", "25%" }, texts.Select(t => (string)t.Args[0]));
		// Centre (200, 150): the first label sits right of it, the second below left, the third above left.
		var at = texts.Select(t => ((float)t.Args[1], (float)t.Args[2])).ToArray();
		Assert.True(at[0].Item1 > 200 && at[0].Item2 > 150 && at[0].Item2 < 200, "first label " + at[0]);
		Assert.True(at[1].Item1 < 200 && at[1].Item2 > 150, "second label " + at[1]);
		Assert.True(at[2].Item1 < 200 && at[2].Item2 < 150, "third label " + at[2]);

		(arcs, texts) = Draw(2 / 3f, 0, 1 / 3f);
		// A zero value draws no arc and no label, so the third slice starts where the first ends:
		// -90 + 240 = 150.
		Assert.Equal(new[] { (-90d, 240d), (150d, 120d) }, arcs.Select(a => (Arc(a).start, Arc(a).sweep)));
		Assert.Equal(new[] { "67%", "33%" }, texts.Select(t => (string)t.Args[0]));
	}

	[Fact]
	public void One_slice_fills_the_circle_with_its_label_centred_and_no_slice_draws_a_white_disc_without_labels()
	{
		var (arcs, texts) = Draw(0, 1, 0);
		// A single value of 1 sweeps the full 360° in that slice's colour, orange.
		Assert.Equal((-90d, 360d, unchecked((int)0xFFFF7519)), Arc(Assert.Single(arcs)));
		var label = Assert.Single(texts);
		Assert.Equal("100%", label.Args[0]);
		Assert.InRange((float)label.Args[1], 150, 200);
		// The only label sits near the centre instead of at a slice's middle.
		Assert.InRange((float)label.Args[2], 150, 180);

		(arcs, texts) = Draw(0, 0, 0);
		var disc = Arc(Assert.Single(arcs));
		// With all values at zero, one arc is drawn in colour -1, which is opaque white as ARGB.
		Assert.Equal((-90d, -1), (disc.start, disc.color));
		Assert.True(disc.sweep >= 360);
		Assert.Empty(texts);
	}
}
