/*
 * Drives one game round between the view and the head actions. Construction creates a new head,
 * hooks the view's events and subscribes to per-frame updates. Each frame the bot may break a
 * piece, the view is redrawn, the score is refreshed and the head is checked for death. Player
 * touches toggle a sector's piece, with a short cooldown for each sector. When every piece is
 * broken, the frame subscription is disposed, touch input is unhooked and the final score goes to
 * the view.
 */
using System;
using System.Collections.Generic;
using Core.Actions;
using Core.Domain;
using UnityEngine;
using UniRx;
using Utils;

namespace Presentation
{
    public class HeadPresenter
    {
        private readonly HeadView view;
        private readonly RetrieveHead retrieveHead;
        private readonly TouchBrainSector touchBrainSector;
        private readonly BotAction botAction;
        private readonly GetCurrentPoints getCurrentPoints;

        /// <summary>
        /// Cooldown in seconds: a touch on a sector within 0.1 s of that sector's previous accepted
        /// touch is ignored.
        /// </summary>
        private const float BRAIN_SECTOR_COOLDOWN = 0.1f;

        Utils.Disposer disposer = new Utils.Disposer();

        private Dictionary<BrainSector, DateTime> brainSectorsCooldownsMap = new Dictionary<BrainSector, DateTime>();

        public HeadPresenter(
            HeadView view,
            RetrieveHead retrieveHead,
            TouchBrainSector touchBrainSector,
            CreateHead createHead,
            BotAction botAction,
            GetCurrentPoints getCurrentPoints
        )
        {
            // Runs first so that a head exists in the shared repository before any event or frame
            // handler retrieves it.
            createHead.Execute();

            this.view = view;
            this.retrieveHead = retrieveHead;
            this.touchBrainSector = touchBrainSector;
            this.botAction = botAction;
            this.getCurrentPoints = getCurrentPoints;
            view.OnBrainSectorTouched += TouchBrainSector;
            view.OnStart += Present;
            view.OnExit += Clean;

            // Each frame the bot step runs before the score update; the subscription is held in
            // the disposer, so Clean stops both.
            view
                .OnEveryUpdate()
                .Do(_ => DoBotAction())
                .Do(_ => UpdatePoints())
                .Subscribe()
                .AddTo(disposer);
        }

        private void UpdatePoints()
        {
            view.UpdateCurrentPoints(getCurrentPoints.Execute());
        }

        private void DoBotAction()
        {
            botAction.Execute();
            
            var head = retrieveHead.Execute();
            UpdateHeadView(head);
        }

        public void Present()
        {
            view.ShowHead(retrieveHead.Execute()
                .GetHeadPieces());
        }

        /// <summary>
        /// Touching a piece that is already broken repairs it, because the head toggles pieces.
        /// </summary>
        private void TouchBrainSector(BrainSector brainSector)
        {
            if (IsBrainSectorOnCooldown(brainSector))
                return;

            view.BrainTouchedSfx();
            AddBrainSectorToCooldown(brainSector);
            var updatedHead = touchBrainSector.Execute(brainSector);

            UpdateHeadView(updatedHead);
        }

        private void AddBrainSectorToCooldown(BrainSector brainSector)
        {
            view.ShowBrainSectorCooldown(brainSector, BRAIN_SECTOR_COOLDOWN);
            brainSectorsCooldownsMap[brainSector] = DateTime.Now.AddSeconds(BRAIN_SECTOR_COOLDOWN);
        }

        private bool IsBrainSectorOnCooldown(BrainSector brainSector)
        {
            // A sector that was never touched is free; otherwise it stays blocked up to and
            // including its stored expiry time.
            return brainSectorsCooldownsMap.ContainsKey(brainSector) && brainSectorsCooldownsMap[brainSector] >=
                DateTime.Now;
        }

        private void CheckIfGameIsOver()
        {
            if (retrieveHead
                .Execute()
                .IsDead())
                EndGame();
        }

        private void UpdateHeadView(Head updatedHead)
        {
            view.ShowHead(updatedHead.GetHeadPieces());
            CheckIfGameIsOver();
        }

        private void EndGame()
        {
            Clean();
            view.OnBrainSectorTouched -= TouchBrainSector;
            view.FinishGame(getCurrentPoints.Execute());
        }

        private void Clean()
        {
            disposer.Dispose();
        }
    }
}
