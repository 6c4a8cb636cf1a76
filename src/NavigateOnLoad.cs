/*
 * Loads the scene at build index 2 as soon as this object starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NavigateOnLoad : MonoBehaviour
{
    private void Awake()
    {
    }

    private void Start()
    {
        SceneManager.LoadScene(2);
    }
}
