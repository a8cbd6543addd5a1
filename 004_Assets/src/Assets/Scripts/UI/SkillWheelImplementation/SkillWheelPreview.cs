/*
 * Shows a read-only preview of the current skill wheel as four rows of icon slots and wires two
 * buttons to the skill wheel manager's assassin changers. Awake adds the click delegates and
 * OnDestroy clears both buttons' click lists. UpdatePreview first hides and blanks every slot. It
 * then walks the four wheel sections, activating one slot per entry and setting that slot's icon
 * from the entry's tier and the section's class type.
 */
#region

using System.Collections.Generic;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State.SkillWheel;
using UnityEngine;

#endregion

namespace Assets.Scripts.UI.SkillWheelImplementation
{
  public class SkillWheelPreview : MonoBehaviour
  {
    #region Fields

    [SerializeField]
    private List<SkillWheelPreviewModel> m_previewModels;

    [SerializeField]
    private UIScreen m_Screen;

    [SerializeField]
    private UIButton m_assassinChangerLeft;

    [SerializeField]
    private UIButton m_assassinChangerRight;

    #endregion

    #region Methods

    private void Awake()
    {
      AddEventDelegate();
    }

    private void AddEventDelegate()
    {
      m_assassinChangerLeft.onClick.Add(new EventDelegate(SkillWheelManager.Singleton.AssassinChangerLeft));
      m_assassinChangerRight.onClick.Add(new EventDelegate(SkillWheelManager.Singleton.AssassinChangerRight));
    }

    private void RemoveEventDelegate()
    {
      m_assassinChangerLeft.onClick.Clear();
      m_assassinChangerRight.onClick.Clear();
    }

    private void OnDestroy()
    {
      m_assassinChangerLeft.onClick.Clear();
      m_assassinChangerRight.onClick.Clear();
    }

    private void UpdatePreview()
    {
      AcierProtocol.SkillWheel currentSkillwheel = SkillWheelManager.Singleton.GetCurrentSkillWheel();

      // All 48 slots are hidden and their textures cleared first, so a slot stays hidden once its
      // section has fewer entries than before.
      for (int i = 0; i < 12; i++)
      {
        m_previewModels[i].gameObject.SetActive(false);
        m_previewModels[i + 12].gameObject.SetActive(false);
        m_previewModels[i + 24].gameObject.SetActive(false);
        m_previewModels[i + 36].gameObject.SetActive(false);

        m_previewModels[i].SkillIcon.mainTexture = null;
        m_previewModels[i + 12].SkillIcon.mainTexture = null;
        m_previewModels[i + 24].SkillIcon.mainTexture = null;
        m_previewModels[i + 36].SkillIcon.mainTexture = null;
      }

      for (int index = 0; index < 4; index++)
      {
        for (int i = 0; i < currentSkillwheel.Wheel[index].Entries.Length; i++)
        {
          // Assumes a section holds at most 12 entries; a larger section would write into the
          // first slots of the next section's row.
          m_previewModels[(index*12) + i].gameObject.SetActive(true);
          SkillWheelExtensions.SetIcon(m_previewModels[(index*12) + i].SkillIcon,
                                       currentSkillwheel.Wheel[index].Entries[i].TierID,
                                       currentSkillwheel.Wheel[index].Type);
        }
      }
    }

    #endregion
  }
}
