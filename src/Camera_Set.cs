using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Camera_Set : MonoBehaviour
{
    public Camera camera;
    public static Camera_Set instance;
    private Vector3 camPOS;
    private Coroutine shaking;
    /// <summary>
    /// Shake state is static so ShakeFor can be called without the instance.
    /// </summary>
    public static bool startShake = false;
    public static float seconds = 0.0f;
    public static bool started = false;
    public static float quake = 0.2f;

    void Start()
    {
        instance = this;
        camera = GetComponent<Camera>();
        camPOS = transform.localPosition;
    }
    public void UpdatecamPos()
    {
        // Call this after moving the camera on purpose. Otherwise the shake and its end snap it
        // back to the old position.
        camPOS = transform.localPosition;
    }
 

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space)) //所属对象，按键盘空格键摄像机震动
        {
            ShakeFor(1.2f, 1.3f);
        }
    }

    void LateUpdate()
    {
        if (startShake)
        {
            // The offset is drawn around the saved rest position, not the current one, so the
            // jitter does not drift.
            transform.localPosition = camPOS + Random.insideUnitSphere * quake; //这里quake传入的quake为震动浮动值
        }

        if (started)
        {
            // Clearing started right away means one ShakeFor starts exactly one timer; a newer shake
            // replaces the earlier one's timer.
            if (shaking != null)
            {
                StopCoroutine(shaking);
            }
            shaking = StartCoroutine(WaitForSecond(seconds)); //震动结束
            started = false;
        }
    }

    /// <summary>
    /// duration is in seconds and radius is the offset radius. For example, (1.2, 1.3) jitters up
    /// to 1.3 units for 1.2 s.
    /// </summary>
    public static void ShakeFor(float duration, float radius)
    {
        seconds = duration;
        started = true;
        startShake = true;
        quake = radius;
    }

    IEnumerator WaitForSecond(float delay)
    {
        yield return new WaitForSeconds(delay);
        startShake = false;
        // Restores the rest position so the last random offset does not remain.
        transform.localPosition = camPOS;
    }
}
