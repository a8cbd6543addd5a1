/*
 * Tracks an objective's progress state and result, each behind a setter that raises its event only
 * on a real change. OnActivate sets progress to InProgress and builds the descriptions;
 * UpdateFrame passes the per-frame check to FrameUpdateImpl only while the node is active and no
 * result is set, so once Complete or Fail runs the checks stop. Descriptions are the data's texts
 * with each {i} token replaced by GetPlaceHolderValue of the i-th entry of the matching place
 * holder list. PrepareRevive undoes a failure only.
 */
using System.Collections.Generic;
using AcierProtocol;
using Mission;
using SharedDataLib.Mission;

/// <summary>
/// A mission objective read from an Objective*Data node: its description, its progress and its result.
/// </summary>
public abstract class ObjectiveBase<TData> : MissionBase<TData>, IObjectiveBase where TData : ObjectiveBaseData
{
    private EProgressState m_progressState = EProgressState.NotStarted;
    private EObjectiveResult m_result = EObjectiveResult.Undefined;
    private string m_description;
    private string m_shortDescription;

    public event DescriptionChangedDelegate OnDescriptionChanged;
    public event StateChanged OnProgressStateChanged;
    public event StateChanged OnStateChanged;

    protected ObjectiveBase()
    {
    }

    public List<EObjectiveTextPlaceHolder> AvailablePlaceHolders
    {
        get { return GetData() != null ? GetData().UsedPlaceHolders : new List<EObjectiveTextPlaceHolder>(); }
    }

    public string Description { get { return m_description; } }

    public string ShortDescription { get { return m_shortDescription; } }

    public EProgressState ProgressState
    {
        get { return m_progressState; }
        protected set
        {
            // Assigning the current state again returns here, so no event is raised.
            if (m_progressState == value)
            {
                return;
            }
            m_progressState = value;
            if (OnProgressStateChanged != null)
            {
                OnProgressStateChanged(this);
            }
        }
    }

    public EObjectiveResult Result { get { return m_result; } }

    public virtual bool DisplayDescriptionOnUpdate { get { return false; } }

    private ObjectiveContainer m_container;

    /// <summary>
    /// The objective as the objective tracker shows it.
    /// </summary>
    public ObjectiveContainer Container
    {
        // Built on first read, then the same instance is returned on every later read.
        get { return m_container ?? (m_container = new ObjectiveContainer(this)); }
    }

    public override void OnActivate()
    {
        base.OnActivate();
        ProgressState = EProgressState.InProgress;
        UpdateDescription();
    }

    public virtual void PrepareRevive()
    {
        if (m_result == EObjectiveResult.Failed)
        {
            SetResult(EObjectiveResult.Undefined);
            // A still active node goes back to InProgress, an inactive one to NotStarted as before
            // activation; a fulfilled result is left as it is.
            ProgressState = IsActive ? EProgressState.InProgress : EProgressState.NotStarted;
        }
    }

    public void UpdateDescription()
    {
        TData data = GetData();
        if (data == null)
        {
            return;
        }
        // Example: text "Kill {0} guards" with list [TargetAmount] on an ObjectiveKillEnemyType
        // whose KillAmount is 3 gives "Kill 3 guards".
        m_description = ApplyPlaceHolders(data.Description, data.UsedPlaceHolders);
        m_shortDescription = ApplyPlaceHolders(data.ShortDescription, data.UsedShortPlaceHolders);
        if (OnDescriptionChanged != null)
        {
            OnDescriptionChanged();
        }
    }

    /// <summary>
    /// Runs the objective's frame update while it is active and undecided.
    /// </summary>
    public void UpdateFrame()
    {
        if (IsActive && m_result == EObjectiveResult.Undefined)
        {
            FrameUpdateImpl();
        }
    }

    public virtual void UpdateTurn()
    {
    }

    public virtual void FrameUpdateImpl()
    {
    }

    /// <summary>
    /// The objective is fulfilled.
    /// </summary>
    protected virtual void Complete()
    {
        // Progress is set before the result, so OnProgressStateChanged fires before
        // OnStateChanged.
        ProgressState = EProgressState.Fulfilled;
        SetResult(EObjectiveResult.Fulfilled);
    }

    /// <summary>
    /// The objective is failed.
    /// </summary>
    protected virtual void Fail()
    {
        ProgressState = EProgressState.Failed;
        SetResult(EObjectiveResult.Failed);
    }

    protected void SetResult(EObjectiveResult _result)
    {
        if (m_result == _result)
        {
            return;
        }
        m_result = _result;
        if (OnStateChanged != null)
        {
            OnStateChanged(this);
        }
    }

    /// <summary>
    /// The text of a place holder ({0}, {1}...) of the description.
    /// </summary>
    protected virtual string GetPlaceHolderValue(EObjectiveTextPlaceHolder _placeHolder)
    {
        // With no override, each token is replaced by an empty string and vanishes from the text.
        return string.Empty;
    }

    public bool IsObjectiveTextValid(string _objectiveText, int _requiredPlaceHolders)
    {
        if (string.IsNullOrEmpty(_objectiveText))
        {
            return false;
        }
        // Checks tokens {0} to {n-1}; with zero required, any non-empty text passes.
        for (int i = 0; i < _requiredPlaceHolders; ++i)
        {
            if (!_objectiveText.Contains("{" + i + "}"))
            {
                return false;
            }
        }
        return true;
    }

    public string ApplyPlaceHolders(string description, List<EObjectiveTextPlaceHolder> placeHolders)
    {
        if (string.IsNullOrEmpty(description) || placeHolders == null)
        {
            return description;
        }
        string result = description;
        for (int i = 0; i < placeHolders.Count; ++i)
        {
            // Replace changes every occurrence of the token; tokens past the list's end stay, e.g.
            // a one-entry list leaves "{1}" in place.
            result = result.Replace("{" + i + "}", GetPlaceHolderValue(placeHolders[i]));
        }
        return result;
    }
}
