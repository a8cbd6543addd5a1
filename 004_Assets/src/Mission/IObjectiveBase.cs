/*
 * Contract for mission objectives on top of the mission object members. An objective exposes full
 * and short descriptions, a progress state and a result. It raises events when its description,
 * progress state or state changes. It has frame and turn updates and a revive preparation, and it
 * checks and fills objective texts with placeholders.
 */
using System.Collections.Generic;

using AcierProtocol;

namespace Mission {
    /// <summary>
    /// Handlers receive the objective itself, so one handler can serve many objectives.
    /// </summary>
    public delegate void StateChanged(IObjectiveBase _objective);
    public delegate void DescriptionChangedDelegate();

    public interface IObjectiveBase : IMissionBase {
        event DescriptionChangedDelegate OnDescriptionChanged;
        event StateChanged OnProgressStateChanged;
        event StateChanged OnStateChanged;
        
        List<EObjectiveTextPlaceHolder> AvailablePlaceHolders { get; }
        string Description { get; }
        EProgressState ProgressState { get; }
        EObjectiveResult Result { get; }
        string ShortDescription { get; }
        bool DisplayDescriptionOnUpdate { get; }

        /// <summary>The objective as the objective tracker shows it.</summary>
        ObjectiveContainer Container { get; }

        void PrepareRevive();
        void UpdateDescription();
        void UpdateFrame();
        void UpdateTurn();

        bool IsObjectiveTextValid(string _objectiveText, int _requiredPlaceHolders);
        string ApplyPlaceHolders(string description, List<EObjectiveTextPlaceHolder> placeHolders);
    }
}
