/*
 * Runs a splash screen. A text label keeps pulsing in scale, and the fill image either grows in
 * random steps (Strip) or spins (Circle). After four seconds the images and text fade every 0.1
 * seconds while imageFill is below full, and scene 1 then loads asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public enum LoadType { Strip, OnlyText, Circle };

public class LoadMenu : MonoBehaviour
{
    public LoadType loadType;
    private Image backImage;
    public Image imageFill;
    public Text text;

    private float rate = 3f;
    private float directionForScaleText = 1f;
    private Vector3 offset = new Vector3(0.05f, 0.05f, 0f);

    void Start () {

        // GetComponentInChildren also checks this object itself, so backImage is the first Image
        // found here or below it.
        backImage = GetComponentInChildren<Image>();
        if (loadType == LoadType.Strip)
            StartCoroutine(LoadRate());
       
        StartCoroutine(Fade());
    }
	
	void Update () {

        ScaleText();
        if (loadType == LoadType.Circle)
            imageFill.transform.Rotate(0f, 0f, -5f);
    }

    IEnumerator LoadRate()
    {
        while (imageFill.fillAmount < 1f) {
            float timeRate = Random.Range(0.9f, 1.5f);
            yield return new WaitForSeconds(timeRate);
            // Each step adds a fifth of its wait, so the image is full after about five seconds of
            // waiting in total.
            imageFill.fillAmount += timeRate / 5;
        }
    }

    IEnumerator Fade()
    {
        yield return new WaitForSeconds(4f);
        while (imageFill.fillAmount < 1f)
        {
            if (loadType != LoadType.OnlyText)
            {
                // Alpha drops 0.03 per 0.1-second tick, so starting from 1 it reaches zero after
                // about 34 ticks, or 3.4 seconds.
                backImage.color = new Color(1f, 1f, 1f, backImage.color.a - 0.03f);
                imageFill.color = new Color(1f, 1f, 1f, imageFill.color.a - 0.03f);
            }
            text.color = new Color(1f, 1f, 1f, text.color.a - 0.03f);
            yield return new WaitForSeconds(0.1f);
        }
        SceneManager.LoadSceneAsync(1);

    }

    private void ScaleText()
    {
        if (rate <= 0f)
        {
            // The direction flips every 3 seconds, so the text alternately grows and shrinks in x
            // and y.
            directionForScaleText *= -1f;
            rate = 3f;
        }
        else
        {
            rate -= Time.deltaTime;
        }

        text.transform.localScale = Vector3.MoveTowards(text.transform.localScale, text.transform.localScale + (offset * directionForScaleText), 0.05f * Time.deltaTime);
    }

}
