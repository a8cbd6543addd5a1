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

    public event HandleMailsChanged OnHeaderRemoved;

    public event HandleMailsChanged OnHeaderAdded;

    public event HandleMailsChanged OnMailWasRead;

    #endregion

    #region Methods

    public void Init()
    {
     
    }

    public int GetUnreadCount()
    {
      return Mail.MailCache.UnreadCount;
    }

    public void GetMailHeaders(AsyncHeadersCallback _callback)
    {
     
    }

    public void GetMailBody(MailHeader _header, AsyncMailBodyCallback _callback)
    {

    }

    public void DeleteMail(MailHeader _header, AsyncHeadersCallback _callback)
    {

    }

    public void DeleteMails(List<MailHeader> _headers, AsyncHeadersCallback _callback)
    {

    }

    public void ProcessMailFriendRequest(MailHeader _header, bool _accept, AsyncHeadersCallback _callback)
    {

    }

    public void ProcessMailGift(MailHeader _header, bool _accept, AsyncHeadersCallback _callback)
    {

    }

    private void OnMailHeadersResult(System.IAsyncResult _asyncResult, AsyncHeadersCallback _callback)
    {

    }

    private void OnMailBodyResult(System.IAsyncResult _asyncResult, AsyncMailBodyCallback _callback, MailHeader _header)
    {

    }

    private void OnDeleteMailResult(System.IAsyncResult _asyncResult, AsyncHeadersCallback _callback, List<string> _toDelete)
    {

    }

    private void OnFriendRequestResult(System.IAsyncResult _asyncResult, AsyncHeadersCallback _callback, MailHeader _header)
    {

    }

    private void OnGiftResult(System.IAsyncResult _asyncResult, AsyncHeadersCallback _callback, MailHeader _header)
    {

    }

    private void OnCacheChanged()
    {
      HandleMailsChanged handler = OnMailsChanged;
      if (handler != null)
        handler(null);
    }

    private void OnCacheHeaderRemoved()
    {

    }

    private void OnCacheHeaderAdded()
    {

    }

    private void HandleMailRemoval(System.IAsyncResult _asyncResult, MailHeader _header)
    {

    }

    private void OnMailRead(MailHeader _header, bool _read)
    {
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
