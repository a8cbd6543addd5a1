/*
 * Keeps a character's weapon on the right skeleton bone. A static table holds one description per
 * weapon type, with its category derived from the type. Initialize picks the entry for an item,
 * sets the animator data index and announces the weapon, first to the event with the new
 * description and then to the callback list with the previous one. Animator events, ShowWeapon and
 * ForceAttach move the weapon between the draw and hide bones according to the animator's
 * "iSheath" integer. DropToFloor detaches the weapon, and LateUpdate then lowers it frame by frame
 * toward a plane through the owner until it is far from the player.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;
using UnityEngine;
using Assets.Scripts.Mission;

[RequireComponent(typeof (Animator))]
[RequireComponent(typeof (AnimatorDataController))]
public class WeaponHandler : MonoBehaviour, IAnimatorEventListener
{
    public delegate void WeaponDescDelegate(WeaponDesc _desc);

    public class WeaponDesc
    {
        /// <summary>
        /// The description of no weapon in hand.
        /// </summary>
        public WeaponDesc()
            : this(Database.ItemDef.EWeaponTypes.NoWeapon, EWeaponCategory.Unarmed, default(Assets.Scripts.Audio.EAudioWeaponType), null, null, Vector3.zero)
        {
        }

        /// <summary>
        /// A category other than Unarmed is kept as given; Unarmed is replaced from the type, so
        /// (Cane, Unarmed) becomes Canes, while types not listed leave Category at the enum's
        /// default value.
        /// </summary>
        public WeaponDesc(Database.ItemDef.EWeaponTypes _type, EWeaponCategory _category,
            Assets.Scripts.Audio.EAudioWeaponType _audioType,
            string _drawBone, string _hideBone, Vector3 _rotation)
        {
            Type = _type;
            DrawBone = _drawBone;
            HideBone = _hideBone;
            AudioType = _audioType;
            if (_category != EWeaponCategory.Unarmed)
                Category = _category;
            else
            {
                switch (_type)
                {
                    case Database.ItemDef.EWeaponTypes.OneHandedSword:
                    case Database.ItemDef.EWeaponTypes.TwoHandedSword:
                    case Database.ItemDef.EWeaponTypes.LongSword:
                        Category = EWeaponCategory.Swords;
                        break;
                    case Database.ItemDef.EWeaponTypes.Electric:
                        Category = EWeaponCategory.Electrics;
                        break;
                    case Database.ItemDef.EWeaponTypes.Cane:
                        Category = EWeaponCategory.Canes;
                        break;
                }
            }

            Rotation = _rotation;
        }

        public string HideBone { get; private set; }

        public string DrawBone { get; private set; }

        public Database.ItemDef.EWeaponTypes Type { get; private set; }

        public EWeaponCategory Category { get; private set; }

        public Assets.Scripts.Audio.EAudioWeaponType AudioType { get; private set; }

        /// <summary>
        /// The weapon as the audio knows it.
        /// </summary>
        public Assets.Scripts.Audio.EAudioWeaponType WeaponType
        {
            get { return AudioType; }
        }

        public Vector3 Rotation { get; private set; }
    };

    /// <summary>
    /// Starts with an empty delegate, so it can be raised with no subscribers; it receives the new
    /// description, whereas WeaponChanged callbacks receive the previous one.
    /// </summary>
    public event WeaponDescDelegate OnCurrentWeaponChanged = delegate { };

    private readonly BBList<WeaponDescDelegate> m_weaponChanged = new BBList<WeaponDescDelegate>();

    /// <summary>
    /// Callbacks told when the weapon changes, with the previous weapon.
    /// </summary>
    public BBList<WeaponDescDelegate> WeaponChanged
    {
        get { return m_weaponChanged; }
    }

    /// <summary>
    /// Shared by every handler and filled once by the static constructor.
    /// </summary>
    private static readonly BBDictionary<Database.ItemDef.EWeaponTypes, WeaponDesc> WeaponDescs = new BBDictionary<Database.ItemDef.EWeaponTypes, WeaponDesc>();

    private GameObject m_goWeapon;
    private GameObject m_hideBone;
    private GameObject m_drawBone;
    private WeaponDesc m_weaponDesc;
    /// <summary>
    /// Downward step per frame while falling; it starts at half the owner's height and shrinks to
    /// the remaining distance to the drop plane.
    /// </summary>
    private float m_distance;
    private bool m_falling = false;
    private Plane m_dropPlane;
    /// <summary>
    /// When true, an unattached weapon is mirrored with a z scale of -1.
    /// </summary>
    private bool m_oldSide = false;
    /// <summary>
    /// The last state ForceAttach applied, so repeated calls with the same value do nothing.
    /// </summary>
    private bool m_attached = false;
    private bool m_shown = true;
    #region Properties

    public WeaponDesc CurrentWeaponDesc
    {
        get { return m_weaponDesc; }
        private set
        {
            // The event fires before the field changes, so its handlers still read the old
            // CurrentWeaponDesc through the property.
            OnCurrentWeaponChanged(value);

            WeaponDesc previous = m_weaponDesc;
            m_weaponDesc = value;
            // Iterating over a copy lets callbacks add or remove entries without disturbing this
            // loop.
            foreach (WeaponDescDelegate callback in m_weaponChanged.ToArray())
            {
                callback(previous);
            }
        }
    }

    public Animator Animator { private set; get; }

    #endregion Properties
    
    /// <summary>
    /// The description of each weapon type: its category as the type gives it, no bones of its own.
    /// </summary>
    static WeaponHandler()
    {
        // Every defined weapon type gets an entry, so the lookup in Initialize succeeds for any of
        // them.
        foreach (Database.ItemDef.EWeaponTypes type in System.Enum.GetValues(typeof(Database.ItemDef.EWeaponTypes)))
        {
            WeaponDescs[type] = new WeaponDesc(type, EWeaponCategory.Unarmed, default(Assets.Scripts.Audio.EAudioWeaponType), null, null, Vector3.zero);
        }
    }

    void Start()
    {
        // Until Start runs, Animator is null and OnAnimatorEvent returns false.
        Animator = GetComponent<Animator>();
    }

    public void Initialize(Database.ItemDef _def)
    {
        WeaponDesc desc = WeaponDescs[_def.Type_WeaponType];
        // OneHandedSword selects animator index 2; every other type selects 0.
        if (desc.Type == Database.ItemDef.EWeaponTypes.OneHandedSword)
        {
            GetComponent<AnimatorDataController>().m_defAnimatorIndex = 2;
        }
        else
        {
            GetComponent<AnimatorDataController>().m_defAnimatorIndex = 0;
        }
        // Assigned before the bone lookups because they read m_weaponDesc.
        CurrentWeaponDesc = desc;
        
        m_hideBone = Skeleton.GetChildGameObjectOrNull(gameObject, m_weaponDesc.HideBone);
        m_drawBone = Skeleton.GetChildGameObjectOrNull(gameObject, m_weaponDesc.DrawBone);
    }

    /// <summary>
    /// The weapon events of the animations move the weapon to the bone of the animator's sheath state.
    /// </summary>
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        if (Animator == null || m_weaponDesc == null)
        {
            return false;
        }
        // An "iSheath" value of 1 means sheathed and selects the hide bone; any other value, for
        // example 0, selects the draw bone.
        WeaponDraw(Animator.GetInteger("iSheath") != 1);
        return true;
    }

    public void StartListenForAnimatorEvents()
    {

    }
    
    public void StopListenForAnimatorEvents()
    {

    }
    
    public void ShowWeapon(bool _show)
    {

        if (m_goWeapon != null)
        {
            bool isSheathed = Animator.GetInteger("iSheath") == 1;
            if (_show)
            {
                // On attache notre arme seulement si elle est rangée.
                if (isSheathed)
                {
                    GameObject weaponNode = Skeleton.GetChildGameObjectOrNull(gameObject, m_weaponDesc.HideBone);
                    if (weaponNode != null)
                        Skeleton.AttachTo(m_goWeapon, weaponNode);
                }
            }
            else if (!isSheathed)
            {
                // Hiding a drawn weapon moves it under the hide bone; assigning parent directly
                // keeps its world position.
                GameObject weaponNode = Skeleton.GetChildGameObjectOrNull(gameObject, m_weaponDesc.HideBone);
                if (weaponNode != null)
                {
                    m_goWeapon.transform.parent = weaponNode.transform;
                    if (m_oldSide)
                        m_goWeapon.transform.localScale = new Vector3(1, 1, -1);
                }
            }
            // Only the active flag and m_shown change when no bone is found.
            m_goWeapon.SetActive(_show);
            m_shown = _show;
        }
    }

    public void WeaponDraw(bool _unsheathed)
    {
        if (m_goWeapon != null)
        {
            // The bone is looked up by name on each call; nothing is attached if the name is not
            // found.
            GameObject weaponNode = Skeleton.GetChildGameObjectOrNull(gameObject, (_unsheathed) ? m_weaponDesc.DrawBone : m_weaponDesc.HideBone);
            if (weaponNode != null)
                Skeleton.AttachTo(m_goWeapon, weaponNode);
        }
    }

    public void ForceAttach(bool _attach)
    {
        if (m_attached == _attach)
            return;

        // Si besoin on fait les trucs
        if (_attach)
        {
            WeaponDraw(true);
        }
        else if (m_goWeapon.transform.parent == null || m_goWeapon.transform.parent.name == "MainController") // Si on détache de MainController, c'est qu'on repasse au sabre dans le dos.
        {
            // Detaching goes back to the hide bone only when the weapon has no parent or sits
            // under MainController; otherwise it stays where it is.
            WeaponDraw(false);
        }

        // Sélection de la bonne taille.
        if (m_oldSide)
            m_goWeapon.transform.localScale = (_attach ? new Vector3(1.0f, 1.0f, 1.0f) : new Vector3(1.0f, 1.0f, -1.0f));
        else
            m_goWeapon.transform.localScale = Vector3.one;

        m_attached = _attach;
    }
    
    public void DropToFloor(Character _owner)
    {
        CraftDesc craft = _owner.Craft;
        m_falling = true;
        // The plane passes through the craft position and contains its AtDir and OrtDir
        // directions.
        m_dropPlane.Set3Points(craft.Position, craft.Position + craft.AtDir, craft.Position + craft.OrtDir);
        // For an owner 1.8 tall, the first step is 0.9.
        m_distance = _owner.Physics.Height / 2.0f;
        // Reparented to the mission root so the owner's movement no longer carries the weapon.
        m_goWeapon.transform.parent = MissionManager.Instance.Root.transform;
    }
    
    void LateUpdate()
    {
        if (m_falling)
        {
            // on viens de dépasser le seuil.
            if (Vector3.Distance(transform.position, MissionManager.Instance.Actors[0].Character.Craft.Position) > 35.0f)
            {
                // Beyond 35 units, measured from this handler's transform to the player's craft,
                // both the weapon and this component are removed.
                Destroy(m_goWeapon);
                Destroy(this);
            }
            else
            {
                // The step is capped by the weapon's distance to the plane: with a step of 0.9 and
                // the weapon 0.5 from the plane it moves 0.5, and after that the step stays at 0.
                float fdist = m_dropPlane.GetDistanceToPoint(m_goWeapon.transform.position);
                if (m_distance > fdist)
                    m_distance = fdist;
                m_goWeapon.transform.Translate(Vector3.down * m_distance, Space.World);
            }
        }
    }
}
