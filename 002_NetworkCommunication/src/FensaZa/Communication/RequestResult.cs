/*
 * Status and progress of a request, both fixed when it is constructed.
 */
using SharedBaseLib.Core;

namespace FensaZa.Communication
{
    public class RequestResult
    {
        public enum Status
        {
            InProgress = 0,
            Suceeded,
            Failed
        }

        float m_progress        = 0.0f;
        Status m_status	= Status.InProgress;

        public RequestResult(Status _status = Status.InProgress, float _progress = 0.0f)
        {
            // A success always reads as progress 1.0 whatever was passed; other statuses keep the
            // given progress, so a failure built with 0.3 reports 0.3.
            m_progress = (_status == Status.Suceeded) ? 1.0f : _progress;
            RequestStatus = _status;
        }

        public float Progress		{ get { return m_progress; } }
        public Status RequestStatus { get { return m_status; } private set { m_status = value; } }
        /// <summary>
        /// Any status but InProgress counts as completed, so a failed request is completed too.
        /// </summary>
        public bool IsCompleted		{ get { return RequestStatus != Status.InProgress; } }
        public bool Suceeded		{ get { return RequestStatus == Status.Suceeded; } }
        public bool Failed			{ get { return RequestStatus == Status.Failed; } }
    }
}
