using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// Handler that publishes every call passing through it, with its response or exception,
    /// to an observer.
    /// </summary>
    public class TracingHandler : DelegatingHandler
    {
        private readonly IObserver<HttpCall>? _observer;
        private readonly bool _bufferContent;

        /// <summary>
        /// Create instance of the class
        /// </summary>
        /// <param name="observer">Receives each traced call; null traces nothing</param>
        /// <param name="bufferContent">Buffer request and response content, so the observer can read it again</param>
        public TracingHandler(IObserver<HttpCall>? observer, bool bufferContent = true)
        {
            _observer = observer;
            _bufferContent = bufferContent;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var call = new HttpCall(request) { StartedUtc = DateTime.UtcNow };
            try
            {
                if (_bufferContent && request.Content is not null)
                    await request.Content.LoadIntoBufferAsync().ConfigureAwait(false);

                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                call.HttpResponseMessage = response;

                if (_bufferContent)
                    await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);

                return response;
            }
            catch (Exception ex)
            {
                call.Exception = ex;
                throw;
            }
            finally
            {
                call.EndedUtc = DateTime.UtcNow;
                _observer?.OnNext(call);
            }
        }
    }
}
