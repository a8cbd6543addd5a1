/*
 * Runs NetworkDataStore against a local game server on a free port and checks a whole account
 * flow, the kinds of errors callers get, and the status codes that decide retries. Callback calls
 * go through Wait, which blocks until the callback fires. Data requests go through Done, which
 * waits on the result's handle and requires that EndGetResult gives no error. Each test owns its
 * server and disposes it, and the last test disposes it early to reach the unreachable case.
 */
using System;
using System.Threading;
using AcierProtocol;
using Acier.Tests.Web;
using Assets.Scripts.Network;
using Assets.Scripts.Network.Error;
using LORNEREX.Mobile.Net;
using Xunit;

namespace Acier.Tests.Network
{
    /// <summary>
    /// Account and profile sync through NetworkDataStore against the game-server stand-in on 127.0.0.1.
    /// </summary>
    [Collection("GameServer")]
    public class AccountTests
    {
        /// <summary>
        /// Passes the call a callback that stores its result and sets an event, then fails the test
        /// if the callback has not come within 10 s.
        /// </summary>
        static IAsyncResult Wait(Action<AsyncCallback> _call)
        {
            IAsyncResult result = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            _call(delegate(IAsyncResult _asyncResult) { result = _asyncResult; done.Set(); });
            Assert.True(done.Wait(10000));
            return result;
        }

        /// <summary>
        /// EndGetResult gives the request's exception, or null on success, so asserting null before
        /// reading Result makes a failed request fail the test with its error in place.
        /// </summary>
        static T Done<T>(IAsyncDataResult<T> _result)
        {
            Assert.True(_result.AsyncWaitHandle.WaitOne(10000));
            Assert.Null(_result.EndGetResult());
            return _result.Result();
        }

        [Fact]
        public void FirstConnectionRegistersThenAuthenticatesAndSyncsTheProfile()
        {
            using GameServer.GameServer server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            // Starts as a non-null exception, so the later null assertion proves the version
            // callback really ran and reported no problem.
            Exception versionCheck = new Exception("not checked");
            NetworkDataStore store = new NetworkDataStore(server.ApiUrl, _e => versionCheck = _e);
            // Any kept profile is dropped first, so this store opens its session without earlier
            // credentials.
            store.AbandonUserProfile();

            // The discovery answer must point back at the same API address the store was built
            // with.
            DiscoveryServiceResponse discovery = Done(store.GetDiscoveryService("1.0", EPlatform.AppleDevice, EServerEnvironment.Trunk));
            Assert.Equal(server.ApiUrl, discovery.serverUrl);
            Wait(_callback => store.CheckVersion(_callback));
            Assert.Null(versionCheck);

            // Wait returns the plain IAsyncResult, so the cast is needed to read the
            // authentication response.
            IAsyncDataResult<AuthAccountResponse> auth = (IAsyncDataResult<AuthAccountResponse>)Wait(_callback => store.OpenSession(_callback));
            Assert.Null(auth.EndGetResult());
            Done(store.GetPlayerProfile());
            // The identity the session returned must become the profile's user id hash once the
            // profile is fetched.
            Assert.Equal(auth.Result().identity, store.UserProfile.userIdHash);
            Assert.Equal(server.State.Globals.initialSoftCurrency, store.UserProfile.softCurrency);
            // The statics must carry 500 as the initial soft currency, the same figure the
            // profile's currency is checked against through the server's state.
            Assert.Equal(500, Done(store.GetStatics()).globals.initialSoftCurrency);

            // The profile follows the changes the server makes.
            Done(store.ModifyPlayerProfileName("Ezio_1459"));
            // The assassin is created with two name parts, and the profile must then show them
            // joined by one space.
            Done(store.CreateAssassin(Assassin.EClassTypeId.Thief, "head01", "Altair", "Ibn"));
            Assert.Equal("Ezio_1459", store.UserProfile.userName);
            Assert.Equal("Altair Ibn", Assert.Single(store.UserProfile.assassins.assassins).name);

            // Next start: the kept credentials authenticate the same account, without a new registration.
            NetworkDataStore next = new NetworkDataStore(server.ApiUrl);
            // This store is built without abandoning the profile, so it opens its session with
            // what the first store kept, and the identity must come back unchanged.
            IAsyncDataResult<AuthAccountResponse> again = (IAsyncDataResult<AuthAccountResponse>)Wait(_callback => next.OpenSession(_callback));
            Assert.Equal(auth.Result().identity, again.Result().identity);
            // ReAuthenticate runs before the profile fetch, and the fetched profile must keep the
            // renamed user name.
            Wait(_callback => next.ReAuthenticate(_callback));
            Done(next.GetPlayerProfile());
            Assert.Equal("Ezio_1459", next.UserProfile.userName);
        }

        [Fact]
        public void ServerErrorsReachTheCallerAsTheirKind()
        {
            using GameServer.GameServer server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            // This store never opens a session, so the first request goes out with none.
            NetworkDataStore store = new NetworkDataStore(server.ApiUrl);

            // No session yet: the Response's error.
            IAsyncDataResult<GetUserProfileResponse> noSession = store.GetPlayerProfile();
            noSession.AsyncWaitHandle.WaitOne(10000);
            // The error is an AcierErrorException whose Error carries both the protocol code and
            // the retry decision, here Reconnect.
            AcierErrorException rejected = Assert.IsType<AcierErrorException>(noSession.EndGetResult());
            Assert.Equal(ErrorCode.SESSION_INVALID, rejected.Error.ErrorCode);
            Assert.Equal(Assets.Scripts.Network.Error.Error.DataStoreRetryResult.Reconnect, rejected.Error.DataStoreResult);

            // Receipts are never valid: the purchase stays unpaid.
            store.AbandonUserProfile();
            Wait(_callback => store.OpenSession(_callback));
            // Every receipt is rejected, so even after a session is open the verification ends in
            // a payment-invalid error rather than success.
            IAsyncDataResult<VerifyReceiptResponse> receipt = store.VerifyReceipt("t1", "receipt", "EUR", "0.99", "0,99 €");
            receipt.AsyncWaitHandle.WaitOne(10000);
            Assert.Equal(ErrorCode.HC_SHOP_PAYMENT_INVALID, Assert.IsType<AcierErrorException>(receipt.EndGetResult()).Error.ErrorCode);
        }

        [Fact]
        public void RejectionsCarryTheStatusThatDecidesRetryOrFatalAndUnreachableServerWaitsForUpdate()
        {
            using GameServer.GameServer server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            NetworkDataStore store = new NetworkDataStore(server.ApiUrl);
            store.AbandonUserProfile();
            Wait(_callback => store.OpenSession(_callback));
            // The method group becomes a delegate that reports whether the exception carries the
            // given status code.
            Func<uint, Exception, bool> isStatus = Assets.Scripts.Network.Error.Error.ErrorStatusCodePairExists;

            // 503: none of the statuses ProfileManager continues on or gives up on, so it retries; the retry succeeds.
            server.FailNext(503);
            // FailNext affects only the next request: this one gets a WebStatusException with 503,
            // and the request after it succeeds.
            Exception busy = store.GetServerTime().EndGetResult();
            Assert.Equal(503u, Assert.IsType<WebStatusException>(busy).StatusCode);
            // None of the four statuses that end retrying may match a 503, so that failure takes
            // the retry path.
            Assert.DoesNotContain(new[] { StatusCode.DUPLICATE_REQUEST, StatusCode.UNRECOVERABLE, StatusCode.NOT_IMPLEMENTED, StatusCode.LIMIT_EXCEEDED },
                _code => isStatus((uint)_code, busy));
            Assert.Null(store.GetServerTime().EndGetResult());

            // 501 and 429 are the fatal ones.
            server.FailNext((int)StatusCode.NOT_IMPLEMENTED);
            // A 501 and a 429 must each be reported with their own code, as the decision to give
            // up depends on them.
            Assert.True(isStatus((uint)StatusCode.NOT_IMPLEMENTED, store.GetServerTime().EndGetResult()));
            server.FailNext((int)StatusCode.LIMIT_EXCEEDED);
            Assert.True(isStatus((uint)StatusCode.LIMIT_EXCEEDED, store.GetServerTime().EndGetResult()));

            // No server: not a rejection. The connecting notification shows and the callback waits for Update.
            server.Dispose();
            // Once the server is disposed, the request gets no answer. The store must raise
            // ShowConnectingNotification, which is awaited for up to 10 s, and must not call the
            // callback until Update runs on the caller's side.
            IAsyncResult shown = null;
            store.ShowConnectingNotification += _asyncResult => shown = _asyncResult;
            bool called = false;
            IAsyncDataResult<GetServerTimeResponse> unreachable = store.GetServerTime(_asyncResult => called = true);
            SpinWait.SpinUntil(() => null != shown, 10000);
            Assert.NotNull(shown);
            Assert.False(called);
            store.Update();
            Assert.True(called);
            // After Update, the result holds a MobileNetException rather than a status error, and
            // the store reports the connection as not alive.
            Assert.IsType<MobileNetException>(unreachable.EndGetResult());
            Assert.False(store.IsConnectionAlive);
        }
    }
}
