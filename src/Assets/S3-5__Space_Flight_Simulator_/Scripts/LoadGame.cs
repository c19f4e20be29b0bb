/*
 * Fills a progress image in random steps until it reaches 0.7, then shows a panel and blinks a
 * wifi icon. Ok hides the panel and shows it again 1.5 seconds later, so the cycle repeats each
 * time Ok is pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadGame : MonoBehaviour
{
    public Image image;
    public Image wifi;
    public GameObject panel;
    private bool active;

    private float rate = 0.8f;

    private void Start()
    {
        StartCoroutine(Loading());
    }

    private void Update()
    {
        // rate counts down only while active, and the icon toggles each time rate drops below
        // zero, so it blinks about every 0.8 seconds.
        if(rate < 0f)
        {
            wifi.gameObject.SetActive(!wifi.gameObject.activeInHierarchy);
            rate = 0.8f;
        }

        if (active)
            rate -= Time.deltaTime;

    }

    IEnumerator Loading()
    {
        while (image.fillAmount < 0.7f)
        {
            // Each step waits 4 to 7 seconds and adds 0.08 to 0.1, so about eight steps are needed
            // to pass 0.7.
            yield return new WaitForSeconds(Random.Range(4, 7f));
            image.fillAmount += Random.Range(0.08f, 0.1f);
        }

        panel.SetActive(true);
        active = true;
    }

    public void Ok()
    {
        wifi.gameObject.SetActive(true);
        rate = 0.8f;
        active = false;
        panel.SetActive(false);
        StartCoroutine(OpenAgain());
    }

    IEnumerator OpenAgain()
    {
        yield return new WaitForSeconds(1.5f);
        panel.SetActive(true);
        active = true;
    }

}
