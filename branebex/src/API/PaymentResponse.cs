/*
 * Plain data holder for a payment outcome: a success flag, a message, a code and an order number.
 */
namespace branebex.API
{
	public class PaymentResponse
	{
		public bool Success { get; set; }
		public string Message { get; set; }
		public int Code { get; set; }
		public long OrderNumber { get; set; }
	}
}
