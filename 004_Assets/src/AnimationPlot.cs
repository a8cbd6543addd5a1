/*
 * Runs a list of plot states one after another and reports when all of them are done. AddState
 * adds a state and sets the state's Owner to this sequence. Start begins only the first state.
 * Each state calls OnStateFinished on its owner when it completes, which starts the next state in
 * list order. Entries inside a state report to that state through OnEntryFinished, so completion
 * moves from entry to state to sequence. When no next state exists and every state's Finished flag
 * is set, the sequence marks itself finished and invokes the callback given to Start with true.
 */
using System.Collections.Generic;

/// <summary>
/// Represents a sequence of predefined plot animation states for entities.
/// </summary>
public class AnimationPlotSequence
{
    /// <summary>
    /// Starts true, so a sequence that was never started, or that had no states when Start ran,
    /// reads as finished.
    /// </summary>
    private bool                  m_isFinished   = true;
    private System.Action<bool>   m_actionOnFinish;
    private List<AnimationPlotStateBase>   m_states = new List<AnimationPlotStateBase>();

	/// <summary>
	/// Returns true if the sequence has finished its execution; false otherwise.
	/// </summary>
	public bool IsFinished
	{
		get { return m_isFinished; }
		private set { m_isFinished = value; }
	}

    /// <summary>
    /// The order of AddState calls is the run order. IndexOf in OnStateFinished finds only the
    /// first occurrence, so a state added twice always advances to the state after its first
    /// position.
    /// </summary>
    public void AddState( AnimationPlotStateBase _state )
    {
        m_states.Add( _state );
		_state.Owner = this;
    }

    /// <summary>
    /// With no states nothing happens: IsFinished keeps its value and the callback is neither
    /// stored nor invoked.
    /// </summary>
    public void Start( System.Action<bool> _actionOnFinish = null )
    {
        if ( m_states.Count > 0 )
        {
			IsFinished = false;
            m_actionOnFinish = _actionOnFinish;

            // Only the first state is started here; every later state is started from
            // OnStateFinished.
            AnimationPlotStateBase firstState = m_states[ 0 ];
            firstState.OnStart();
        }
    }

    public void OnStateFinished( AnimationPlotStateBase _state )
    {
        // Reports from a state whose Finished flag is not set are ignored, so a state must set
        // Finished before it calls this.
        if ( !_state.Finished )
        {
            return;
        }

        // Example: with three states, finishing index 0 starts index 1, while finishing index 2,
        // the last one, falls through. A state that is not in the list gives -1 and also falls
        // through to the completion check.
        int index = m_states.IndexOf( _state );
        if ( index >= 0 && index + 1 < m_states.Count )
        {
            m_states[ index + 1 ].OnStart();
            return;
        }

        // Completion needs every state to be flagged finished, not only the last one. If any state
        // is still unfinished, the sequence stays running and the callback is not called.
        foreach ( AnimationPlotStateBase state in m_states )
        {
            if ( !state.Finished )
            {
                return;
            }
        }

		IsFinished = true;

        // The callback always receives true. A null callback is skipped.
        if ( m_actionOnFinish != null )
        {
            m_actionOnFinish( true );
        }
    }
}

/// <summary>
/// Base for one step of a sequence. A subclass sets Finished and then calls Owner.OnStateFinished.
/// Owner stays null until AddState assigns it.
/// </summary>
public abstract class AnimationPlotStateBase
{
	private AnimationPlotSequence m_owner;

    private bool   m_finished;

    public AnimationPlotStateBase()
    {
        m_finished = false;
    }

    /// <summary>
    /// Called by an entry whose animation task has exited. The base version does nothing, and
    /// WaitForAllEntries overrides it.
    /// </summary>
    public virtual void OnEntryFinished( AnimationPlotEntryBase _entry )
    {
    }

    public virtual void OnStart()
    {
    }

    public virtual void OnStop()
    {
    }

	public bool Finished
	{
		get { return m_finished; }
		protected set { m_finished = value; }
	}

	public AnimationPlotSequence Owner
	{
		get { return m_owner; }
		set { m_owner = value; }
	}
}

/// <summary>
/// One animated action inside a state. Its Finished flag is set when OnAnimationTaskExited runs,
/// and that method then notifies the owning state. Owner is write-only and must be set for that
/// notification to reach the state.
/// </summary>
public abstract class AnimationPlotEntryBase
{
    private bool   m_Finished;

    private AnimationTaskParameters m_AnimationTaskParameters;
    private AnimationPlotStateBase m_owner;
    private AnimationTaskBase m_animationTask;

	public AnimationPlotEntryBase( AnimationTaskParameters _parameters = null )
	{
        m_Finished = false;
        m_AnimationTaskParameters = _parameters;
	}

    public virtual void OnStart()
    {
    }

	public bool Finished
	{
        get { return m_Finished; }
        private set { m_Finished = value; }
	}

    /// <summary>
    /// Shaped as an event handler for an animation task event. Finished is set before the owner is
    /// notified because the owner's all-finished check reads this flag.
    /// </summary>
    protected void OnAnimationTaskExited(object _sender, AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
    {
        m_Finished = true;

        // Without an owner, the entry only marks itself finished.
        if ( m_owner != null )
        {
            m_owner.OnEntryFinished( this );
        }
    }

	public AnimationPlotStateBase Owner
	{
		set { m_owner = value; }
	}

    public AnimationTaskParameters Parameters
    {
        get { return m_AnimationTaskParameters; }
        private set { m_AnimationTaskParameters = value; }
    }

    public AnimationTaskBase AnimationTask
    {
        get { return m_animationTask; }
        protected set
        {
            m_animationTask = value;
        }
    }
}

/// <summary>
/// T must be an AnimationTaskBase with a parameterless constructor.
/// </summary>
public class AnimationPlotEntry<T> : AnimationPlotEntryBase where T : AnimationTaskBase, new()
{
    public override void OnStart()
    {
    }
}

/// <summary>
/// State that starts all of its entries together and finishes once every one of them reports
/// finished.
/// </summary>
public class AnimationPlotStateWaitForAllEntries : AnimationPlotStateBase
{
    private List<AnimationPlotEntryBase> m_entries = new List<AnimationPlotEntryBase>();

    public AnimationPlotStateWaitForAllEntries( List<AnimationPlotEntryBase> _entries )
        : base()
    {
        // The caller's list is stored as is, replacing the empty initial list. The list is shared
        // with the caller, not copied.
        m_entries = _entries;
    }

    public override void OnEntryFinished( AnimationPlotEntryBase _entry )
    {
        // Reports from entries that are not in this state's list are ignored.
        if ( m_entries.Contains(_entry) )
        {
            bool allFinished = true;
            foreach ( AnimationPlotEntryBase entry in m_entries )
            {
                if ( !entry.Finished )
                {
                    allFinished = false;
                    break;
                }
            }
            
            // Example: with entries A and B, A finishing leaves B unfinished, so nothing happens.
            // B finishing then finds both done and completes the state.
            if ( allFinished )
            {
                Finished = true;
                Owner.OnStateFinished( this );
            }
        }
    }

    public override void OnStart()
    {
        // An empty entry list finishes at once, so the sequence moves straight on to its next
        // state.
        if ( m_entries.Count == 0 )
        {
            Finished = true;
            Owner.OnStateFinished( this );
            return;
        }

        foreach ( AnimationPlotEntryBase entry in m_entries )
        {
            entry.OnStart();
        }
    }
}

/// <summary>
/// State that finishes when the trigger entry's animation task delivers an animator event of the
/// configured type. OnStart registers the state as a listener on that task, so the trigger's
/// AnimationTask must be set before the state starts.
/// </summary>
public class AnimationPlotStateWaitForAnimationEvent : AnimationPlotStateBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        // Events of any other type return false and leave the state running. True is returned only
        // for the matching event, after the owner has been told.
        if ( _event.Type != m_eventType )
        {
            return false;
        }
        Finished = true;
        Owner.OnStateFinished( this );
        return true;
    }

    private AnimatorEventType      m_eventType;

    private AnimationPlotEntryBase m_trigger;
    
	public AnimationPlotStateWaitForAnimationEvent( AnimationPlotEntryBase _trigger, AnimatorEventType _eventType )
        : base()
    {
        m_eventType = _eventType;

        m_trigger = _trigger;
    }

    public override void OnStart()
    {
        m_trigger.AnimationTask.AddListener( this );
    }

    public override void OnStop()
    {
        m_trigger.AnimationTask.RemoveListener( this, true );
    }
}
