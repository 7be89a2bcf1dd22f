// Stand-in for the iTween plugin: ScaleTo and MoveBy move the object over the given time, linearly.
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from, to;
    float duration, elapsed;
    bool scale;

    public static void ScaleTo(GameObject target, Vector3 scale, float time) =>
        Add(target, true, target.transform.localScale, scale, time);

    public static void MoveBy(GameObject target, Vector3 amount, float time) =>
        Add(target, false, target.transform.position, target.transform.position + target.transform.rotation * amount, time);

    static void Add(GameObject target, bool scale, Vector3 from, Vector3 to, float time)
    {
        var tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.from = from;
        tween.to = to;
        tween.duration = time;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        // Always linear, unlike iTween, whose default ease is not linear.
        Vector3 now = Vector3.Lerp(from, to, duration <= 0 ? 1 : elapsed / duration);
        if (scale) transform.localScale = now;
        else transform.position = now;
        if (elapsed >= duration) Destroy(this);
    }
}
