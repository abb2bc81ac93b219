/*
 * A DelegatingHandler that times each HTTP call, forwards it down the handler chain, then reads
 * the request and response bodies into an HttpResponseInfo snapshot. The snapshot goes to an
 * overridable LogRequestAsync hook, which does nothing by default. The protected helpers render
 * such snapshots into a StringBuilder as a curl command, as raw HTTP request or response text, or
 * as an exception dump, and can pretty-print XML and JSON bodies. Subclasses override
 * GetRequestInfo, LogRequestAsync and WriteLine to use them. A failed send is logged and rethrown,
 * and a logging failure after a successful send is swallowed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public class DebuggingHttpClientHandler : DelegatingHandler
    {
        /// <summary>
        /// Destination used by WriteLine; while it is null, WriteLine writes nothing.
        /// </summary>
        public TextWriter TextWriter { get; set; }
        /// <summary>
        /// Off by default; when it is true, EncodeContent tries to pretty-print XML and JSON
        /// bodies.
        /// </summary>
        public bool FormatContent { get; set; }
        public bool OutputCurlRequest { get; set; } = true;
        public bool OutputHttpRequest { get; set; } = true;
        public bool OutputHttpResponse { get; set; } = true;

        /// <summary>
        /// Wraps a new HttpClientHandler, so the instance can be passed straight to new
        /// HttpClient(...) as the whole handler chain.
        /// </summary>
        public DebuggingHttpClientHandler()
            : this(new HttpClientHandler())
        { }

        public DebuggingHttpClientHandler(HttpMessageHandler innerHandler)
            : base(innerHandler)
        { }

        /// <summary>
        /// Builds a multi-line shell command whose lines end in a backslash so the shell reads them
        /// as one command; the URL, headers and body are single-quoted and escaped through
        /// CurlEncode.
        /// </summary>
        protected void AppendCurlRequest(StringBuilder sb, HttpRequestInfo request)
        {
            sb.AppendLine($"curl --location --request {request.HttpRequestMessage.Method} '{CurlEncode(request.HttpRequestMessage.RequestUri.AbsoluteUri)}' \\");

            AppendCurlHeaders(sb, request.HttpRequestMessage.Headers);
            // Content headers such as Content-Type sit on HttpContent rather than on the request
            // headers, so both collections are emitted; the second is null when there is no
            // content, which AppendCurlHeaders ignores.
            AppendCurlHeaders(sb, request.HttpRequestMessage.Content?.Headers);

            if (!string.IsNullOrEmpty(request.Content))
            {
                sb.AppendLine($"--data-raw '{CurlEncode(request.Content)}'");
            }
        }

        protected void AppendCurlHeaders(StringBuilder sb, HttpHeaders httpHeaders)
        {
            if (httpHeaders != null)
            {
                foreach (var header in httpHeaders)
                {
                    // Skip content-length (as it can lead to false errors with 'curl'), which will just be recalculated by 'curl'.
                    if (!string.Equals(header.Key, "Content-Length", StringComparison.OrdinalIgnoreCase))
                    {
                        sb.AppendLine($"--header '{CurlEncode(EncodeHeader(header))}' \\");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the method and absolute URI, one line per header, then a blank line and the body,
        /// close to the layout of a raw HTTP message.
        /// </summary>
        protected void AppendRequest(StringBuilder sb, HttpRequestInfo request)
        {
            // Request Line
            sb.AppendLine($"{request.HttpRequestMessage.Method} {request.HttpRequestMessage.RequestUri.AbsoluteUri}");

            // Request Headers
            AppendHeaders(sb, request.HttpRequestMessage.Headers);
            AppendHeaders(sb, request.HttpRequestMessage.Content?.Headers);

            // Request Content
            if (!string.IsNullOrEmpty(request.Content))
            {
                sb.AppendLine(); // Content must be preceded by a blank line.
                // A missing media type reaches EncodeContent as null, which matches no case and
                // returns the body unchanged.
                sb.AppendLine(EncodeContent(request.Content, request.HttpRequestMessage?.Content?.Headers?.ContentType?.MediaType));
            }
        }

        protected void AppendResponse(StringBuilder sb, HttpResponseInfo response)
        {
            // Status Line
            sb.AppendLine($"{(int)response.HttpResponseMessage.StatusCode} {response.HttpResponseMessage.ReasonPhrase}");

            // Response Headers
            AppendHeaders(sb, response.HttpResponseMessage.Headers);
            AppendHeaders(sb, response.HttpResponseMessage.Content?.Headers);

            // Response Content
            if (!string.IsNullOrEmpty(response.Content))
            {
                sb.AppendLine(); // Content must be preceded by a blank line.
                sb.AppendLine(EncodeContent(response.Content, response.HttpResponseMessage?.Content?.Headers?.ContentType?.MediaType));
            }
        }

        /// <summary>
        /// Prints the type's full name, then the message, source and stack trace indented beneath
        /// it, with each stack frame indented six spaces; inner exceptions follow recursively after
        /// a blank line, outermost first.
        /// </summary>
        protected void AppendException(StringBuilder sb, Exception ex)
        {
            if (ex != null)
            {
                sb.AppendLine(ex.GetType().FullName);

                if (!string.IsNullOrEmpty(ex.Message))
                {
                    sb.AppendLine($"   Message: {ex.Message}");
                }

                if (!string.IsNullOrEmpty(ex.Source))
                {
                    sb.AppendLine($"   Source: {ex.Source}");
                }

                if (!string.IsNullOrEmpty(ex.StackTrace))
                {
                    sb.AppendLine($"   StackTrace:");

                    // Reading the trace line by line lets each frame get its own indentation.
                    using (var sr = new System.IO.StringReader(ex.StackTrace))
                    {
                        string line = null;
                        do
                        {
                            line = sr.ReadLine();
                            if (line != null)
                            {
                                sb.AppendLine($"      {line}");
                            }
                        } while (line != null);
                    }
                }

                if (ex.InnerException != null)
                {
                    sb.AppendLine();
                    AppendException(sb, ex.InnerException);
                }
            }
        }

        /// <summary>
        /// Emits one "Name: values" line per header and nothing when the collection is null.
        /// </summary>
        protected void AppendHeaders(StringBuilder sb, HttpHeaders httpHeaders)
        {
            if (httpHeaders != null)
            {
                foreach (var header in httpHeaders)
                {
                    sb.AppendLine(EncodeHeader(header));
                }
            }
        }

        /// <summary>
        /// Returns the content unchanged unless FormatContent is on and the content is non-empty.
        /// Media types are compared exactly: text/xml is formatted as XML, application/PTI82 and
        /// text/plain only when they begin with "&lt;?xml ", and application/json as JSON. Any
        /// other type, or a parse error caught below, returns the raw text.
        /// </summary>
        protected string EncodeContent(string content, string mediaType)
        {
            if (FormatContent && !string.IsNullOrEmpty(content))
            {
                try
                {
                    switch (mediaType)
                    {
                        case "text/xml":
                            return FormatXml(content);
                        case "application/PTI82":
                        case "text/plain":
                            if (content.StartsWith("<?xml "))
                            {
                                return FormatXml(content);
                            }
                            // A text/plain or PTI82 body that is not XML leaves the switch and
                            // reaches the final return unchanged.
                            break;
                        case "application/json":
                            return FormatJson(content);
                        default:
                            return content;
                    }
                }
                catch (Exception)
                {
                    return content;
                }
            }

            return content;
        }

        protected string FormatJson(string json)
        {
            // Round-trips through Newtonsoft.Json: the text is parsed into a token tree and
            // reserialized with indentation, so {"a":1} comes back on several lines. Invalid JSON
            // throws, and EncodeContent catches it.
            return JsonConvert.SerializeObject(JsonConvert.DeserializeObject(json), Newtonsoft.Json.Formatting.Indented);
        }

        protected string FormatXml(string xml)
        {
            var sb = new StringBuilder();
            var element = XElement.Parse(xml);
            var xmlWriterSettings = new XmlWriterSettings();
            // The XML declaration is left out of the output, each element is indented, and each
            // attribute goes on its own line.
            xmlWriterSettings.OmitXmlDeclaration = true;
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.NewLineOnAttributes = true;

            using (var xw = XmlWriter.Create(sb, xmlWriterSettings))
            {
                element.Save(xw);
            }

            return sb.ToString();
        }

        protected string EncodeHeader(KeyValuePair<string, IEnumerable<string>> header)
        {
            // Multiple values are joined with a space; for example, an Accept header with two
            // values gives "Accept: text/html application/json".
            return header.Key + ": " + string.Join(" ", header.Value);
        }

        /// <summary>
        /// Escapes text for use inside single quotes in a shell. Each ' becomes '\'' (close the
        /// quote, add an escaped quote, reopen it), so it's becomes it'\''s. Null becomes an empty
        /// string.
        /// </summary>
        protected string CurlEncode(string s)
        {
            if (s != null)
            {
                if (s.Contains("'"))
                {
                    return s.Replace("'", "'\\''");
                }

                return s;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns null when there is no content, and the Append helpers treat that as having no
        /// body.
        /// </summary>
        protected async Task<string> ReadContentAsStringAsync(HttpContent httpContent)
        {
            if (httpContent != null)
            {
                return await httpContent.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
            }

            return null;
        }

        /// <summary>
        /// Hook for per-request data; it runs before the send, and its result is handed unchanged
        /// to LogRequestAsync. The default returns null.
        /// </summary>
        protected virtual RequestInfo GetRequestInfo(HttpRequestMessage request)
        {
            return null;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The start time is taken before GetRequestInfo and the send, so ResponseTime includes
            // both.
            var startTimeUtc = DateTime.UtcNow;

            var requestInfo = GetRequestInfo(request);

            HttpResponseMessage response;

            try
            {
                response = await base.SendAsync(request, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception ex)
            {
                // On a send failure the snapshot has a null response plus the exception, and
                // throw; then rethrows the original exception with its stack trace.
                await LogRequestAsync(requestInfo, request, null, ex, startTimeUtc, DateTime.UtcNow);

                throw;
            }

            try
            {
                await LogRequestAsync(requestInfo, request, response, null, startTimeUtc, DateTime.UtcNow);
            }
            catch (Exception)
            {
                // Logging must not turn a successful send into a failure.
            }

            return response;
        }

        protected virtual async Task LogRequestAsync(RequestInfo requestInfo, HttpRequestMessage request, HttpResponseMessage response, Exception ex, DateTime startTimeUtc, DateTime endTimeUtc)
        {
            // Bodies are read after the send. Request content must still be readable at that
            // point. If reading a body throws after a successful send, SendAsync still returns the response.
            var httpResponseInfo = new HttpResponseInfo
            {
                Request = new HttpRequestInfo
                {
                    HttpRequestMessage = request,
                    Content = await ReadContentAsStringAsync(request?.Content).ConfigureAwait(continueOnCapturedContext: false)
                },

                HttpResponseMessage = response,
                Content = await ReadContentAsStringAsync(response?.Content).ConfigureAwait(continueOnCapturedContext: false),

                StartTimeUtc = startTimeUtc,
                EndTimeUtc = endTimeUtc,

                Exception = ex,

                ResponseTime = endTimeUtc - startTimeUtc
            };

            // Passes the finished snapshot to the second overload, which is the main override
            // point for output.
            await LogRequestAsync(requestInfo, httpResponseInfo).ConfigureAwait(continueOnCapturedContext: false);
        }

        protected virtual Task LogRequestAsync(RequestInfo requestInfo, HttpResponseInfo response)
        {
            // Default no-op that returns an already completed task.
            return Task.FromResult(0);
        }

        /// <summary>
        /// Override to send output elsewhere; the base writes to TextWriter when it is set.
        /// </summary>
        protected virtual void WriteLine(string value)
        {
            TextWriter?.WriteLine(value);
        }

        /// <summary>
        /// Empty base for whatever per-request data a subclass returns from GetRequestInfo.
        /// </summary>
        protected class RequestInfo
        {
        }

        /// <summary>
        /// Snapshot of one call: when the send failed, HttpResponseMessage and Content are null and
        /// Exception is set; when it succeeded, Exception is null.
        /// </summary>
        protected class HttpResponseInfo
        {
            public HttpRequestInfo Request { get; set; }

            public HttpResponseMessage HttpResponseMessage { get; set; }

            public Exception Exception { get; set; }

            public string Content { get; set; }

            public DateTime StartTimeUtc { get; set; }

            public DateTime EndTimeUtc { get; set; }

            /// <summary>
            /// Set by LogRequestAsync to EndTimeUtc minus StartTimeUtc.
            /// </summary>
            public TimeSpan ResponseTime { get; set; }
        }

        /// <summary>
        /// The request message together with its body text, which is read after the send.
        /// </summary>
        protected class HttpRequestInfo
        {
            public HttpRequestMessage HttpRequestMessage { get; set; }

            public string Content { get; set; }
        }
    }
}
