// Stand-in for iTween (not iTween's code): MoveTo and RotateTo move an object over the given time.
using UnityEngine;

public class iTween : MonoBehaviour
{
    private bool rotate;
    private Vector3 start, target;
    private float time, elapsed;

    public static void MoveTo(GameObject target, Vector3 position, float time) { Begin(target, false, position, time); }
    public static void RotateTo(GameObject target, Vector3 rotation, float time) { Begin(target, true, rotation, time); }

    private static void Begin(GameObject go, bool rotate, Vector3 to, float time)
    {
        iTween t = go.AddComponent<iTween>();
        t.rotate = rotate;
        t.start = rotate ? go.transform.localEulerAngles : go.transform.position;
        t.target = to;
        t.time = time;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float f = time <= 0 ? 1 : Mathf.Clamp01(elapsed / time);
        // The motion is linear here, while iTween eases by default.
        Vector3 now = f >= 1 ? target : start + (target - start) * f;
        if (rotate) transform.localEulerAngles = now; else transform.position = now;
        if (f >= 1) Destroy(this);
    }
}
