/*
 * Exercises the singleton event messenger. Listeners register per event type, and a broadcast
 * reaches only the listeners of its own type, in the order they were added. A removed listener no
 * longer receives broadcasts. With SendMode.ListenerRequired, a broadcast with no listener of its
 * type throws InvalidOperationException, while the default mode does not. Each test calls Clean
 * first because Messenger.Instance is shared.
 */
using System;
using System.Collections.Generic;
using SolraDor.Messenger;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Core
{
    public class MessengerTests
    {
        [Fact]
        public void BroadcastReachesTheListenersOfItsTypeInRegistrationOrder()
        {
            Messenger messenger = Messenger.Instance;
            messenger.Clean();
            List<string> calls = new List<string>();
            Messenger.EventCallback<TraverseLinkStartedEvent> first = _e => calls.Add("first " + _e.TargetPosition.x);
            Messenger.EventCallback<TraverseLinkStartedEvent> second = _e => calls.Add("second " + _e.TargetPosition.x);
            // A listener of another event type, which the started-event broadcasts must never
            // reach.
            Messenger.EventCallback<TraverseLinkFinishedEvent> other = _e => calls.Add("finished");
            messenger.AddListener(first);
            messenger.AddListener(second);
            messenger.AddListener(other);

            messenger.Broadcast(new TraverseLinkStartedEvent(new Vector3(3f, 0f, 0f)));
            messenger.RemoveListener(first);
            messenger.Broadcast(new TraverseLinkStartedEvent(new Vector3(4f, 0f, 0f)));

            // The broadcast at x = 3 reaches first and then second. After first is removed, the
            // broadcast at x = 4 reaches only second. The finished listener never runs.
            Assert.Equal(new[] { "first 3", "second 3", "second 4" }, calls);
            // Cleaned again so no listener closing over calls stays in the shared instance.
            messenger.Clean();
        }

        [Fact]
        public void ListenerRequiredThrowsWithoutListenersAndTheDefaultModeDoesNot()
        {
            Messenger messenger = Messenger.Instance;
            messenger.Clean();
            Messenger.EventCallback<PinchEvent> handler = _e => { };
            messenger.AddListener(handler);
            // Adding and then removing the handler leaves PinchEvent with no listener, which is
            // the case the required mode refuses.
            messenger.RemoveListener(handler);

            messenger.Broadcast(new PinchEvent(InputEvent.InputPhase.Started, 1f, 2f));
            Assert.Throws<InvalidOperationException>(() => messenger.Broadcast(new PinchEvent(InputEvent.InputPhase.Started, 1f, 2f), SendMode.ListenerRequired));
            // TwistEvent never had a listener and is refused the same way.
            Assert.Throws<InvalidOperationException>(() => messenger.Broadcast(new TwistEvent(InputEvent.InputPhase.Ended, 0f, 0f), SendMode.ListenerRequired));
        }
    }
}
