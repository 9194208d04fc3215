/*
 * Plays a timed crash: 0.05 seconds after Crash starts the coroutine, the body is unparented and
 * every child of fire is activated; one second later this object may be destroyed and its minimap
 * item hidden.
 */
using UnityEngine;
using System.Collections;

public class CrashController : MonoBehaviour
{
    public Transform body;
    public GameObject fire;
    public bool shouldDestroyGameObject = true;

    public void Crash()
    {
        StartCoroutine(waitGameOver());
    }

    IEnumerator waitGameOver()
    {
        yield return new WaitForSeconds(0.05f);

        if (body)
        {
           body.parent = null;
        }

        for (int i = 0; i < fire.transform.childCount; i++)
        {
            fire.transform.GetChild(i).gameObject.SetActive(true);
        }

        yield return new WaitForSeconds(1);

        if (shouldDestroyGameObject)
        {
            Destroy(gameObject);
        }

        // Destroy takes effect at the end of the frame, so this lookup still works after it.
        if (GetComponent<bl_MiniMapItem>())
        {
            GetComponent<bl_MiniMapItem>().HideItem();
        }
    }
}
