using UnityEngine;
using SolraDor.Messenger;

/// <summary>
/// This class manages the lifetime of the global event system.
/// The Messenger is a pure C# class, so it's lifetime must be
/// managed by a MonoBehaviour.
/// </summary>
sealed class MessengerManager : MonoBehaviour
{
    public static bool IsDestroyed { get; private set; }

    #region MonoBehaviour

    private static bool mbCreated = false;
    private bool mbOwner = false;

    private void Awake()
    {
#if !UNITY_EDITOR
        if ( mbCreated )
        {
            if ( Application.isLoadingLevel )
            {
                Debug.Assert( true, "Only one instance of the Messenger Manager is allowed!." );
            }
            else
            {
                DestroyImmediate( gameObject );
                return;
            }
        }

        mbCreated = true;
#endif

        mbOwner = true;
        DontDestroyOnLoad( gameObject );
    }

    public void OnDisable()
    {
        if ( Application.isLoadingLevel )
        {
            mbCreated = false;
        }
    }

    private void OnDestroy()
    {
        if ( !mbOwner )
        {
            return;
        }
        mbCreated = false;
        IsDestroyed = true;
    }
    #endregion // MonoBehaviour
}
