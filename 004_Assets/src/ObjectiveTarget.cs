using System.Collections.Generic;
using Mission;
using SharedDataLib;
using SharedDataLib.Mission;
using UnityEngine;

/// <summary>
/// An objective whose data names target nodes by id. Subclasses read the game objects and entities
/// of those nodes.
/// </summary>
public abstract class ObjectiveTarget<TData> : ObjectiveBase<TData> , IObjectiveTarget where TData : ObjectiveTargetData, new()
{	
	/// <summary>
	/// The game objects of the mission nodes the data's targets name (by their data ids).
	/// </summary>
	private readonly List<Transform> m_targetPlaces = new List<Transform>();

	/// <summary>
	/// The entities registered as spawned by the targets.
	/// </summary>
	private readonly Dictionary<Mission.IMissionEntity, Assets.Scripts.Mission.Logic.Entities.GameEntity> m_registeredEntities = new Dictionary<Mission.IMissionEntity, Assets.Scripts.Mission.Logic.Entities.GameEntity>();

	protected ObjectiveTarget()
	{
	}
	
	public override void OnReadCompleted()
	{
		
	}
	
	public override void OnActivate()
	{
		// Places are found before base.OnActivate, which builds the description; target place
		// holders need them by then.
		FindTargetPlaces();
		base.OnActivate();
	}
	
	public override void OnDeactivate()
	{	
		base.OnDeactivate();
	}
	
	public void RegisterGameEntity( Assets.Scripts.Mission.Logic.Entities.GameEntity _entity , Mission.IMissionEntity _missionEntity )
	{	
		// A null key is ignored, since a Dictionary cannot hold it.
		if (_missionEntity != null)
		{
			m_registeredEntities[_missionEntity] = _entity;
		}
	}

	/// <summary>
	/// The game objects of the objective's target nodes (spawn points, areas...).
	/// </summary>
	protected List<Transform> TargetPlaces
	{
		get { return m_targetPlaces; }
	}

	/// <summary>
	/// The entity the target node at _place spawned (registered, or the one its spawn node holds), null while none.
	/// </summary>
	protected Assets.Scripts.Mission.Logic.Entities.GameEntity GetTargetEntity(Transform _place)
	{
		// The first component of the place whose id is a target decides. Its entity is returned
		// even when null; later components are not tried.
		foreach (Mission.IMissionEntity missionEntity in _place.GetComponents<Mission.IMissionEntity>())
		{
			if (!GetData().Targets.Contains(missionEntity.IndexMissionID))
			{
				continue;
			}
			Assets.Scripts.Mission.Logic.Entities.GameEntity entity;
			// A registered entity wins over the one the node holds, but only when it is not null.
			if (m_registeredEntities.TryGetValue(missionEntity, out entity) && entity != null)
			{
				return entity;
			}
			return missionEntity.GameEntity;
		}
		return null;
	}

	/// <summary>
	/// Whether a target node at _place spawns an entity (rather than being a place, like an area).
	/// </summary>
	protected bool IsEntityPlace(Transform _place)
	{
		// Places are found by NodeData.ID, but this matches IndexMissionID. A place with no
		// matching component counts as an area.
		foreach (Mission.IMissionEntity missionEntity in _place.GetComponents<Mission.IMissionEntity>())
		{
			if (GetData().Targets.Contains(missionEntity.IndexMissionID))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The target's name (its entity's, else its node's) and the number of targets.
	/// </summary>
	protected override string GetPlaceHolderValue(AcierProtocol.EObjectiveTextPlaceHolder _placeHolder)
	{
		switch (_placeHolder)
		{
			case AcierProtocol.EObjectiveTextPlaceHolder.TargetName:
			case AcierProtocol.EObjectiveTextPlaceHolder.TargetInfo:
				// Only the first place names the target, even when there are several.
				if (m_targetPlaces.Count > 0)
				{
					Assets.Scripts.Mission.Logic.Entities.GameEntity entity = GetTargetEntity(m_targetPlaces[0]);
					return entity != null ? entity.Name : m_targetPlaces[0].name;
				}
				return string.Empty;
			case AcierProtocol.EObjectiveTextPlaceHolder.TargetAmount:
				// Counts the ids the data names, not the places found or spawned.
				return GetData() != null ? GetData().Targets.Count.ToString() : string.Empty;
		}
		return base.GetPlaceHolderValue(_placeHolder);
	}

	/// <summary>
	/// Finds the game objects of the mission tree whose nodes carry the objective's targets: the tree read from the
	/// mission XML is walked along with the objects built from it.
	/// </summary>
	void FindTargetPlaces()
	{
		// Cleared so that activating again does not add the same places twice.
		m_targetPlaces.Clear();
		TData data = GetData();
		Assets.Scripts.Mission.SceneLoader sceneLoader = Assets.Scripts.Mission.SceneLoader.Instance;
		// On an early return the list stays empty, so the subclasses see no places and cannot
		// complete.
		if (data == null || data.Targets.Count == 0 || sceneLoader == null || sceneLoader.LoadedMissionData == null || sceneLoader.LoadedMissionData.MissionTree == null)
		{
			return;
		}
		FindTargetPlaces(sceneLoader.LoadedMissionData.MissionTree, transform.root, data);
	}

	void FindTargetPlaces(SharedDataLib.Mission.Serialization.SerializedNode _node, Transform _object, TData _data)
	{
		foreach (SharedDataLib.Mission.Serialization.SerializedNodeComponent component in _node.Components)
		{
			// One object is added once, even when several of its components are targets.
			if (component.NodeData != null && _data.Targets.Contains(component.NodeData.ID) && !m_targetPlaces.Contains(_object))
			{
				m_targetPlaces.Add(_object);
			}
		}
		// Node and object children are paired by index, stopping at the shorter list. This relies
		// on the objects being built in the tree's order.
		for (int i = 0; i < _node.Children.Count && i < _object.childCount; ++i)
		{
			FindTargetPlaces(_node.Children[i], _object.GetChild(i), _data);
		}
	}
}
