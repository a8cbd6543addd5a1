/*
 * A plain data object pairing a skill name and translation ids for its name and description with
 * an icon texture, all set by the constructor.
 */
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.Mission.UI.LogicInterface;
using UnityEngine;

public class Skill
{
    public string m_name;
    public int m_translationIdName;
    public int m_translationIdDesc;
    public Texture2D SkillIcon;

    public Skill(string _name, int _translationIdName, int _translationIdDesc, Texture2D _skillIcon)
    {
        m_name = _name;
        m_translationIdName = _translationIdName;
        m_translationIdDesc = _translationIdDesc;
        SkillIcon = _skillIcon;
    }
}
