/*
 * Mail debug menu page. It draws a mail's sender, subject, body, system type, mail type, cache and
 * buttons. It sends through a cheat request of a given type and has a completion method that takes
 * an IAsyncResult.
 */
using System;
using SolraDor.Debug.UI;
using SolraDor.Messenger;
using UnityEngine;

using Random = UnityEngine.Random;

public class DebugMenuMail : DebugMenuItem {

    static DebugMenuMail() {
    }

    void Awake() { }

    public override void OnApply() { }

    public override void OnOpen() { }

    public override void OnMenu() { }

    void DrawMail() { }

    void DrawSystemType() { }

    void DrawMailType() { }

    void DrawButtons() { }

    void DrawBody() {
    }

    void DrawSubject() {
    }

    void DrawSender() {
    }

    void DrawCache() {
    }

    void SendMail(AcierProtocol.CheatRequest.CheatType _type) { }

    void Reset() { }

    void OnSendMailCompleted(IAsyncResult _ar) { }
}
