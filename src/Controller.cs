/*
 * Shows a loading caption in the language stored under PlayerPrefs "lng", then loads the "main"
 * scene in the background while a slider tracks its progress. FixedUpdate counts time up to 5,
 * starts the loading coroutine on the step where time equals 5, and then moves time to 6 so that
 * no branch fires again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Controller : MonoBehaviour
{

    public Slider slider;
    public int time;
    public Text loadTxt;

    void Start()
    {
        if (PlayerPrefs.GetInt("lng") == 0) { loadTxt.text = "Loading..."; }
        else if (PlayerPrefs.GetInt("lng") == 1) { loadTxt.text = "Загрузка..."; }
        else if (PlayerPrefs.GetInt("lng") == 2) { loadTxt.text = "Ładuję..."; }
        else if (PlayerPrefs.GetInt("lng") == 3) { loadTxt.text = "Cargando..."; }
        else if (PlayerPrefs.GetInt("lng") == 4) { loadTxt.text = "Carregando..."; }
        else if (PlayerPrefs.GetInt("lng") == 5) { loadTxt.text = "Yükleniyor..."; }
        else if (PlayerPrefs.GetInt("lng") == 6) { loadTxt.text = "载入中"; }
        else if (PlayerPrefs.GetInt("lng") == 7) { loadTxt.text = "Chargement..."; }
    }

    private void FixedUpdate()
    {
        if (time < 5)
        {
            time++;
        }
        else if (time == 5)
        {
            StartCoroutine(LoadAsync());
            time++;
        }
        else { }
    }

    IEnumerator LoadAsync()
    {
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("main");
        while (!asyncLoad.isDone)
        {
            // Dividing by 0.9 stretches the loading range so the slider can reach its end, and
            // Clamp01 caps anything above 0.9 at 1; for example, a raw progress of 0.45 shows as
            // 0.5.
            float progress = Mathf.Clamp01(asyncLoad.progress / .9f);
            slider.value = progress;
            yield return null;
        }
    }
}
