/*
 * Checks ProfileManager's requests, which run as DataProvider coroutines, so results only arrive
 * while PlayerLoop frames are run. A new server, player loop and opened session are set up for
 * each test, and the same store is handed to both DataProvider and the manager. Frames runs frames
 * until a call's callback comes. The timing tests use it to show that a 503 is retried after about
 * five seconds, while a 501 reaches the caller at once.
 */
using System;
using System.Diagnostics;
using System.Threading;
using AcierProtocol;
using Acier.Tests.Web;
using Assets.Scripts.Network;
using Assets.Scripts.UI.Providers;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.State.ProfileManager;
using LORNEREX.Mobile.Net;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Network
{
    /// <summary>
    /// ProfileManager against the game-server stand-in: its requests run as coroutines of the DataProvider, driven by the player loop.
    /// </summary>
    [Collection("GameServer")]
    public sealed class ProfileManagerTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own instance, so each test has its own server and profile manager.
        /// </summary>
        readonly GameServer.GameServer m_server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
        readonly ProfileManager m_profile = new ProfileManager();

        /// <summary>
        /// The player loop is reset before the session opens, and the store's session is opened
        /// synchronously before either the data provider or the manager receives it.
        /// </summary>
        public ProfileManagerTests()
        {
            PlayerLoop.Reset();
            NetworkDataStore store = new NetworkDataStore(m_server.ApiUrl);
            store.AbandonUserProfile();
            ManualResetEventSlim open = new ManualResetEventSlim();
            store.OpenSession(_ => open.Set());
            Assert.True(open.Wait(10000));
            DataProvider.Instance.SetDataStore(store);
            m_profile.SetDataStore(store);
        }

        /// <summary>
        /// The loop is reset before the server is disposed, so no coroutine left from the test
        /// keeps running.
        /// </summary>
        public void Dispose()
        {
            PlayerLoop.Reset();
            m_server.Dispose();
        }

        /// <summary>Runs frames until the call's callback has come; gives its result.</summary>
        static IAsyncDataResult<T> Frames<T>(Action<AsyncCallback> _call)
        {
            IAsyncResult result = null;
            // Only the first callback result is kept; any later call of the callback is ignored.
            _call(_ar => result = result ?? _ar);
            Stopwatch watch = Stopwatch.StartNew();
            // Frames are run with a 1 ms sleep each, for up to 20 s, which is well beyond the 5 s
            // retry delay.
            while (null == result && watch.ElapsedMilliseconds < 20000)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(1);
            }
            Assert.NotNull(result);
            return (IAsyncDataResult<T>)result;
        }

        [Fact]
        public void SyncsTheProfileStaticsAndServerTime()
        {
            // Valid is false until the first profile update succeeds, and true after it.
            Assert.False(m_profile.Valid);
            Assert.Null(Frames<GetUserProfileResponse>(_cb => m_profile.UpdateUserProfile(_cb)).EndGetResult());
            Assert.True(m_profile.Valid);

            IAsyncDataResult<GetStaticsResponse> statics = Frames<GetStaticsResponse>(_cb => m_profile.GetStatics(_cb));
            Assert.Equal(m_server.State.Globals.initialSoftCurrency, statics.Result().globals.initialSoftCurrency);

            Frames<GetServerTimeResponse>(_cb => m_profile.GetServerTime(_cb));
            // The server time must fall within five seconds either side of the current UTC time.
            Assert.InRange(ServerTimeManager.Instance.ServerTime, DateTime.UtcNow.AddSeconds(-5), DateTime.UtcNow.AddSeconds(5));
        }

        [Fact]
        public void AServerErrorIsRetriedAfterFiveSeconds()
        {
            // The first answer is a 503, and the retried request must succeed after at least five
            // seconds of real time.
            m_server.FailNext(503);
            float start = Time.realtimeSinceStartup;

            IAsyncDataResult<GetServerTimeResponse> result = Frames<GetServerTimeResponse>(_cb => m_profile.GetServerTime(_cb));

            Assert.Null(result.EndGetResult());
            Assert.True(Time.realtimeSinceStartup - start >= 5f);
        }

        [Fact]
        public void NotImplementedIsFatalAndReachesTheCallerAtOnce()
        {
            // A 501 is not retried: the caller gets the WebStatusException with code 501 in under
            // five seconds.
            m_server.FailNext((int)StatusCode.NOT_IMPLEMENTED);
            float start = Time.realtimeSinceStartup;

            IAsyncDataResult<GetServerTimeResponse> result = Frames<GetServerTimeResponse>(_cb => m_profile.GetServerTime(_cb));

            Assert.Equal((uint)StatusCode.NOT_IMPLEMENTED, Assert.IsType<WebStatusException>(result.EndGetResult()).StatusCode);
            Assert.True(Time.realtimeSinceStartup - start < 5f);
        }
    }
}
