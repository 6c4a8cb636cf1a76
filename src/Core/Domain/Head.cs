/*
 * Holds the sector-to-piece map and the creation time that scores are measured from. Touching a
 * sector toggles its piece, and the head counts as dead once all its pieces are broken, which is
 * also true for an empty map.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Core.Domain
{
    public class Head
    {
        private readonly Dictionary<BrainSector, HeadPiece> headPieces;
        private readonly DateTime initTime;

        public Head(HeadConfiguration configuration)
        {
            // Keeps the configuration's own dictionary, so any other holder of that dictionary
            // sees the same piece objects.
            headPieces = configuration.GetHeadPieces();
            initTime = DateTime.Now;
        }

        public void TouchBrainSector(BrainSector brainSector)
        {
            if (headPieces.ContainsKey(brainSector))
                headPieces[brainSector].Touch();
            else
                throw new Exception("No Head piece mapped to that brain sector");
        }

        public List<HeadPiece> GetHeadPieces()
        {
            return headPieces.Values.ToList();
        }

        public BrainSector GetBrainSectorFor(HeadPiece targetHeadPiece)
        {
            // Matches by piece type and returns the first sector found; if nothing matches it
            // falls back to BottomLeft.
            foreach (var headPiece in headPieces)
                if (headPiece.Value.GetHeadType() == targetHeadPiece.GetHeadType())
                    return headPiece.Key;
            return BrainSector.BottomLeft;
        }

        public bool IsDead()
        {
            foreach (var headPiece in headPieces.Values)
                if (!headPiece.IsBroken)
                    return false;

            return true;
        }

        public DateTime GetInitTime()
        {
            return initTime;
        }
    }
}
