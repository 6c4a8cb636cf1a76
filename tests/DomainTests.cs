/*
 * Checks domain rules without running frames: a random head configuration must give every brain
 * sector its own piece type, and touching a sector with no piece must throw. Test parallelization
 * is off for the whole assembly, since the game tests share static engine and scene state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.Domain;
using Infrastructure;
using Infrastructure.Providers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DomainTests
{
    [Fact]
    public void RandomHeadConfigurationPutsEachPieceOnItsOwnSector()
    {
        var headPieces = ConfigurationProvider.ProvideRandomHeadConfiguration().GetHeadPieces();

        // Sorting both sides makes the comparison order-free, so each sector here, and each piece
        // type below, must appear exactly once.
        Assert.Equal(Enum.GetValues<BrainSector>().OrderBy(sector => sector), headPieces.Keys.OrderBy(sector => sector));
        Assert.Equal(Enum.GetValues<HeadPieceType>().OrderBy(type => type),
            headPieces.Values.Select(piece => piece.GetHeadType()).OrderBy(type => type));
    }

    [Fact]
    public void TouchingASectorWithNoPieceThrows()
    {
        var head = new Head(new InMemoryHeadConfiguration(new Dictionary<BrainSector, HeadPiece>
            { { BrainSector.Center, new HeadPiece(HeadPieceType.Nose) } }));

        Assert.Throws<Exception>(() => head.TouchBrainSector(BrainSector.TopLeft));
    }
}
