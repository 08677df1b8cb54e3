/*
 * Draws a jagged bolt between two points with a LineRenderer added at start. Each LateUpdate
 * re-reads the endpoints from the optional start and end objects. It then places the inner
 * vertices along the straight line with random x and y jitter within range, so the bolt flickers
 * every frame. Unless displayTime is near infiniteTime, the bolt destroys itself after displayTime
 * seconds and announces END_LIGHTNING.
 */
using App.Definitions;
using UnityEngine;

public class Lightning : MonoBehaviour
{
  public GameObject startObject;
  public GameObject endObject;
  public Vector3 start;
  public Vector3 end;
  public int segments;
  public float range;
  public float startWidth;
  public float endWidth;
  public bool isMain = true;

  public float displayTime = 0.5f;

  private LineRenderer _renderer;
  public const float infiniteTime = 1000000; // only shows one pulse

  // Use this for initialization
  void Start()
  {
    _renderer = gameObject.AddComponent<LineRenderer>();
    _renderer.SetVertexCount(segments);
    _renderer.SetColors(new Color(255, 255, 255), new Color(255, 255, 255));

    if (isMain)
    {
      _renderer.material = Resources.Load(LightningMaterials.MATERIAL_NAME, typeof(Material)) as Material;

    }
    else
    {
      _renderer.material = Resources.Load(LightningMaterials.MATERIAL_NAME_SMALLBOLT, typeof(Material)) as Material;

    }

    _renderer.useWorldSpace = false;
    _renderer.castShadows = false;
    _renderer.useLightProbes = false;
    _renderer.SetWidth(startWidth, endWidth);
    
    // A displayTime of infiniteTime - 1 or more skips the timed destroy, so this script never
    // removes the bolt.
    if (displayTime < infiniteTime - 1)
    {
      Invoke("_DestroySelf", displayTime);
    }
  }

  void LateUpdate()
  {
    if (startObject != null)
    {
      start = startObject.transform.position;
    }

    if (endObject != null)
    {
      end = endObject.transform.position;
    }

    // Example: with 10 segments, vertex 3 sits at t = 3/10 between start and end before jitter.
    // Vertices 0 and segments - 1 are pinned to the exact endpoints below.
    for (int i = 1; i < segments - 1; i++)
    {
      Vector3 seg = Vector3.Lerp(start, end, (float)i / (float)segments);
      seg.x += UnityEngine.Random.Range(-range, range);
      seg.y += UnityEngine.Random.Range(-range, range);
      _renderer.SetPosition(i, seg);
    }

    _renderer.SetPosition(0, start);
    _renderer.SetPosition(segments - 1, end);
  }

  private void _DestroySelf()
  {
    Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.END_LIGHTNING, null));
    
    // Destory current bolt
    if (gameObject != null)
    {
      UnityEngine.Object.Destroy(gameObject);
    }
  }
}
