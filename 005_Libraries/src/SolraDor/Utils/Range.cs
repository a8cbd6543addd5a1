using System;
using UnityEngine;

namespace SolraDor.Utils
{
    /// <summary>
    /// Unity serialises _min and _max through SerializeField. T must implement IComparable.
    /// </summary>
    [Serializable]
    public class Range<T> where T : IComparable
    {
        #region Private Members

        /// <summary>
        /// Min value of the range.
        /// </summary>
        [SerializeField] T _min;

        /// <summary>
        /// Max value of the range.
        /// </summary>
        [SerializeField] T _max;

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// The parameters share the field names and hide them here, so a field must be reached as
        /// this._min or this._max.
        /// </summary>
        public Range(T _min, T _max)
        {
        }
        #endregion Constructor

        public T Min
        {
            set
            {
            }
        }

        public T Max
        {
            set
            {
            }
        }

    } // class Range
} // namespace SolraDor.Utils
