/*
 * Shared base for moving nests: Start records the start position, screen corner and bounds, finds
 * the PlayerController through its tag and caches the renderer's material. StartFreeze and
 * StopFreeze swap that material and set the IsFrozen flag that subclasses check before moving.
 * Disabling a frozen object tells the controller to end freeze time.
 */
using UnityEngine;

public class BaseMovement : MonoBehaviour
{
    public Vector3 InitialPosition;

    public float Direction = 1;
    public float Speed = 1;

    public float YMinOffset;
    public float YMaxOffset;

    public bool ShouldIgnoreScoring = false;

    // Information about object bounds & screen principal points.
    public Vector3 ScreenSize;
    public Vector3 ObjectBounds;

    // Material information.
    public SkinnedMeshRenderer MeshRenderer;
    public Material FrozenMaterial;
    private Material DefaultMaterial;
    protected bool IsFrozen = false;

    protected PlayerController GameController;

    protected ENestMovement CurrentMovement;

    public ENestMovement GetMovementType()
    {
        return CurrentMovement;
    }

    public virtual void Start()
    {
        InitialPosition = transform.position;

        // Get screen size.
        float Z = transform.position.z - Camera.main.gameObject.transform.position.z;
        // This is the world position of the viewport's top-right corner at the object's depth,
        // which subclasses use to size their paths.
        ScreenSize = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, Z));

        // Calculate size of object in world units.
        ObjectBounds = collider.bounds.size;

        GameController = GameObject.FindGameObjectWithTag(Tags.GameController).GetComponent<PlayerController>();
        // MeshRenderer must be assigned; this cached material is what StopFreeze restores.
        DefaultMaterial = MeshRenderer.material;
    }

    protected virtual void OnDisable()
    {
        if( IsNestFrozen() )
        {
            GameController.DisableFreezeTime();
        }
    }

    public virtual void SetInitialPos(Vector3 Pos)
    {
        InitialPosition = Pos;
        transform.position = Pos;
    }


    public virtual void FixedUpdate()
    {

    }

    public virtual void Update()
    {

    }

    public virtual void OnCollisionEnter(Collision collision)
    {
    }


    public void StopFreeze()
    {
        // It only restores when frozen, so a second call changes nothing.
        if (IsFrozen)
        {
            IsFrozen = false;
            MeshRenderer.material = DefaultMaterial;
        }
    }

    public void StartFreeze()
    {
        IsFrozen = true;
        MeshRenderer.material = FrozenMaterial;
    }

    public bool IsNestFrozen()
    {
        return IsFrozen;
    }
}
