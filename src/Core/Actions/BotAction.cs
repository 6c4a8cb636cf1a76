/*
 * Breaks one random intact head piece at random intervals. Execute does nothing until the
 * scheduled time. It then retrieves the shared head, picks an unbroken piece, maps that piece back
 * to its brain sector, touches the sector, saves the head and schedules the next act.
 */
using System;
using System.Collections.Generic;
using Core.Domain;
using Presentation;
using Utils;

namespace Core.Actions
{
    public class BotAction
    {
        private readonly HeadRepository headRepository;
        private readonly BotConfiguration botConfiguration;

        /// <summary>
        /// Execute returns early until this time, which moves forward only after a piece has been
        /// broken.
        /// </summary>
        private DateTime nextActDate;
        private int actsToUpdateInterval;
        private int currentInterval;

        public BotAction()
        {
        }

        public BotAction(
            HeadRepository headRepository,
            BotConfiguration botConfiguration)
        {
            this.headRepository = headRepository;
            this.botConfiguration = botConfiguration;
            SetNewActIntervalDate();
        }

        public virtual void Execute()
        {
            if (!ActionAvailable())
                return;

            var head = headRepository.Retrieve();

            var listOfNotBrokenHeadPieces = new List<HeadPiece>();

            foreach (var headPiece in head.GetHeadPieces())
                if (!headPiece.IsBroken)
                    listOfNotBrokenHeadPieces.Add(headPiece);

            // Once every piece is broken the schedule is no longer reset, so each later call gets
            // this far and stops here.
            if (listOfNotBrokenHeadPieces.Count == 0)
                return;

            var pickedRandomHeadPieceToBreak = listOfNotBrokenHeadPieces.PickRandom();

            var brainSectorToBreak = head.GetBrainSectorFor(pickedRandomHeadPieceToBreak);

            head.TouchBrainSector(brainSectorToBreak);

            headRepository.Save(head);
            SetNewActIntervalDate();
        }

        private bool ActionAvailable()
        {
            return DateTime.Now >= nextActDate;
        }
        
        private void SetNewActIntervalDate()
        {
            Random rnd = new Random();
            // Random.Next excludes its upper bound, so an interval of 3 gives a wait of 1 or 2
            // seconds, and an interval below 1 makes Next throw.
            nextActDate = DateTime.Now.AddSeconds(rnd.Next(1,botConfiguration.IntervalToAct()));
        }
    }
}
