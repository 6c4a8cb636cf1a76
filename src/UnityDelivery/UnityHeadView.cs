/*
 * Unity implementation of the head view. Awake builds the piece-object and sector-button maps and
 * then creates the presenter, which subscribes to this view's events; Start then raises OnStart so
 * the presenter draws the head. Button clicks are forwarded as sector touches, and Unity's update
 * loop supplies the frame signal. Disabling or destroying the component raises OnExit, which stops
 * the presenter's per-frame work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Core.Domain;
using Infrastructure.Providers;
using Presentation;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

namespace UnityDelivery
{
  public class UnityHeadView : MonoBehaviour, HeadView
  {
    [SerializeField] private GameObject leftEye;
    [SerializeField] private GameObject rightEye;
    [SerializeField] private GameObject nose;
    [SerializeField] private GameObject leftMouth;
    [SerializeField] private GameObject rightMouth;
    [SerializeField] private GameObject foreHead;
    [SerializeField] private GameObject chin;

    [SerializeField] private List<BrainSectorView> brainSectorViews;

    [SerializeField] private TextMeshProUGUI currentPointsText;

    [SerializeField] private AudioSource clickSfx;
    [SerializeField] private AudioSource inGameMusic;
    [SerializeField] private AudioSource endGameMusic;

    [SerializeField] private EndScreen finishEndScreen;

    /// <summary>
    /// Filled from the inspector list in Awake; a sector listed twice makes Dictionary.Add throw.
    /// </summary>
    private readonly Dictionary<BrainSector, BrainSectorView> brainSectorViewsMap =
      new Dictionary<BrainSector, BrainSectorView>();

    private readonly Dictionary<HeadPieceType, GameObject> headPiecesObjects =
      new Dictionary<HeadPieceType, GameObject>();

    public event Action<BrainSector> OnBrainSectorTouched;
    public event Action OnStart;
    public event Action OnExit;

    public void Awake()
    {
      SetHeadPiecesDictionary();
      SetUpBrainSectorsActions();
      // Must come after both maps exist, because the presenter subscribes to this view's events
      // while it is being built.
      HeadPresenterProvider.For(this);
    }

    public void Start()
    {
      // Raised without a null check, so it relies on the presenter having subscribed during Awake.
      OnStart();
    }

    public void OnDisable()
    {
      // Disabling and destroying both raise OnExit; repeated cleanup does nothing extra because
      // the disposer empties its list.
      OnExit();
    }

    public void OnDestroy()
    {
      OnExit();
    }

    private void SetUpBrainSectorsActions()
    {
      foreach (var brainSectorView in brainSectorViews)
      {
        brainSectorViewsMap.Add(brainSectorView.BrainSector, brainSectorView);

        // Each closure captures its own loop item, so every button reports its own sector.
        brainSectorView.button.onClick.AddListener(() => { OnBrainSectorTouched?.Invoke(brainSectorView.BrainSector); });
      }
    }

    private void SetHeadPiecesDictionary()
    {
      headPiecesObjects.Add(HeadPieceType.LeftEye, leftEye);
      headPiecesObjects.Add(HeadPieceType.RightEye, rightEye);
      headPiecesObjects.Add(HeadPieceType.Nose, nose);
      headPiecesObjects.Add(HeadPieceType.LeftMouth, leftMouth);
      headPiecesObjects.Add(HeadPieceType.RightMouth, rightMouth);
      headPiecesObjects.Add(HeadPieceType.ForeHead, foreHead);
      headPiecesObjects.Add(HeadPieceType.Chin, chin);
    }

    public void ShowHead(List<HeadPiece> headPieces)
    {
      foreach (var headPiece in headPieces)
        if (headPiecesObjects.ContainsKey(headPiece.GetHeadType()))
          headPiecesObjects[headPiece.GetHeadType()].SetActive(headPiece.IsBroken);
    }

    public IObservable<Unit> OnEveryUpdate()
    {
      return Observable
        .EveryUpdate()
        .AsUnitObservable();
    }

    public void FinishGame(double score)
    {
      inGameMusic.Stop();
      endGameMusic.Play();
      // The end screen appears two seconds after the music switches.
      StartCoroutine(ShowScorePopUp(score));
    }

    private IEnumerator ShowScorePopUp(double score)
    {
      yield return new WaitForSeconds(2);
      
      finishEndScreen.gameObject.SetActive(true);
      finishEndScreen.ShowScore(score);
    }

    public void ShowBrainSectorCooldown(BrainSector brainSector, float brainSectorCooldown)
    {
      // Fires the sector's Cooldown animator trigger; sectors missing from the inspector list are
      // skipped.
      if (brainSectorViewsMap.ContainsKey(brainSector))
        brainSectorViewsMap[brainSector].animator.SetTrigger("Cooldown");
    }

    public void UpdateCurrentPoints(double currentPoints)
    {
      // Formats as whole currency in the current culture, so 12.6 seconds shows as $13 under
      // en-US.
      currentPointsText.SetText(string.Format("{0:C0}", currentPoints));
    }

    public void BrainTouchedSfx()
    {
      clickSfx.Play();
    }
  }

  [Serializable]
  public class BrainSectorView
  {
    [SerializeField] public BrainSector BrainSector;
    [SerializeField] public Button button;

    [SerializeField] public Animator animator;
  }
}
