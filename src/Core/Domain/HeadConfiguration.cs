using System.Collections.Generic;

namespace Core.Domain
{
    public interface HeadConfiguration
    {
        /// <summary>
        /// Implementations hand this dictionary to Head, which mutates its pieces.
        /// </summary>
        Dictionary<BrainSector, HeadPiece> GetHeadPieces();
    }
}
