/*
 * Declares MailGiftController, a MonoBehaviour with Start and Update hooks.
 */
using UnityEngine;

public class MailGiftController : MonoBehaviour
{
#region public members

#endregion

    void Start()
    {
    }

    void Update()
    {
    }
}
