/*
 * Pairs an owner with a per-operation context, so a result's Context can tell who made it as well
 * as what it is about. HttpClient pairs itself with each DeferredHttpRequest this way and rejects
 * results from other clients in EndSend. The context can be replaced later; the owner cannot.
 */
namespace LORNEREX.Mobile.Net
{
    public class OwnerContext<O, C>
    {
        #region Private Data Members

        readonly O mOwner;
        C mContext;

        #endregion

        #region Constructors/Destructor

        public OwnerContext(O owner, C context)
        {
            mOwner = owner;
            mContext = context;
        }

        #endregion

        #region Properties/Indexers/Events

        public O Owner
        {
            get { return mOwner; }
        }

        public C Context
        {
            get { return mContext; }
            set
            {
                mContext = value;
            }
        }
        #endregion
    }
}
