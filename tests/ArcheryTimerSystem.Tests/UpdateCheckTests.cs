/*
 * Tests UpdateCheckService in two layers. The static Evaluate and NoticeText turn a JSON manifest
 * and the installed version into an UpdateDecision and its notice text. CheckAsync fetches the
 * manifest through an injected HttpMessageHandler; here that is a QueueHandler scripted with
 * responses or exceptions, which also counts requests so the tests can check retries.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ArcheryTimerSystem.Services;
using Xunit;

namespace ArcheryTimerSystem.Tests
{
    public class UpdateCheckTests
    {
        private const string Page = "https://downloads.example/timer";
        /// <summary>
        /// The version the manifests are compared against.
        /// </summary>
        private static readonly Version Installed = new Version(20, 0, 0, 0);

        /// <summary>Answers each request with the next queued response; an exception is thrown.</summary>
        private sealed class QueueHandler : HttpMessageHandler
        {
            /// <summary>
            /// One entry per expected request, used in order. A further request finds the queue
            /// empty and Dequeue throws.
            /// </summary>
            public readonly Queue<object> Answers = new Queue<object>();
            public int Requests;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
            {
                Requests++;
                object answer = Answers.Dequeue();
                // The exception is thrown straight from SendAsync, standing in for a network
                // failure.
                if (answer is Exception ex) throw ex;
                return Task.FromResult((HttpResponseMessage)answer);
            }
        }

        /// <summary>
        /// Builds a manifest with latest and page; criticalSince is added only when given.
        /// </summary>
        private static string Manifest(string latest, string page = Page, string criticalSince = null)
            => $"{{\"latest\":\"{latest}\",\"page\":\"{page}\"" + (criticalSince != null ? $",\"criticalSince\":\"{criticalSince}\"" : "") + "}";

        [Fact]
        public void A_newer_version_gives_a_notice_and_an_older_critical_floor_makes_it_critical()
        {
            // 20.1.0 is newer than 20.0.0, so the result is Available and the page passes through
            // unchanged.
            UpdateDecision d = UpdateCheckService.Evaluate(Manifest("20.1.0"), Installed);
            Assert.Equal(UpdateNoticeKind.Available, d.Kind);
            Assert.Equal(Page, d.PageUrl);
            Assert.Equal("⬆ Versi 20.1.0 tersedia — klik", UpdateCheckService.NoticeText(d));

            // Installed 20.0.0 is below the 20.0.1 floor, so the update becomes Critical and its
            // notice starts with a warning sign.
            d = UpdateCheckService.Evaluate(Manifest("20.1.0", criticalSince: "20.0.1"), Installed);
            Assert.Equal(UpdateNoticeKind.Critical, d.Kind);
            Assert.StartsWith("⚠", UpdateCheckService.NoticeText(d));
        }

        /// <summary>
        /// Each of these gives no notice: an equal version, a page that is not https, a one-part
        /// version, and text that is not JSON.
        /// </summary>
        [Theory]
        [InlineData("{\"latest\":\"20.0.0\",\"page\":\"https://downloads.example/timer\"}")]
        [InlineData("{\"latest\":\"21.0.0\",\"page\":\"http://downloads.example/timer\"}")]
        [InlineData("{\"latest\":\"21\",\"page\":\"https://downloads.example/timer\"}")]
        [InlineData("not json")]
        public void Same_version_plain_http_page_partial_version_or_bad_json_give_no_notice(string manifest)
        {
            Assert.Equal(UpdateNoticeKind.None, UpdateCheckService.Evaluate(manifest, Installed).Kind);
        }

        [Fact]
        public async Task A_failed_fetch_is_retried_once()
        {
            var handler = new QueueHandler();
            handler.Answers.Enqueue(new HttpResponseMessage(HttpStatusCode.ServiceUnavailable));
            handler.Answers.Enqueue(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(Manifest("20.1.0")) });
            // The first answer is a 503, the second a valid manifest.
            var service = new UpdateCheckService(handler, TimeSpan.FromSeconds(5), TimeSpan.Zero);

            UpdateDecision d = await service.CheckAsync(Installed);
            Assert.Equal(UpdateNoticeKind.Available, d.Kind);
            // A single retry: one failed request and one successful request.
            Assert.Equal(2, handler.Requests);
        }

        [Fact]
        public async Task Two_failures_stay_silent()
        {
            var handler = new QueueHandler();
            // Both attempts fail, yet CheckAsync returns None instead of throwing, and it makes no
            // third request.
            handler.Answers.Enqueue(new HttpRequestException("tiada rangkaian"));
            handler.Answers.Enqueue(new HttpRequestException("tiada rangkaian"));
            var service = new UpdateCheckService(handler, TimeSpan.FromSeconds(5), TimeSpan.Zero);

            Assert.Equal(UpdateNoticeKind.None, (await service.CheckAsync(Installed)).Kind);
            Assert.Equal(2, handler.Requests);
        }
    }
}
