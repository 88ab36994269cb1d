/*
 * Plain data holder for a postal address, with each part kept as a settable string.
 */
namespace branebex.API
{
	public class Address
	{
		public string Line1 { get; set; }
		public string Line2 { get; set; }
		public string City { get; set; }
		public string Postal { get; set; }
		public string State { get; set; }
		public string Country { get; set; }
	}
}
