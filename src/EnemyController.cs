using UnityEngine;

public class EnemyController : MonoBehaviour
{
    [Tooltip("depth to spawn this enemy. 10 is closer to surface, 0 is closer to bottom")]
    [Range(0, 10)]
    public int minDepth;

    [Range(0, 10)]
    public int maxDepth;

    public float enemyDifficulty;


    // knockback movement. starts from projectile hit and subsides.
    public Vector3 knockback;

    // movement direction. This enemy will always be moving in this direction
    // unless particular influences change it but it will tend to return to this
    // direction
    public Vector3 currentDirection = Vector3.right;

    // everything needs this
    [HideInInspector] public new Rigidbody rigidbody;

    // for optimization, some checks will be skipped if checked too soon
    float lastCheckTime;
    float checkOutOfScreenInterval = 1f;
    float screenEdgeMargin = 10f;

    // movement speed
    public float baseSpeed;
    public float speedMultiplier = 1f;

    private void Awake()
    {
        rigidbody = GetComponent<Rigidbody>();
    }

    void Start()
    {
        // Replaces any direction set in the inspector before Start.
        currentDirection = Vector3.right;
    }

    private void Update()
    {
        // quit if time since last check is soon enough
        if (Time.time < lastCheckTime + checkOutOfScreenInterval)
        {
            return;
        }

        lastCheckTime = Time.time;

        // if not on screen, destroy self
        if (OutsideOfScreen())
        {
            Destroy(gameObject);
        }
    }

    // called by projectile. If this enemy can be absorbed it will use projectile.
    public void ProjectileHit(Projectile projectile)
    {
        RunAwayFromBubble runAwayFromBubble = GetComponent<RunAwayFromBubble>();

        // A fleeing enemy survives, and the projectile is handed over instead of destroyed.
        if (runAwayFromBubble != null)
        {
            runAwayFromBubble.Setup(projectile);
            return;
        }

        // create particle system and destroy it after few seconds
        Destroy(Instantiate(
            GameManager.Instance.bubbleDestroyParticleSystem,
            transform.position,
            Quaternion.identity
            ),
            3
            );

        Destroy(gameObject);
        Destroy(projectile.gameObject);
    }

    private void FixedUpdate()
    {
        // Velocity is overwritten every step, so velocity from other forces does not carry over.
        rigidbody.linearVelocity = baseSpeed * currentDirection * speedMultiplier + knockback;
        // Each physics step keeps 90% of the knockback, so a push of magnitude 5 falls to 0.1 or
        // less after 38 steps and is then cleared.
        knockback -= knockback * 0.1f;
        if (knockback.magnitude <= 0.1f)
        {
            knockback = Vector3.zero;
        }
    }

    public bool OutsideOfScreen()
    {
        Vector3 enemyPos = transform.position;

        Rect view = GameManager.Instance.GetViewPortRect();

        // Only the left, right and bottom edges count, so an enemy above the top edge is kept.
        if (enemyPos.x < view.xMin - screenEdgeMargin ||
            enemyPos.x > view.xMax + screenEdgeMargin ||
            enemyPos.y < view.yMin - screenEdgeMargin)
        {
            return true;
        }
        return false;
    }

    public bool IsOnScreen()
    {
        Vector3 enemyPos = transform.position;

        Rect view = GameManager.Instance.GetViewPortRect();

        if (enemyPos.x < view.xMin - screenEdgeMargin ||
            enemyPos.x > view.xMax + screenEdgeMargin ||
            enemyPos.y < view.yMin - screenEdgeMargin ||
            enemyPos.y > view.yMax + screenEdgeMargin)
        {
            return false;
        }
        return true;
    }
}
