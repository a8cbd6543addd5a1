/*
 * Resolves behavior tree delegates by name: plain and parameterized actions each get a main, a
 * cancel and an attach delegate, while conditionals get only a main one. It also builds parameter
 * containers by index or by name, converts delegate indices to names and back for each of the four
 * delegate kinds, and lists type names, delegate names and parameter names.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public interface IDelegateHolder
    {
        BehaviorAction.DelegateType GetActionDelegate(string _name);
        BehaviorAction.CancelDelegateType GetActionCancelDelegate(string _name);
        BehaviorAction.AttachDelegateType GetActionAttachDelegate(string _name);

        BehaviorActionParameterized.DelegateType GetActionParameterizedDelegate(string _name);
        BehaviorActionParameterized.CancelDelegateType GetActionParameterizedCancelDelegate(string _name);
        BehaviorActionParameterized.AttachDelegateType GetActionParameterizedAttachDelegate(string _name);

        Conditional.DelegateType GetConditionalDelegate(string _name);
        ConditionalParameterized.DelegateType GetConditionalParameterizedDelegate(string _name);

        IParameterContainer CreateActionParameterContainer(int _index);
        IParameterContainer CreateConditionalParameterContainer(int _index);

        IParameterContainer CreateParameterContainer(string _name);

        /// <summary>
        /// Each index-to-string method has a string-to-index partner below for the same delegate
        /// kind, so a name can be stored and its index looked up again.
        /// </summary>
        string ConvertActionIndexToString(int _index);
        string ConvertActionParameterizedIndexToString(int _index);
        string ConvertConditionalIndexToString(int _index);
        string ConvertConditionalParameterizedIndexToString(int _index);

        int ConvertActionStringToIndex(string _name);
        int ConvertActionParameterizedStringToIndex(string _name);
        int ConvertConditionalStringToIndex(string _name);
        int ConvertConditionalParameterizedStringToIndex(string _name);

        string[] GetParameterTypeNames();
        string[] GetDelegateNames(EBehaviorType _behaviorType);
        string[] GetParameterNames(EBehaviorType _behaviorType);

        /// <summary>
        /// Returns the delegate that does nothing.
        /// </summary>
        /// <returns></returns>
        BehaviorAction.AttachDelegateType GetDefaultAttachDelegate();
    }
}
