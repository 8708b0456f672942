// Stand-in for Microsoft.AspNet.WebApi.Cors, which NuGet does not serve here.
// EnableCorsAttribute adds the Access-Control-Allow-* headers that it is given to each response of a
// Web API controller; config.EnableCors() answers a browser's preflight OPTIONS request.
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Filters;

namespace System.Web.Http.Cors
{
    public class EnableCorsAttribute : ActionFilterAttribute
    {
        private string origins, headers, methods;

        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            this.origins = origins;
            this.headers = headers;
            this.methods = methods;
        }

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            HttpResponseMessage response = actionExecutedContext.Response;
            if (response != null)
            {
                // Added to every response, even one without an Origin header; the library writes
                // Allow-Origin only for an allowed Origin.
                response.Headers.Add("Access-Control-Allow-Origin", origins);
                response.Headers.Add("Access-Control-Allow-Headers", headers);
                response.Headers.Add("Access-Control-Allow-Methods", methods);
            }
        }
    }

    public class CorsPreflightHandler : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            IEnumerable<string> origin, method, headers;
            if (request.Method != HttpMethod.Options || !request.Headers.TryGetValues("Origin", out origin)
                || !request.Headers.TryGetValues("Access-Control-Request-Method", out method))
            {
                return base.SendAsync(request, cancellationToken);
            }
            // Any preflight gets 200 echoing what it asked, unlike the library, which checks the
            // EnableCors policy and rejects what it disallows.
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.OK);
            response.Headers.Add("Access-Control-Allow-Origin", origin);
            response.Headers.Add("Access-Control-Allow-Methods", method);
            if (request.Headers.TryGetValues("Access-Control-Request-Headers", out headers))
            {
                response.Headers.Add("Access-Control-Allow-Headers", headers);
            }
            return Task.FromResult(response);
        }
    }
}

namespace System.Web.Http
{
    public static class CorsHttpConfigurationExtensions
    {
        public static void EnableCors(this HttpConfiguration httpConfiguration)
        {
            httpConfiguration.MessageHandlers.Add(new Cors.CorsPreflightHandler());
        }
    }
}
