/*
 * The seven touchable regions that configurations map to head pieces.
 */
using System;

namespace Core.Domain
{
  [Serializable]
  public enum BrainSector
  {
    TopRight,
    TopLeft,
    Center,
    CenterLeft,
    CenterRight,
    BottomLeft,
    BottomRight
  }
}
