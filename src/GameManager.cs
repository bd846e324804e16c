/*
 * Gives other code a static handle to the last GameManager whose Awake ran, and derives the world
 * rectangle that the main orthographic camera covers.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public GameObject bubbleDestroyParticleSystem;

    private void Awake()
    {
        Instance = this;
    }

    // the world area that the main camera shows
    public Rect GetViewPortRect()
    {
        Vector3 center = Camera.main.transform.position;
        float height = Camera.main.orthographicSize;
        float width = height * Camera.main.aspect;
        return new Rect { xMin = center.x - width, yMin = center.y - height, xMax = center.x + width, yMax = center.y + height };
    }
}
