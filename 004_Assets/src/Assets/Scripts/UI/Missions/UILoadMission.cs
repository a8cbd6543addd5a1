/*
 * Component that handles the OnClick message NGUI sends to its GameObject.
 */
namespace Assets.Scripts.UI.Missions
{
    using UnityEngine;

    public class UILoadMission : MonoBehaviour
    {
        private void OnClick()
        {

        }
    }
}
