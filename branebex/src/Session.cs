/*
 * Plain data holder for session values such as token, creation and expiry times, identity and
 * device id, all kept as strings.
 */
namespace branebex
{
	public class Session
	{
		public string Token { get; set; }
		public string Created { get; set; }
		public string Expires { get; set; }
		public string Identity { get; set; }
		public string Success { get; set; }
		public string Message { get; set; }
		public string Email { get; set; }
		public string Channel { get; set; }
		public string DeviceId { get; set; }
	}
}
