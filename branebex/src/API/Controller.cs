/*
 * Sends JSON requests to the service rooted at Config.kAPIRoot and turns each outcome into a
 * Response object instead of throwing. Request does the HTTP work and signs calls with headers
 * from the static Session once one exists. Post, Get and their typed variants wrap Request and
 * read and deserialize the body, and the endpoint methods such as Login, Report and PlaceOrder
 * build on those. Login must run first: it stores the Session that Get requires and that Logout
 * clears. Each task Request starts is recorded with the token of the shared cancellation source,
 * so CancelActiveNetworkRequests can cancel in-flight work and start a new source for later calls.
 */
using System;
using System.Threading;
using System.Net;
using System.Text;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace branebex.API
{
    public static class Controller
    {
        /// <summary>
        /// Shared by the requests in flight; each awaited step reads this field when it starts, so
        /// it picks up whichever source is current at that moment.
        /// </summary>
        static CancellationTokenSource _cts = new CancellationTokenSource();
        // List associates cancellation tokens with tasks through a KeyValuePair
        static List<KeyValuePair<Task, CancellationToken>> _tasks = new List<KeyValuePair<Task, CancellationToken>>();

        /// <summary>
        /// Null until Login succeeds and null again after a successful Logout; while set, Request
        /// adds the signing headers and Get and Get&lt;T&gt; are allowed to run.
        /// </summary>
        public static Session Session { get; set; }

        /// <summary>
        /// Linear search by reference; a task that was never remembered, or was already pruned,
        /// yields a default token, which can never be cancelled.
        /// </summary>
        static CancellationToken FindTaskToken(Task task)
        {
            foreach (var kvp in _tasks)
                if (kvp.Key == task)
                    return kvp.Value;

            return new CancellationToken();
        }

        // Remember to call this before _tasks.Add(something);
        // And call when cancelling tasks to reduce cleanup time
        static void RemoveDoneTasks()
        {
            // The index advances only when nothing was removed, because RemoveAt shifts the next
            // entry into slot i; with [done, done, running], i stays at 0 for two removals and
            // then moves to 1.
            for (int i = 0; i < _tasks.Count; )
            {
                // Null keys are dropped first so that the IsCompleted check below never
                // dereferences null.
                if (_tasks[i].Key == null)
                {
                    _tasks.RemoveAt(i);
                    continue;
                }

                Task t = _tasks[i].Key;
                if (t.IsCompleted)
                    _tasks.RemoveAt(i);
                else
                    i++;
            }
        }

        // Reassign returned tasks through this: returnedTask = RememberTask(returnedTask);
        static Task<T> RememberTask<T>(Task<T> task)
        {
            RemoveDoneTasks();
            // Pairs the task with the token of the current source, so after
            // CancelActiveNetworkRequests replaces _cts this entry still holds the old, cancelled
            // token.
            _tasks.Add(new KeyValuePair<Task, CancellationToken>(task, _cts.Token));

            // Passthrough so that returnedTask can still be awaited
            return task;
        }

        // Same as above but without <T> (Task has no <T> version)
        static Task RememberTask(Task task)
        {
            RemoveDoneTasks();
            _tasks.Add(new KeyValuePair<Task, CancellationToken>(task, _cts.Token));

            return task;
        }

        // Cancels the current source and replaces it with a fresh one for new requests
        public static void CancelActiveNetworkRequests()
        {
            // Order matters: the old source is cancelled before it is replaced, so tasks holding
            // its token see the cancellation, while any request that reads _cts afterwards gets
            // the new, uncancelled token.
            RemoveDoneTasks();
            _cts.Cancel();
            _cts = new CancellationTokenSource();
        }

        /// <summary>
        /// It does not throw for the exceptions it catches: it returns a Response whose Value is
        /// null and where only DidTimeOut is set, true for a WebException with Timeout status or
        /// for a TimeoutException. On a reply it hands back the open HttpWebResponse, which the
        /// caller must read or close.
        /// </summary>
        public static async Task<Response<HttpWebResponse>> Request(string method, string resource, string query, string content)
        {

            Boolean isTimeOut = false;
            try
            {
                // A non-empty query is appended after "?": resource "report" with query
                // "min=1&max=5" gives the root followed by "report?min=1&max=5"; a null or empty
                // query adds nothing.
                Uri webServiceUri = new Uri($"{Config.kAPIRoot}{resource}{(query != null && query.Length > 0 ? "?" + query : "")}");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(webServiceUri);
                request.Method = method;

                // Try Insert Authorization in request header if need , but common authorization can send here


                if (Session != null)
                {
                    WebHeaderCollection headers = request.Headers;
                    headers["tap-api-security-identifier"] = Session.Identity;
                    // The round-trip "o" format in UTC goes both into its own header and into the
                    // signed text, so the two agree.
                    String timestamp = DateTime.UtcNow.ToString("o");
                    headers["tap-api-security-timestamp"] = timestamp ?? "";
                    // The signed text is the timestamp, a newline, then the body; GET calls pass
                    // "", so only the timestamp and the newline are signed. getHash is resolved
                    // through DependencyService and receives the session token along with this
                    // text.
                    String hash = $"{timestamp}\n{content}";
                    headers["tap-api-security-hash"] = DependencyService.Get<IAppExtensions>().getHash(Session.Token, hash);
                }



                request.ContentType = "application/json";

                // Only POST writes a body; the content of other methods still enters the hash but
                // is not sent.
                if (method == "POST" && content != null && content.Length > 0)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(content);

                    // The stream is disposed once the write completes, which ends the request body
                    // before the response is requested.
                    using (Stream stream = await RememberTask(request.GetRequestStreamAsync(_cts.Token)))
                        await RememberTask(stream.WriteAsync(bytes, 0, bytes.Length, _cts.Token));
                }

                // Captured locally because CancelActiveNetworkRequests may replace _cts during the
                // await; checking this copy afterwards detects cancellation of the source this
                // request started under.
                var token = _cts.Token;
                Task<HttpWebResponse> responseTask = RememberTask(request.GetResponseAsync(token));
                // Waits at most Config.kNetworkTimeout milliseconds; if the wait ends in a
                // TimeoutException, the catch below marks DidTimeOut.
                HttpWebResponse response = await responseTask.TimeoutAfterAsync(TimeSpan.FromMilliseconds(Config.kNetworkTimeout));

                // A reply that arrives after cancellation is closed and discarded; the thrown
                // exception is caught below, so the caller gets an empty Response with DidTimeOut
                // false.
                if (token.IsCancellationRequested)
                {
                    response.Close();
                    throw new OperationCanceledException(token);
                }

                // Success holds only for 200 OK; a 204 reply, for example, comes back with Success
                // false but a non-null Value, which Post and Get then treat as a failure.
                return new Response<HttpWebResponse>
                {
                    Success = (response.StatusCode == HttpStatusCode.OK),
                    DidTimeOut = false,
                    HttpStatusCode = response.StatusCode,
                    ErrorMessage = response.StatusDescription,
                    Value = response,
                };

            }
            catch (WebException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
                // Only a Timeout status counts as a timeout; any other WebException status returns
                // with DidTimeOut false.
                isTimeOut = ex.Status == WebExceptionStatus.Timeout;
            }
            catch (OperationCanceledException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
            catch (TimeoutException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
                isTimeOut = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }

            return new Response<HttpWebResponse>
            {
                DidTimeOut = isTimeOut
            };

        }




        public static async Task<Response<Boolean>> Login(String username, String password)
        {
            // Already logged in: returns a Response with none of its fields set, and no request is
            // sent.
            if (Session != null)
                return new Response<Boolean>();

            // The serializer escapes username and password, so a quote or backslash in either
            // stays part of its value.
            Response<Session> response = await Post<Session>("login", "", Newtonsoft.Json.JsonConvert.SerializeObject(new { Username = username, Password = password, DeviceId = "IPHONE5" }));
            // Session was null during the call above, so the login request went out without the
            // signing headers. A null Value covers every failure Post reports, including an empty
            // body.
            Session session = response.Value;

            if (session == null)
            {
                return new Response<Boolean>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = false,
                };
            }

            // The username is kept as the session's Email; Channel and DeviceId are overwritten
            // with empty strings whatever the server sent.
            session.Email = username;
            session.Channel = "";
            session.DeviceId = "";
            // Setting the shared Session lets Get and Get<T> run and makes Request sign later
            // calls.
            Controller.Session = session;

            return new Response<Boolean>
            {
                Success = true,
                HttpStatusCode = response.HttpStatusCode,
                Value = true,
            };
        }

        public static async Task<Response<Boolean>> Logout()
        {
            // Session is dereferenced here, before Get's own null check, so Logout needs a live
            // session; Identity goes into the query as given.
            Response<Boolean> response = await Get("logout", $"identity={Session.Identity}");

            Boolean value = response.Value;

            // The session is cleared only when the server answered 200 OK; after a timeout or
            // error it stays set, so Logout can be called again.
            if (value)
                Controller.Session = null;

            return response;
        }

        public static async Task<Response<Report>> Report(String min, String max)
        {
            // min and max go into the query as given; min=1 and max=5 give "min=1&max=5".
            return await Get<Report>("report", $"min={min}&max={max}");
        }

        public static async Task<Response<ObservableCollection<PaymentProfile>>> PaymentProfiles()
        {
            // An empty query adds no "?" to the URI.
            return await Get<ObservableCollection<PaymentProfile>>("payments", "");
        }

        public static async Task<Response<PaymentResponse>> PlaceOrder(Order order)
        {
            // Unlike Get, Post does not require a Session, so an order placed while logged out is
            // sent without the signing headers.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(order);

            Response<PaymentResponse> response = await Post<PaymentResponse>("order", "", json);
            return response;
        }

        public static async Task<Response<Boolean>> SendReceipt(Int64 orderNumber, String emailAddress)
        {
            Response<Boolean> response = await Post("invoice", $"orderNumber={orderNumber}&emailAddress={Uri.EscapeDataString(emailAddress)}", "\"\"");
            return response;
        }

        /// <summary>
        /// Returns Success true only for a 200 reply with a non-blank body that was deserialized
        /// into T. A malformed body makes DeserializeObject throw out of this method, because only
        /// Request catches exceptions.
        /// </summary>
        public static async Task<Response<T>> Post<T>(String resource, String query, String content)
        {
            Response<HttpWebResponse> response = await Request("POST", resource, query, content);
            HttpWebResponse webResponse = response.Value;

            if (webResponse == null)
            {
                return new Response<T>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = default(T),
                };
            }

            // A non-OK reply is returned as a failure that keeps its status and description for
            // the caller.
            if (response.HttpStatusCode != HttpStatusCode.OK)
            {
                return new Response<T>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = default(T),
                };
            }

            String result = "";
            if (response.HttpStatusCode == HttpStatusCode.OK)
            {
                // Disposing the reader also closes the response stream.
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                    result = reader.ReadToEnd();
            }

            // A blank body counts as a failure even on 200, since there is nothing to deserialize.
            if (String.IsNullOrWhiteSpace(result))
            {
                return new Response<T>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = default(T),
                };
            }

            return new Response<T>
            {
                Success = true,
                DidTimeOut = false,
                HttpStatusCode = response.HttpStatusCode,
                ErrorMessage = response.ErrorMessage,
                Value = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(result),
            };
        }

        /// <summary>
        /// Serves calls whose answer is only the status: Value is true exactly when the server
        /// replied 200 OK.
        /// </summary>
        public static async Task<Response<Boolean>> Post(String resource, String query, String content)
        {
            Response<HttpWebResponse> response = await Request("POST", resource, query, content);
            HttpWebResponse webResponse = response.Value;

            if (webResponse == null)
            {
                return new Response<Boolean>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = false,
                };
            }

            // Nothing is read from the body, so the response is closed at once to free its
            // connection; the status was already copied by Request.
            webResponse.Close();

            if (response.HttpStatusCode != HttpStatusCode.OK)
            {
                return new Response<Boolean>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = false,
                };
            }

            return new Response<Boolean>
            {
                Success = true,
                DidTimeOut = false,
                HttpStatusCode = response.HttpStatusCode,
                ErrorMessage = response.ErrorMessage,
                Value = true,
            };
        }

        /// <summary>
        /// Unlike Post, it sends nothing without a Session and returns a Response with only Success
        /// set to false.
        /// </summary>
        public static async Task<Response<T>> Get<T>(String resource, String query)
        {
            if (Session == null)
                return new Response<T> { Success = false };

            Response<HttpWebResponse> response = await Request("GET", resource, query, "");
            HttpWebResponse webResponse = response.Value;

            if (webResponse == null)
            {
                return new Response<T>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = default(T),
                };
            }

            if (response.HttpStatusCode != HttpStatusCode.OK)
            {
                return new Response<T>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = default(T),
                };
            }

            String result = "";
            if (response.HttpStatusCode == HttpStatusCode.OK)
            {
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                    result = reader.ReadToEnd();
            }

            if (String.IsNullOrWhiteSpace(result))
            {
                return new Response<T>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = default(T),
                };
            }

            return new Response<T>
            {
                Success = true,
                DidTimeOut = false,
                HttpStatusCode = response.HttpStatusCode,
                ErrorMessage = response.ErrorMessage,
                Value = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(result),
            };
        }

        /// <summary>
        /// Same as Get&lt;T&gt;, but it reports only whether the reply was 200 OK, as Post does for
        /// POST.
        /// </summary>
        public static async Task<Response<Boolean>> Get(String resource, String query)
        {
            if (Session == null)
                return new Response<Boolean> { Success = false };

            Response<HttpWebResponse> response = await Request("GET", resource, query, "");
            HttpWebResponse webResponse = response.Value;

            if (webResponse == null)
            {
                return new Response<bool>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = false,
                };
            }

            // Nothing is read from the body, so the response is closed at once to free its
            // connection; the status was already copied by Request.
            webResponse.Close();

            if (response.HttpStatusCode != HttpStatusCode.OK)
            {
                return new Response<bool>
                {
                    Success = false,
                    DidTimeOut = response.DidTimeOut,
                    HttpStatusCode = response.HttpStatusCode,
                    ErrorMessage = response.ErrorMessage,
                    Value = false,
                };
            }

            return new Response<bool>
            {
                Success = true,
                DidTimeOut = false,
                HttpStatusCode = response.HttpStatusCode,
                ErrorMessage = response.ErrorMessage,
                Value = true,
            };
        }

    }
}
