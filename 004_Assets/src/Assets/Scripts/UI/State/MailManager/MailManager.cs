/*
 * Sits between the mail screens and the profile manager's mail calls, with Mail.MailCache as the
 * shared store. Each request method forwards to the profile manager. When the result returns, it
 * updates the cache and hands the callback either the cache's current header list or the body. A
 * null callback is replaced by an empty default handler. After Init, cache events are relayed to
 * this manager's own events.
 */
using System.Collections.Generic;
using Assets.Scripts.Network;
using AcierProtocol;

namespace Assets.Scripts.UI.State.MailManager
{
  /// <summary>
  /// Data wrapper for handling mails.
  /// </summary>
  public class MailManager
  {
    #region Events

    /// <summary>
    /// Event that handles changing of mail headers.
    /// </summary>
    public event HandleMailsChanged OnMailsChanged;

    /// <summary>
    /// Raised with the cache's full header list after a header is removed.
    /// </summary>
    public event HandleMailsChanged OnHeaderRemoved;

    public event HandleMailsChanged OnHeaderAdded;

    /// <summary>
    /// Raised with a one-element list holding the header whose read state changed.
    /// </summary>
    public event HandleMailsChanged OnMailWasRead;

    #endregion

    #region Methods

    private static ProfileManager.ProfileManager Manager
    {
      get { return ProfileManager.ProfileManager.Instance; }
    }

    public void Init()
    {
      // note: the cache's changes are passed on to the manager's listeners (once, however often it is initialized)
      Mail.MailCache.OnCacheUpdated -= OnCacheChanged;
      Mail.MailCache.OnHeaderRemoved -= OnCacheHeaderRemoved;
      Mail.MailCache.OnHeaderAdded -= OnCacheHeaderAdded;
      Mail.MailCache.OnMailRead -= OnMailRead;
      Mail.MailCache.OnCacheUpdated += OnCacheChanged;
      Mail.MailCache.OnHeaderRemoved += OnCacheHeaderRemoved;
      Mail.MailCache.OnHeaderAdded += OnCacheHeaderAdded;
      Mail.MailCache.OnMailRead += OnMailRead;
    }

    public int GetUnreadCount()
    {
      return Mail.MailCache.UnreadCount;
    }

    public void GetMailHeaders(AsyncHeadersCallback _callback)
    {
      // Headers from a successful response are merged into the cache, and the callback receives
      // the whole cached list, not just the new headers.
      Manager.GetMailHeaders(0, 0, _result => OnMailHeadersResult(_result, _callback ?? DefaultHeaderHandler));
    }

    public void GetMailBody(MailHeader _header, AsyncMailBodyCallback _callback)
    {
      // A cached body is handed to the callback synchronously, with no server call; otherwise the
      // callback runs when the response arrives.
      MailBody cached = Mail.MailCache.BodyOf(_header);
      if (cached != null)
      {
        (_callback ?? DefaultBodyHandler)(cached);
        return;
      }
      Manager.GetMailBody(_header.headerId, _result => OnMailBodyResult(_result, _callback ?? DefaultBodyHandler, _header));
    }

    public void DeleteMail(MailHeader _header, AsyncHeadersCallback _callback)
    {
      // A single delete goes through the batch path as a one-item list.
      DeleteMails(new List<MailHeader> { _header }, _callback);
    }

    public void DeleteMails(List<MailHeader> _headers, AsyncHeadersCallback _callback)
    {
      // The IDs are captured here so the result handler can match cached headers against exactly
      // this batch.
      List<string> ids = _headers.ConvertAll(_h => _h.headerId);
      Manager.DeleteMails(ids, _result => OnDeleteMailResult(_result, _callback ?? DefaultHeaderHandler, ids));
    }

    public void ProcessMailFriendRequest(MailHeader _header, bool _accept, AsyncHeadersCallback _callback)
    {
      Manager.ProcessMailFriendRequest(_header.headerId, _accept, _result => OnFriendRequestResult(_result, _callback ?? DefaultHeaderHandler, _header));
    }

    public void ProcessMailGift(MailHeader _header, bool _accept, AsyncHeadersCallback _callback)
    {
      Manager.ProcessMailGift(_header.headerId, _accept, _result => OnGiftResult(_result, _callback ?? DefaultHeaderHandler, _header));
    }

    private void OnMailHeadersResult(System.IAsyncResult _asyncResult, AsyncHeadersCallback _callback)
    {
      IAsyncDataResult<GetMailHeadersResponse> result = (IAsyncDataResult<GetMailHeadersResponse>)_asyncResult;
      // On an error, or when the header block is missing, the cache is left unchanged, but the
      // callback still receives the cached list.
      if (result.EndGetResult() == null && result.Result().headers != null)
      {
        Mail.MailCache.AddHeaders(result.Result().headers.headers);
      }
      _callback(Mail.MailCache.Headers);
    }

    private void OnMailBodyResult(System.IAsyncResult _asyncResult, AsyncMailBodyCallback _callback, MailHeader _header)
    {
      // note: a body read marks its mail read (the server did so when it sent it)
      IAsyncDataResult<GetMailBodyResponse> result = (IAsyncDataResult<GetMailBodyResponse>)_asyncResult;
      // The callback receives null when the request failed, and nothing is cached or marked read
      // in that case.
      MailBody body = result.EndGetResult() == null ? result.Result().mailBody : null;
      if (body != null)
      {
        Mail.MailCache.AddBody(_header, body);
        Mail.MailCache.MarkAsRead(_header, true);
      }
      _callback(body);
    }

    private void OnDeleteMailResult(System.IAsyncResult _asyncResult, AsyncHeadersCallback _callback, List<string> _toDelete)
    {
      IAsyncDataResult<DeleteMailsResponse> result = (IAsyncDataResult<DeleteMailsResponse>)_asyncResult;
      if (result.EndGetResult() == null)
      {
        List<string> failed = result.Result().failedIds;
        // Removes only the headers in this batch that the server did not report as failed;
        // deleting a, b and c with failedIds [b] removes a and c.
        foreach (MailHeader header in Mail.MailCache.Headers.FindAll(_h => _toDelete.Contains(_h.headerId) && !failed.Contains(_h.headerId)))
        {
          Mail.MailCache.RemoveHeader(header);
        }
      }
      _callback(Mail.MailCache.Headers);
    }

    private void OnFriendRequestResult(System.IAsyncResult _asyncResult, AsyncHeadersCallback _callback, MailHeader _header)
    {
      // The header leaves the cache only on success; the callback runs either way with the current
      // list.
      if (((IAsyncDataResult<ProcessMailFriendResponse>)_asyncResult).EndGetResult() == null)
      {
        HandleMailRemoval(_asyncResult, _header);
      }
      _callback(Mail.MailCache.Headers);
    }

    private void OnGiftResult(System.IAsyncResult _asyncResult, AsyncHeadersCallback _callback, MailHeader _header)
    {
      if (((IAsyncDataResult<ProcessMailGiftResponse>)_asyncResult).EndGetResult() == null)
      {
        HandleMailRemoval(_asyncResult, _header);
      }
      _callback(Mail.MailCache.Headers);
    }

    private void OnCacheChanged()
    {
      // Copying the event to a local before the null check keeps an unsubscribe between the check
      // and the call from causing a null invocation.
      HandleMailsChanged handler = OnMailsChanged;
      if (handler != null)
        handler(null);
    }

    private void OnCacheHeaderRemoved()
    {
      HandleMailsChanged handler = OnHeaderRemoved;
      if (handler != null)
        handler(Mail.MailCache.Headers);
    }

    private void OnCacheHeaderAdded()
    {
      HandleMailsChanged handler = OnHeaderAdded;
      if (handler != null)
        handler(Mail.MailCache.Headers);
    }

    private void HandleMailRemoval(System.IAsyncResult _asyncResult, MailHeader _header)
    {
      // note: the server removes a gift or friend request mail once answered
      Mail.MailCache.RemoveHeader(_header);
    }

    private void OnMailRead(MailHeader _header, bool _read)
    {
      HandleMailsChanged handler = OnMailWasRead;
      if (handler != null)
        handler(new List<MailHeader> { _header });
    }

    private void DefaultHeaderHandler(List<MailHeader> _headers)
    {
    }

    private void DefaultBodyHandler(MailBody _body)
    {

    }
    #endregion

    #region Delegates

    public delegate void AsyncHeadersCallback(List<MailHeader> _headers);

    public delegate void AsyncMailBodyCallback(MailBody _body);

    public delegate void HandleMailsChanged(List<MailHeader> _headers);

    #endregion
  }
}
