/*
 * Generic result wrapper that pairs a success flag, a timeout flag, an HTTP status and an error
 * message with a typed Value.
 */
using System.Net;

namespace branebex.API
{
	public class Response<T>
	{
		public bool Success { get; set; }
		public bool DidTimeOut { get; set; }
		public HttpStatusCode HttpStatusCode { get; set; }
		public string ErrorMessage { get; set; }
		public T Value { get; set; }
	}
}
