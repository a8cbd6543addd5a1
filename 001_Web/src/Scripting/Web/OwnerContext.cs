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
        }

        #endregion

        #region Properties/Indexers/Events

        public O Owner
        {
            get;
        }

        public C Context
        {
            set
            {
            }
        }
        #endregion
    }
}
