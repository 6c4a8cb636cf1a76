/*
 * Factory for head and bot settings: a fixed sector-to-piece layout, a shuffled layout that places
 * the same seven pieces on random sectors, and a bot interval of 3. Each call returns a new
 * configuration with new pieces, so heads built from separate calls never share piece state.
 */
using System.Collections.Generic;
using System.Linq;
using Core.Domain;
using Utils;

namespace Infrastructure.Providers
{
    public static class ConfigurationProvider
    {
        public static HeadConfiguration ProvideDefaultHeadConfiguration()
        {
           return new InMemoryHeadConfiguration(new Dictionary<BrainSector, HeadPiece>()
           {
               {BrainSector.BottomLeft, new HeadPiece(HeadPieceType.LeftMouth)},
               {BrainSector.BottomRight, new HeadPiece(HeadPieceType.RightMouth)},
               {BrainSector.Center, new HeadPiece(HeadPieceType.Nose)},
               {BrainSector.CenterLeft, new HeadPiece(HeadPieceType.Chin)},
               {BrainSector.CenterRight, new HeadPiece(HeadPieceType.ForeHead)},
               {BrainSector.TopRight, new HeadPiece(HeadPieceType.RightEye)},
               {BrainSector.TopLeft, new HeadPiece(HeadPieceType.LeftEye)},
           });
        }
        
        public static HeadConfiguration ProvideRandomHeadConfiguration()
        {
            var headPieces = new Dictionary<BrainSector, HeadPiece>();

            List<BrainSector> brainSectors = new List<BrainSector>
            {
                BrainSector.BottomLeft,
                BrainSector.BottomRight,
                BrainSector.Center,
                BrainSector.CenterLeft,
                BrainSector.CenterRight,
                BrainSector.TopRight,
                BrainSector.TopLeft,
            };

            // Shuffle is lazy and reorders on each enumeration, so ToList fixes one order before
            // the indexed reads below.
            var brainSectorsShuffled = EnumerableExtension.Shuffle(brainSectors).ToList();

            // Pieces go to the shuffled sectors in a fixed order: if the list starts with Center
            // and then TopLeft, LeftMouth lands on Center and RightMouth on TopLeft. Because the
            // seven sectors are distinct, no key is added twice.
            headPieces.Add(brainSectorsShuffled[0], new HeadPiece(HeadPieceType.LeftMouth));
            headPieces.Add(brainSectorsShuffled[1], new HeadPiece(HeadPieceType.RightMouth));
            headPieces.Add(brainSectorsShuffled[2], new HeadPiece(HeadPieceType.Nose));
            headPieces.Add(brainSectorsShuffled[3], new HeadPiece(HeadPieceType.Chin));
            headPieces.Add(brainSectorsShuffled[4], new HeadPiece(HeadPieceType.ForeHead));
            headPieces.Add(brainSectorsShuffled[5], new HeadPiece(HeadPieceType.RightEye));
            headPieces.Add(brainSectorsShuffled[6], new HeadPiece(HeadPieceType.LeftEye));
            
            return new InMemoryHeadConfiguration(headPieces);
        }

        public static BotConfiguration ProvideDefaultBotConfiguration()
        {
            // With Random.Next's exclusive bound, 3 gives bot waits of 1 or 2 seconds.
            return new InMemoryBotConfiguration(3);
        }
    }
}
