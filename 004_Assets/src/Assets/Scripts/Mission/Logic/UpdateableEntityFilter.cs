using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic
{
    public partial class UpdateableEntityFilter : IEntityFilter
    {
    }
}
