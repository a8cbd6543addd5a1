/*
 * Static SetIcon helpers that the skill wheel code calls with a texture, a tier ID and a class
 * type, with and without a pressed flag.
 */
#region

using static AcierProtocol.Assassin;
using Database;
using UnityEngine;

#endregion

public static class SkillWheelExtensions
{
  #region Methods

  public static void SetIcon(UITexture icon, int tierID, EClassTypeId AvatarType)
  {
  }

  public static void SetIcon(UITexture icon, int tierID, bool pressed, EClassTypeId AvatarType)
  {
  }

  #endregion
}
