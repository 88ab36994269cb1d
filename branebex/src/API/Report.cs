/*
 * Plain data holder for a decimal total and paid, declined and refunded counts.
 */
namespace branebex.API
{
	public class Report
	{
		public decimal Total { get; set; }

		public int Paid { get; set; }

		public int Declined { get; set; }

		public int Refunded { get; set; }
	}
}
