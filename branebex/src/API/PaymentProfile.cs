/*
 * Plain data holder that describes one payment option: its Id and display text, an image, an
 * enabled flag, a currency symbol, and Minimum and Maximum amounts held as decimals.
 */
namespace branebex.API
{
	public class PaymentProfile
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public decimal Minimum { get; set; }
		public decimal Maximum { get; set; }
		public bool Enabled { get; set; }
		public string Image { get; set; }
		public string Label { get; set; }
		public string LabelName { get; set; }
		public string CurrencySymbol { get; set; }
	}
}
