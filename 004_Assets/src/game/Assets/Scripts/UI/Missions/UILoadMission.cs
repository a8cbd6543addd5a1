namespace Assets.Scripts.UI.Missions
{
    using Environment;
    using Model;
    using Providers.Interfaces;
    using UnityEngine;

    public class UILoadMission : MonoBehaviour
    {
        private void OnClick()
        {

        }
    }
}
