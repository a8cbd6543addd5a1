/*
 * Plain data holders: the resources and seconds a training costs, and a skill's avatar class,
 * level, type, lock and training flags, id and tier.
 */
using AcierProtocol;
using static AcierProtocol.Assassin;
using static AcierProtocol.AssassinSkillInTraining;
using Assets.Scripts.UI.Types;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public class TrainingCost
    {
        public List<Resource> Resources;
        public Int64          Seconds;
    }

    public class SkillData
    {
        public EClassTypeId         AvatarType;
        public int                  Level;
        public SkillType            SkillType;
        public bool                 Locked;
        public bool                 InTraining;
        public UISkillId            SkillId;
        public int                  TierId;
    }
}
