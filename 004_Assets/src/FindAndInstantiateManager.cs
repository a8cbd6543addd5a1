/*
 * For each scene object carrying a TFindClass component, Init adds a TInstanceClass component to
 * the same GameObject, hands it to the subclass's SetupInstance and records it. Shutdown only
 * empties the record, and the added components stay on their objects.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class FindAndInstantiateManager<TFindClass, TInstanceClass> 
    where TFindClass : MonoBehaviour
    where TInstanceClass : MonoBehaviour
{
    protected List<TInstanceClass> Instantiations = new List<TInstanceClass>();

    protected abstract void SetupInstance(TInstanceClass _instance);

    public virtual void Init()
    {
        FindAndSetup();
    }

    public virtual void Shutdown()
    {
        Instantiations.Clear();
    }

    private void FindAndSetup()
    {
        foreach (TFindClass findClass in UnityEngine.Object.FindSceneObjectsOfType(typeof(TFindClass)))
        {
            TInstanceClass newInstance = findClass.gameObject.AddComponent<TInstanceClass>();
            SetupInstance(newInstance);
            Instantiations.Add(newInstance);
        }
    }
}
