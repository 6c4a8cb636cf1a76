/*
 * Shows the final score as whole currency, for example 42.3 as $42 in en-US.
 */
using TMPro;
using UnityEngine;

public class EndScreen : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI scoreText;

    public void ShowScore(double score)
    {
        scoreText.SetText(string.Format("{0:C0}", score));
    }
}
