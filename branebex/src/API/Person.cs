/*
 * Plain data holder for a payer's contact details, with the billing address held as a nested
 * Address object.
 */
namespace branebex.API
{
	public class Person
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string FullName { get; set; }
		public string Email { get; set; }
		public Address BillingAddress { get; set; }
		public string PhoneNumber { get; set; }
		public string Company { get; set; }
	}
}
