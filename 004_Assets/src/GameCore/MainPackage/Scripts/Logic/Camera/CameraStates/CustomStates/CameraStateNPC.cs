using UnityEngine;

public class CameraStateNPC : CameraStateScripted
{
    private Animator m_animator;
}
