/*
 * Unity component holding a vignette transform and renderer, with Hit and Parry methods that take
 * an intensity.
 */
using System;
using SolraDor.Utils;
using UnityEngine;

public class Vignette : MonoBehaviour
{
    Transform m_VignetteTransform;
    Renderer m_Renderer;

    void UpdatePrivate()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void Hit(Single _intensity)
    {
    }

    public void Parry(Single _intensity)
    {
    }
} // class Vignette
