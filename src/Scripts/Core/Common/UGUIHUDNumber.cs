/*
 * Shows a floating number on the UI by spawning one pooled glyph object per character as children
 * of this object. A "+" glyph comes first for positive values. Over a duration picked at random,
 * curves drive the offset, scale and alpha. The number either stays at the screen point found at
 * Init or follows its target every frame. After the duration, the glyphs and this object go back
 * to their pools, or are destroyed when pooling is off. Awake must run before Init, because Init
 * relies on the cached transform, CanvasGroup and screen scale.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine.UI;

public class UGUIHUDNumber : MonoBehaviour
{
    private Transform trans;

    /// <summary>
    /// Each curve is evaluated at elapsed time divided by durationTime, then multiplied by the
    /// value rolled from the matching range.
    /// </summary>
    public AnimationCurve yCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
    public AnimationCurve xCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
    public AnimationCurve scaleCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
    public AnimationCurve alphaCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));

    /// <summary>
    /// Each range is a min/max pair rolled once per Init; when max &lt;= min, GetRandom returns
    /// min, so the (1, 1) defaults are constant.
    /// </summary>
    public Vector2 yRange = new Vector2(0.8f, 1f);
    public Vector2 xRange = new Vector2(-0.5f, 0.5f);
    public Vector2 scaleRange = new Vector2(1f, 1f);
    public Vector2 alphaRange = new Vector2(1f, 1f);
    public Vector2 durationTimeRange = new Vector2(0.8f, 1f);

    private float y;
    private float x;
    private float scale;
    private float alpha;
    private float durationTime;

    public bool usePool = true;
    public string poolName = "hudNumber";

    private Transform target;
    private Vector3 screenPos;
    private List<Transform> numbers = new List<Transform>();
    private CanvasGroup canvasGroup;
    private float curTime;
    private bool isStaticPos;

    /// <summary>
    /// Converts offsets into screen pixels; with a 1920-wide screen and a 960 reference width this
    /// is 2.
    /// </summary>
    private float screenScale;

    void Awake()
    {
        trans = transform;
        canvasGroup = GetComponent<CanvasGroup>();
        if (canvasGroup == null)
        {
            canvasGroup = gameObject.AddComponent<CanvasGroup>();
        }

        // Requires UGUIManager.Instance to be set already and its object to carry a CanvasScaler.
        var canvasScaler = UGUIManager.Instance.GetComponent<CanvasScaler>();
        screenScale = Screen.width / canvasScaler.referenceResolution.x;
    }


    public void Init(Transform target, int value, string prefix, bool isUpdatePos)
    {
        // In static mode the target's screen point is taken once here; in follow mode only the
        // target is kept and UpdateHudNumber resamples it.
        isStaticPos = !isUpdatePos;
        if (isStaticPos)
        {
            this.target = null;
            screenPos = Camera.main.WorldToScreenPoint(target.position);
        }
        else
        {
            this.target = target;
        }

        this.Init(value, prefix);
    }

    void Init(int value, string prefix)
    {
        var pool = PoolManager.Pools["number"];
        // A negative value's string starts with '-', so a prefix + "-" glyph is spawned; zero gets
        // no sign. For example, 25 with prefix "r" spawns "r+", "r2", "r5".
        var s = System.Convert.ToString(value);

        if (value > 0)
        {
            var t = pool.Spawn(prefix + "+", trans);
            t.localScale = Vector3.one;
            numbers.Add(t);
        }

        for (int i = 0; i < s.Length; i++)
        {
            var t = pool.Spawn(prefix + s[i], trans);
            t.localScale = Vector3.one;
            numbers.Add(t);
        }

        y = GetRandom(yRange.x, yRange.y);
        x = GetRandom(xRange.x, xRange.y);
        scale = GetRandom(scaleRange.x, scaleRange.y);
        alpha = GetRandom(alphaRange.x, alphaRange.y);
        durationTime = GetRandom(durationTimeRange.x, durationTimeRange.y);

        curTime = 0;

        // Placing the number at once means it does not sit at its spawn pose before the first
        // Update.
        UpdateHudNumber();
        AutoRelease();
    }

    void Update()
    {
        curTime += Time.deltaTime;
        UpdateHudNumber();
    }

    void UpdateHudNumber()
    {
        // For example, curTime 0.45 with durationTime 0.9 gives factor 0.5, the curves' midpoint.
        var factor = curTime / durationTime;

        var offsetY = yCurve.Evaluate(factor) * screenScale * y;
        var offsetX = xCurve.Evaluate(factor) * screenScale * x;
        var offsetScale = scaleCurve.Evaluate(factor) * scale;
        var offsetAlpha = alphaCurve.Evaluate(factor) * alpha;

        // If a followed target is destroyed, the last sampled screenPos is kept and the number
        // keeps animating there.
        if (!isStaticPos && target != null)
        {
            screenPos = Camera.main.WorldToScreenPoint(target.position);
        }

        trans.position = screenPos + new Vector3(offsetX, offsetY, 0f);
        trans.localScale = Vector3.one * offsetScale;
        canvasGroup.alpha = offsetAlpha;
    }

    private float GetRandom(float min, float max)
    {
        if (max <= min)
        {
            return min;
        }

        var r = UnityEngine.Random.Range(min, max);
        return r;
    }

    private void AutoRelease()
    {
        if (usePool)
        {
            // Despawn is called by name after the duration.
            Invoke("Despawn", durationTime);
        }
        else
        {
            // Each glyph gets its own delayed Destroy, so the list can be emptied now even though
            // the objects live until the delay ends.
            for (int i = 0; i < numbers.Count; i++)
            {
                Destroy(numbers[i].gameObject, durationTime);
            }
            numbers.Clear();

            Destroy(gameObject, durationTime);
        }
    }

    private void Despawn()
    {
        var pool = PoolManager.Pools["hudNumber"];
        var number = PoolManager.Pools["number"];
        // Glyphs go back under the "number" pool's transform before the container itself is
        // returned.
        for (int i = 0; i < numbers.Count; i++)
        {
            number.Despawn(numbers[i], number.transform);
        }

        numbers.Clear();

        pool.Despawn(trans, pool.transform);
    }
}
