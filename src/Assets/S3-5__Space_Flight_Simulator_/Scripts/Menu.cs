/*
 * Main menu that saves and applies the volume. On first run it stores full volume, then each frame
 * writes the slider value to PlayerPrefs and AudioListener.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    public GameObject optionPanel;
    public Toggle muteMusic;
    public Slider volume;

    void Start()
    {
        if(PlayerPrefs.GetInt("First") == 0)
        {
            PlayerPrefs.SetFloat("Volume", 1f);
            PlayerPrefs.SetInt("First", 1);
        }
        volume.value = PlayerPrefs.GetFloat("Volume");
        AudioListener.volume = volume.value;
    }


    void Update()
    {
        // While mute is on, the slider is forced to zero every frame, so the saved volume stays
        // zero after unmuting.
        if (muteMusic.isOn)
            volume.value = 0f;

        PlayerPrefs.SetFloat("Volume", volume.value);
        AudioListener.volume = volume.value;
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void Play()
    {
        SceneManager.LoadScene(2);
    }

    public void Option()
    {
        optionPanel.SetActive(!optionPanel.activeInHierarchy);
    }

}
