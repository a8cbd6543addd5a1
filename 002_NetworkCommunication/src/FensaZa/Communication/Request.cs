/*
 * Base of every request: holds the input parameters given at construction and a result that only
 * this assembly can set.
 */
using UnityEngine;

namespace FensaZa.Communication
{
    public abstract class Request
    {
        protected Params m_param;

        public Params Param	{ get { return m_param; } }

        public RequestResult RequestResult	{ get; internal set; }

        protected Request(Params _param)
        {
            m_param	= _param;
        }
    }
}
