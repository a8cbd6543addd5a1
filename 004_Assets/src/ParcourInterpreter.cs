/*
 * An icon interpreter for parkour input that keeps its own record of whether input is enabled and
 * passes each change on to the base interpreter.
 */
using System;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using SolraDor.Acier;
using UnityEngine;
using Logger = SolraDor.Utils.Logger;
using Object = UnityEngine.Object;

public sealed class ParcourInterpreter : IconInterpreter
{
    private bool m_controllerMoving;
    private bool m_enabled;

    public ParcourInterpreter()
    {
    }

    public override bool InputEnabled
    {
        set
        {
            m_enabled = value;
            base.InputEnabled = value;
        }
    }

    public override void OnUpdate()
    {
    }
}
